/*
 * Checks what the first scene leaves: TitleScreen loaded, the saved points and sound applied,
 * Canvas_Exit kept, and its own object and the ad object gone.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstSceneLoadsTheSaveAndMovesToTheTitleScreen()
	{
		Game.Start(data => { data.scorePts = 1234; data.sound = true; });
		Assert.Equal("TitleScreen", Application.loadedLevelName);
		Assert.Equal("Points: 1234", Game.TextOf("Txt_Pts"));
		Assert.False(GameObject.Find("ObjectAllAlong").GetComponent<AudioSource>().mute);
		Assert.NotNull(GameObject.Find("Canvas_Exit"));
		Assert.Null(GameObject.Find("AppTrackerAndroid"));
		Assert.Null(GameObject.Find("FirstScene"));

		// A locale with a decimal comma reads the version as the player's does.
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		Player.Reset();
		// The string "1.05" must give version_build 105 here too.
		Application.version = "1.05";
		FirstScene.Build();
		Player.Frame();
		CultureInfo.CurrentCulture = culture;
		Assert.Equal(105, Game.Data.version_build);
	}
}
