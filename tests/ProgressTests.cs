/*
 * Checks that progress survives the save file and how the level-select, level-options and lock
 * screens use it. Each test starts the game on a saved or empty folder, sets fields of the
 * persistent data, adds the scene's named objects, runs a frame and asserts on texts, colours,
 * active objects, the saved file and the loaded level.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests
{
	/// <summary>
	/// Colour of a lit star; an unlit star keeps default(Color).
	/// </summary>
	static readonly Color Yellow = new Color(255, 255, 0, 255);

	[Fact]
	public void SaveFileGivesProgressBack()
	{
		Game.Start(data =>
		{
			data.scorePts = 777;
			data.levelOpened[4] = true;
			data.StarLevel[2].Difficulty[3] = 2;
			data.PlayerName = "Ann";
			data.PlayerCodeForNet = "c7";
			data.PicPuzzle_Master = "Bob";
			data.IsResumeAvailable = true;
			data.ResumeLevel = 5;
			data.ResumeDifficulty = 4;
			data.ResumeCurrentNum[15] = 9;
			data.ResumeMoves = 12;
		});
		VarAllAlong loaded = Game.Data;
		Assert.Equal(777, loaded.scorePts);
		// Entry 0 comes back open although the save never set it, and entry 5 stays closed.
		Assert.True(loaded.levelOpened[0] && loaded.levelOpened[4] && !loaded.levelOpened[5]);
		Assert.Equal(2, loaded.StarLevel[2].Difficulty[3]);
		Assert.Equal(("Ann", "c7", "Bob"), (loaded.PlayerName, loaded.PlayerCodeForNet, loaded.PicPuzzle_Master));
		Assert.Equal((5, 4, 9, 12), (loaded.ResumeLevel, loaded.ResumeDifficulty, (int)loaded.ResumeCurrentNum[15], loaded.ResumeMoves));
	}

	[Fact]
	public void ResumeFieldsAreTakenOnlyWhenAGameCanBeResumed()
	{
		// Resume fields saved while IsResumeAvailable is false load as zero.
		Game.Start(data => { data.ResumeLevel = 5; data.ResumeMoves = 12; });
		Assert.False(Game.Data.IsResumeAvailable);
		Assert.Equal((0, 0), (Game.Data.ResumeLevel, Game.Data.ResumeMoves));
	}

	[Fact]
	public void ASaveFileOfAnotherTypeIsRefused()
	{
		Game.Start();
		// Load reads gameinfo100.dat in the save folder; a serialized object of another type there
		// makes it throw SerializationException.
		using (FileStream fs = File.Create(Application.persistentDataPath + "/gameinfo100.dat"))
		{
			new BinaryFormatter().Serialize(fs, new List<int> { 1 });
		}
		Assert.Throws<SerializationException>(() => Game.Data.Load());
	}

	[Fact]
	public void LevelSelectHidesOpenedLocksAndSendsClicksOn()
	{
		Game.Start();
		Game.Data.levelOpened[2] = true;
		Game.Data.levelOpened[11] = true;
		// Locks run from Lock02 to Lock16, and open entry i hides Lock(i+1): entries 2 and 11
		// remove Lock03 and Lock12, while Lock02 and Lock10 stay.
		for (int i = 2; i <= 16; i++)
		{
			Game.Obj("Lock" + i.ToString("00"));
		}
		Game.Obj("Page1").AddComponent<LevelLoadVar>();
		Game.Obj("Page2").AddComponent<LevelLoadVar2>();
		LevelNoClick levels = Game.Add<LevelNoClick>("Levels");
		Player.Frame();
		Assert.Null(GameObject.Find("Lock03"));
		Assert.Null(GameObject.Find("Lock12"));
		Assert.NotNull(GameObject.Find("Lock02"));
		Assert.NotNull(GameObject.Find("Lock10"));

		// Level n goes by entry n-1: levels 1 and 12 are open and lead to LevelOptions, level 4 is
		// closed and leads to LockScreen, and the last two store n in CurrentLevel.
		levels.ClickLevelNo(1);
		Player.Frame();
		Assert.Equal("LevelOptions", Application.loadedLevelName);
		levels = Game.Add<LevelNoClick>("Levels");
		levels.ClickLevelNo(4);
		Player.Frame();
		Assert.Equal(("LockScreen", 4), (Application.loadedLevelName, Game.Data.CurrentLevel));
		levels = Game.Add<LevelNoClick>("Levels");
		levels.ClickLevelNo(12);
		Player.Frame();
		Assert.Equal(("LevelOptions", 12), (Application.loadedLevelName, Game.Data.CurrentLevel));
	}

	[Fact]
	public void LevelOptionsShowStarsAndPickABoard()
	{
		Game.Start();
		// Level 2 reads StarLevel[1], whose boards hold 3, 1, 0 and 2 stars, so the lit images are
		// imageStar01 to 03, imageStar11, and imageStar31 and 32.
		Game.Data.CurrentLevel = 2;
		Game.Data.StarLevel[1].Difficulty = new byte[] { 3, 1, 0, 2 };
		Game.Data.IsResumeCalled = true;
		for (int board = 0; board < 4; board++)
		{
			for (int star = 1; star <= 3; star++)
			{
				Game.Add<Image>("imageStar" + board + star);
			}
		}
		DifficultyClick difficulty = Game.Obj("Options").AddComponent<DifficultyClick>();
		difficulty.gameObject.AddComponent<LvlOptsLoadVar>();
		Player.Frame();
		Color[] colours = new Color[12];
		for (int i = 0; i < 12; i++)
		{
			colours[i] = GameObject.Find("imageStar" + (i / 3) + (i % 3 + 1)).GetComponent<Image>().color;
		}
		Assert.Equal(new[] { Yellow, Yellow, Yellow, Yellow, default, default, default, default, default, Yellow, Yellow, default }, colours);

		// A choice of 7 leaves CurrentDifficulty 0 and loads TitleScreen, one of 6 sets 6 and
		// loads 6x6; both clear IsResumeCalled.
		difficulty.click(7);
		Player.Frame();
		Assert.Equal((false, 0, "TitleScreen"), (Game.Data.IsResumeCalled, Game.Data.CurrentDifficulty, Application.loadedLevelName));
		Game.Data.IsResumeCalled = true;
		difficulty.click(6);
		Player.Frame();
		Assert.Equal((false, 6, "6x6"), (Game.Data.IsResumeCalled, Game.Data.CurrentDifficulty, Application.loadedLevelName));
	}

	/// <summary>
	/// Builds level 3's lock screen with the given points and, if star is set, one star on the
	/// fourth board of StarLevel[1]; the unlock button starts inactive, so only the screen can turn
	/// it on.
	/// </summary>
	static Button LockScreen(int points, bool star)
	{
		Game.Start();
		Game.Data.CurrentLevel = 3;
		Game.Data.scorePts = points;
		Game.Data.StarLevel[1].Difficulty[3] = (byte)(star ? 1 : 0);
		foreach (string name in new[] { "Locked", "Condition01", "Condition02", "Txt_Unlocked" })
		{
			Game.Text(name);
		}
		Game.Obj("Tick1");
		Game.Obj("Tick2");
		Game.Obj("Image_Unlocked").transform.localPosition = new Vector3(0f, 900f, 0f);
		Button unlock = Game.Add<Button>("Button_Unlock");
		unlock.gameObject.AddComponent<UnlockBtnClick>();
		unlock.gameObject.SetActive(false);
		Game.Add<LockScreenLoad>("LockScreen").button_unlock = unlock;
		Player.Frame();
		return unlock;
	}

	[Fact]
	public void LockScreenShowsTheConditionsAndTheUnlockButton()
	{
		Button unlock = LockScreen(444, true);
		Assert.Equal("Level 3: Locked", Game.TextOf("Locked"));
		Assert.EndsWith("of level 2", Game.TextOf("Condition01"));
		Assert.Equal("At least 444 points", Game.TextOf("Condition02"));
		Assert.NotNull(GameObject.Find("Tick1"));
		Assert.NotNull(GameObject.Find("Tick2"));
		Assert.True(unlock.gameObject.activeSelf);
	}

	/// <summary>
	/// 443 points fall one short of the 444 asked for level 3 and lose Tick2; 5000 points without
	/// the star lose Tick1.
	/// </summary>
	[Theory]
	[InlineData(443, true, "Tick2")]
	[InlineData(5000, false, "Tick1")]
	public void LockScreenWithAConditionUnmetHasNoUnlockButton(int points, bool star, string hiddenTick)
	{
		Button unlock = LockScreen(points, star);
		Assert.Null(GameObject.Find(hiddenTick));
		Assert.False(unlock.gameObject.activeSelf);
	}

	[Fact]
	public void UnlockOpensTheLevelAndGoesBackToLevelSelect()
	{
		// Unlocking level 3 saves entry 2 as open, moves Image_Unlocked from y 900 to the origin
		// and hides Canvas_Exit's sixth child; the level is unchanged at 2.4 seconds and Level
		// loads by 2.6.
		LockScreen(444, true).GetComponent<UnlockBtnClick>().clickbuttonunlock();
		Assert.Equal("Level 3 Unlocked", Game.TextOf("Txt_Unlocked"));
		Assert.Equal(0f, GameObject.Find("Image_Unlocked").transform.localPosition.magnitude);
		Assert.False(GameObject.Find("Canvas_Exit").transform.GetChild(5).gameObject.activeSelf);
		Assert.True(Game.Saved().levelOpened[2]);
		Player.Run(2.4f);
		Assert.Equal("TitleScreen", Application.loadedLevelName);
		Player.Run(0.2f);
		Assert.Equal("Level", Application.loadedLevelName);
	}
}
