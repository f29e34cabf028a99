/*
 * Runs the staff scene against the stub server, which IClassFixture starts once for the whole
 * class and which serves a copy of StaffData.txt. StartListed gives the scene the file's URL and
 * runs frames until the first person is drawn, so each test begins with the list shown.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StaffTests : IClassFixture<Server>
{
	readonly Server server;

	public StaffTests(Server server)
	{
		this.server = server;
	}

	string StartListed()
	{
		string data = Play.Start("staff", server.url + "/StaffData.txt");
		Play.Until(() => Play.Drew("Smith John"));
		return data;
	}

	[Fact]
	public void FirstStartDownloadsAndListsEachPersonOnScrollingCards()
	{
		string data = StartListed();

		Assert.Equal(File.ReadAllText(Path.Combine(server.root, "StaffData.txt")), File.ReadAllText(Path.Combine(data, "StaffData.txt")));
		Assert.True(Play.Drew("Naidoo Priya") && Play.Drew("priya.naidoo@school.example") && Play.Drew("English (HL) teacher"));
		float top = Play.RectOf("Dlamini Thandi").y;
		Play.Run("swipe 240 600 100");
		Assert.Equal(top - 90, Play.RectOf("Dlamini Thandi").y, 1);
	}

	[Fact]
	public void CardOpensDetailsWithMailAndBackOrEscapeReturns()
	{
		StartListed();
		Play.Run("tap 440 115");
		// The tap at the top card's mail point only opens a mail link, with @ escaped as %40, and
		// opens no details.
		Assert.True(Play.Logged("OpenURL mailto:john.smith%40school.example?subject=&body=Please%20enter%20message..."));
		Assert.False(Play.Drew("infoBackPub"));

		Play.Run("tap 200 330", "wait 1");
		Assert.True(Play.Drew("infoBackPub") && Play.Drew("Priya Naidoo") && Play.Drew("Debating") && Play.Drew("012 345 6790"));
		Play.Run("tap 420 35");
		Assert.True(Play.Logged("OpenURL mailto:priya.naidoo%40school.example?subject=&body=Please%20enter%20message..."));
		Play.Run("tap 45 35", "wait 1");
		Assert.True(Play.Drew("Smith John") && !Play.Drew("infoBackPub"));

		// The first Escape closes the opened details, and only a second Escape on the list quits.
		Play.Run("tap 200 200", "key Escape", "wait 1");
		Assert.True(Play.Drew("Smith John") && !Host.quit);
		Play.Run("key Escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void RefreshShowsChangedDataAndInfoShowsAppPage()
	{
		StartListed();
		string file = Path.Combine(server.root, "StaffData.txt");
		string served = File.ReadAllText(file);
		try
		{
			File.WriteAllText(file, served.Replace("Smith,John", "Smit,Johan"));
			Play.Run("tap 398 32");
			Play.Until(() => Play.Drew("Smit Johan"));
			Assert.False(Play.Drew("Smith John"));
		}
		finally
		{
			// The server is shared by the class, so the served file is put back for the other
			// tests.
			File.WriteAllText(file, served);
		}

		Play.Run("tap 437 32", "wait 1");
		Assert.True(Play.Drew("appInfoPagePub"));
		Play.Run("tap 45 35", "wait 1");
		Assert.False(Play.Drew("appInfoPagePub"));
		Assert.True(Play.Drew("Smit Johan"));
	}
}
