/*
 * Checks the menu-side scenes against the save and the scene state. Each test calls Game.Start for
 * a fresh save folder, builds a scene with Game's helpers or adds its scripts, then calls handlers
 * or presses keys and reads texts, the persistent ObjectAllAlong data, the saved file and the
 * loaded level.
 */
using System;
using System.IO;
using AppTrackerUnitySDK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Read the label under the sound button and the mute flag of the audio source on the
	/// persistent object.
	/// </summary>
	static string SoundLabel => GameObject.Find("Button_Sound").transform.GetComponentInChildren<Text>().text;
	static bool Muted => GameObject.Find("ObjectAllAlong").GetComponent<AudioSource>().mute;

	[Fact]
	public void MainMenuFollowsTheSaveAndTheSoundButtonFlipsTheSound()
	{
		// The score of 55 is set only in memory after loading, so finding it in the saved file
		// shows that opening the menu writes the data.
		Game.Start(data => { data.sound = true; data.IsResumeAvailable = true; data.PlayerName = "Ann"; data.PicPuzzle_Master = "Bob"; });
		Game.Data.scorePts = 55;
		ClickMainMenu menu = Game.MainMenu();
		Assert.Equal(("Sounds: On", false, true), (SoundLabel, Muted, menu.Btn_Resume.gameObject.activeSelf));
		Assert.Equal(("Welcome Ann !", "Bob"), (Game.TextOf("PlayerNameText"), Game.TextOf("PicPuzzleMasterText")));
		Assert.Equal(55, Game.Saved().scorePts);
		menu.SoundButtonClick();
		Assert.Equal(("Sounds: Off", true, false), (SoundLabel, Muted, Game.Data.sound));
		menu.SoundButtonClick();
		Assert.Equal(("Sounds: On", false, true), (SoundLabel, Muted, Game.Data.sound));

		// An empty save folder gives the defaults: sound off and muted, and no resume button.
		Game.Start();
		menu = Game.MainMenu();
		Assert.Equal(("Sounds: Off", true, false), (SoundLabel, Muted, menu.Btn_Resume.gameObject.activeSelf));
	}

	[Fact]
	public void MainMenuButtonsAndBackKey()
	{
		Game.Start();
		ClickMainMenu menu = Game.MainMenu();
		menu.HelpButtonClick();
		Assert.True(menu.PopUpImage.activeSelf);
		menu.MsgBoxClick();
		Assert.Equal("market://details?id=com.JalneNia.PicPuzzle", Application.openedURL);
		// OtherGamesButtonClick writes to the console, so Console.Out is captured in a
		// StringWriter and then restored.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		menu.OtherGamesButtonClick();
		Console.SetOut(console);
		Assert.Equal("programing is in process", log.ToString().Trim());
		Game.Data.scorePts = 66;
		Game.Press(KeyCode.Escape);
		Assert.Equal((true, 66), (Application.quitRequested, Game.Saved().scorePts));

		foreach ((Action click, string level) in new (Action, string)[] { (menu.StartButtonClick, "Level"), (menu.HighScoreButtonClick, "HighScore"), (menu.AboutButtonClick, "About") })
		{
			click();
			Player.Frame();
			Assert.Equal(level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void ExitDialogSlidesInShowsAnAdAndQuits()
	{
		Game.Start();
		ClickMainMenu menu = Game.MainMenu();
		Transform exit = GameObject.Find("Canvas_Exit").transform;
		int shown = AppTrackerAndroid.shown;
		menu.ExitButtonClick();
		// ExitButtonClick slides the dialog's first and sixth children to x 1000 and shows one ad;
		// HideExitDialog returns both to 0.
		Assert.Equal((1000f, 1000f, shown + 1), (exit.GetChild(0).localPosition.x, exit.GetChild(5).localPosition.x, AppTrackerAndroid.shown));
		exit.GetComponent<ExitScript>().HideExitDialog();
		Assert.Equal((0f, 0f), (exit.GetChild(0).localPosition.x, exit.GetChild(5).localPosition.x));
		Game.Data.scorePts = 88;
		exit.GetComponent<ExitScript>().QuitApp();
		Assert.Equal((true, 88), (Application.quitRequested, Game.Saved().scorePts));

		// A PtsWriting made visible writes the current points into Txt_Pts and turns the exit
		// dialog's sixth child on; made invisible, it turns that child off.
		Game.Add<PtsWriting>("Points").visible = true;
		Player.Frame();
		Assert.Equal(("Points: 88", true), (Game.TextOf("Txt_Pts"), exit.GetChild(5).gameObject.activeSelf));
		Game.Add<PtsWriting>("Points").visible = false;
		Player.Frame();
		Assert.False(exit.GetChild(5).gameObject.activeSelf);
	}

	static GoogleAds TitleScreen()
	{
		GoogleAds ads = Game.Ads().GetComponent<GoogleAds>();
		Game.Add<TitleScreenClick>("TitleScreen");
		Player.Frame();
		return ads;
	}

	[Fact]
	public void TitleTextBlinksAndAKeyShowsTheInterstitialThenTheMenu()
	{
		Game.Start();
		BlinkText blink = Game.Add<BlinkText>("Blink");
		blink.TimePerBlink = 1f;
		blink.TextToBlink = Game.Obj("PressAnyKey");
		GoogleAds ads = TitleScreen();
		bool[] shown = new bool[4];
		for (int i = 0; i < 4; i++)
		{
			// With one second per blink, the reads fall at 0.4, 0.6, 0.8 and 1.0 seconds: shown,
			// hidden, hidden, shown again.
			Player.Run(i == 0 ? 0.4f : 0.2f);
			shown[i] = blink.TextToBlink.activeSelf;
		}
		Assert.Equal(new[] { true, false, false, true }, shown);

		GoogleMobileAds.Api.InterstitialAd first = ads.interstitial;
		int leadBoltShown = AppTrackerAndroid.shown;
		// A key press loads MainMenu and uses up the ready interstitial instead of the other ad,
		// and GoogleAds ends with another one loaded.
		Game.Press(KeyCode.UpArrow);
		Assert.Equal(("MainMenu", false, leadBoltShown), (Application.loadedLevelName, first.IsLoaded(), AppTrackerAndroid.shown));
		Assert.True(ads.GoogleAdLoaded());
	}

	[Fact]
	public void TitleKeyWithoutAnInterstitialShowsTheAppTrackerAd()
	{
		Game.Start();
		GoogleAds ads = TitleScreen();
		// With an interstitial that has not loaded, the key press shows the ad counted by
		// AppTrackerAndroid.shown instead.
		ads.interstitial = new GoogleMobileAds.Api.InterstitialAd("unfilled");
		int shown = AppTrackerAndroid.shown;
		Game.Press(KeyCode.UpArrow);
		Assert.Equal(("MainMenu", shown + 1), (Application.loadedLevelName, AppTrackerAndroid.shown));
	}

	[Fact]
	public void SplashMovesOnWhenItsAnimationEnds()
	{
		Game.Start();
		Animator animator = Game.Add<Animator>("Logo");
		animator.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { length = 2f } } };
		Game.Add<PFobia>("Splash").image = animator.gameObject;
		// The clip lasts 2 seconds: at 1.9 the level is still the TitleScreen that Game.Start
		// left, and by 2.1 the splash has loaded ExitWarning.
		Player.Run(1.9f);
		Assert.Equal("TitleScreen", Application.loadedLevelName);
		Player.Run(0.2f);
		Assert.Equal("ExitWarning", Application.loadedLevelName);
	}

	[Fact]
	public void BackKeyAndBackButtonLoadTheirLevels()
	{
		Game.Start();
		Game.Add<BackScript>("Back").BackLevelName = "Level";
		Input.Hold(KeyCode.Escape);
		Player.Frame();
		Assert.Equal("Level", Application.loadedLevelName);
		// The key still held on the next level takes its back handler no further.
		Game.Add<BackScript>("Back").BackLevelName = "MainMenu";
		Player.Frame();
		Input.Release(KeyCode.Escape);
		Assert.Equal("Level", Application.loadedLevelName);
		LevelLoadBtn button = Game.Add<LevelLoadBtn>("BackButton");
		button.BackLevelName = "MainMenu";
		button.BackButtonClick();
		Player.Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void CanvasFitsTheScreenAndTheNameHelpHidesAfterFourSeconds()
	{
		Game.Start();
		Screen.width = 1280;
		Screen.height = 720;
		Camera camera = Game.MainCamera().GetComponent<Camera>();
		camera.transform.position = new Vector3(10f, 20f, -10f);
		Transform canvas = Game.Add<ReScaleCanvas>("Canvas").transform;
		NameChangeHelp help = Game.Add<NameChangeHelp>("NameHelp");
		Player.Frame();
		// For a 1280x720 screen the canvas scales by 1280/1200, centres on the camera's x and y at
		// z 0, and the camera's orthographic size becomes 240.
		Assert.Equal((1280f / 1200f, new Vector3(10f, 20f, 0f), 240f), (canvas.localScale.x, canvas.position, camera.orthographicSize));

		for (int showing = 0; showing < 2; showing++)
		{
			// The help is still up at 3.9 seconds and hidden by 4.1; the second pass shows that
			// turning it back on starts the four seconds over.
			Player.Run(3.9f);
			Assert.True(help.gameObject.activeSelf);
			Player.Run(0.2f);
			Assert.False(help.gameObject.activeSelf);
			help.gameObject.SetActive(true);
		}
	}
}
