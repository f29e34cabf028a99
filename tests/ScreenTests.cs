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
	}

	[Fact]
	public void AugustGridStartsOnSaturday()
	{
		Play.Start("month");
		Assert.True(Play.Drew("backgroundMCal"));
		Assert.Equal(new Rect(324, 292, 55.2f, 52), Play.RectOf("dateIcon[1]"));
		Assert.True(Play.Drew("dateIcon[28]"));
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
		Assert.Equal(Enumerable.Range(0, 40).Select(i => "text[" + i + "]"), Host.drawn.Select(d => d.what));
		Play.Start("encoding");
		Assert.True(Play.Logged("√+234"));
	}
}
