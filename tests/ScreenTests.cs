/*
 * Starts the Player's other scenes and checks what they draw and log after taps, swipes and wheel
 * turns. One test rebuilds the stafflist scene through Host.Load with its own builder, which sets
 * the Textures arrays as the Inspector would. Another feeds touch and mouse input frame by frame
 * through Host's input fields.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void StaffListCardOpensItsInformationAndBackReturns()
	{
		Play.Start("stafflist");
		Assert.True(Play.Drew("staffListBoxTexPub[0]") && !Play.Drew("staffListBoxTexPub[4]"));
		Play.Run("swipe 240 600 100", "wait 1");
		Assert.True(Play.Drew("staffListBoxTexPub[4]") && !Play.Drew("staffListBoxTexPub[0]"));

		Play.Run("tap 240 700", "wait 1");
		Assert.True(Play.Drew("staffInformationTexPub[4]"));
		Play.Run("tap 45 35", "wait 1");
		Assert.False(Play.Drew("staffInformationTexPub[4]"));

		// On a device the finger is also the mouse: a drag that lifts over a card only scrolls.
		Host.mousePosition = new Vector2(240, 500);
		Host.mouseDown = true;
		Host.touches = new[] { new Touch { phase = TouchPhase.Began } };
		Host.RunFrame();
		Host.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, -30) } };
		Host.RunFrame();
		Host.mouseUp = true;
		Host.touches = new[] { new Touch { phase = TouchPhase.Ended } };
		Host.RunFrame();
		Play.Run("wait 1");
		// The lift came over a card, yet no information opened, while a plain tap at the same
		// point opens one.
		Assert.DoesNotContain(Host.drawn, d => d.what.StartsWith("staffInformationTexPub"));
		Play.Run("tap 240 500", "wait 1");
		Assert.Contains(Host.drawn, d => d.what.StartsWith("staffInformationTexPub"));
	}

	[Fact]
	public void StaffListHasACardForEachTextureTheInspectorGives()
	{
		Play.Start("stafflist");
		// Runs after Play.Start, so the statics are already reset, and rebuilds the scene with six
		// textures per array. The wheel of 700 then brings the sixth card, index 5, under the tap.
		Host.Load(index =>
		{
			new GameObject("ScreenInfo").AddComponent<ScreenInfo>();
			Textures textures = new GameObject("Textures").AddComponent<Textures>();
			textures.staffListBoxTexPub = Enumerable.Range(0, 6).Select(i => new Texture2D(1, 1, TextureFormat.ARGB4444, false) { name = "box" + i }).ToArray();
			textures.staffInformationTexPub = Enumerable.Range(0, 6).Select(i => new Texture2D(1, 1, TextureFormat.ARGB4444, false) { name = "information" + i }).ToArray();
			new GameObject("StaffList").AddComponent<StaffList>();
		}, 0);
		Play.Run("wait 1", "wheel 240 400 700", "tap 240 700", "wait 1");
		Assert.True(Play.Drew("information5"));
	}

	[Fact]
	public void AugustGridStartsOnSaturday()
	{
		Play.Start("month");
		Assert.True(Play.Drew("backgroundMCal"));
		Assert.Equal(new Rect(324, 292, 55.2f, 52), Play.RectOf("dateIcon[1]"));
		Assert.True(Play.Drew("dateIcon[31]"));
	}

	[Fact]
	public void SelectionGridChoiceIsLoggedOnStart()
	{
		Play.Start("samples");
		Play.Run("tap 245 40", "tap 240 155");
		Assert.True(Play.Logged("You chose Wednesday"));
	}

	[Fact]
	public void NotificationButtonCallsThePlugIn()
	{
		Play.Start("notify");
		Play.Run("tap 100 50");
		Assert.True(Play.Logged("AndroidJavaObject com.zeljkosassets.notifications.Notifier.sendNotification(Test Name, Test Title, Test Label, 5)"));
	}

	[Fact]
	public void FortyTexturesAndTheUtf8Print()
	{
		Play.Start("apksize");
		// Exactly forty draws, text[0] to text[39] in that order, with nothing else drawn in the
		// frame.
		Assert.Equal(Enumerable.Range(0, 40).Select(i => "text[" + i + "]"), Host.drawn.Select(d => d.what));
		Play.Start("encoding");
		Assert.True(Play.Logged("√+234"));
	}
}
