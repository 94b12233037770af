/*
 * Drives the sliding-tile puzzle scenes through the stub player loop. Board builds a grid scene
 * from the named objects that its scripts look up, can first set up a resume of a given tile
 * layout, and then runs one frame so that Awake, OnEnable and Start have run. The tests press
 * keys, swipe and run frames, then check where the tiles are, the text fields and the data saved
 * to file. WinScreen builds the win scene for a given difficulty and a number of stars already
 * earned.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BoardTests
{
	/// <summary>
	/// A started grid scene on a 300x300 board, resuming the given board when there is one.
	/// </summary>
	public static MovementController Board(int size, sbyte[] resumed = null)
	{
		// When a layout is given, Game.Start is called here with a resume marked available,
		// holding those tiles and 5 moves, and the resume is flagged as called. Without one, the
		// game state stays as the caller left it.
		if (resumed != null)
		{
			Game.Start(data => { data.IsResumeAvailable = true; data.ResumeCurrentNum = resumed; data.ResumeMoves = 5; });
			Game.Data.IsResumeCalled = true;
		}
		Game.Data.CurrentLevel = 2;
		// The difficulty is the side of the grid, so 3 gives the 9 parts that the first test
		// counts.
		Game.Data.CurrentDifficulty = size;
		GameObject canvas = Game.Obj("Canvas");
		GameObject camera = Game.MainCamera();
		camera.AddComponent<AudioSource>();
		MovementController board = camera.AddComponent<MovementController>();
		// The corners at -150 and 150 make a 300-wide board. With 3 columns each cell is 100 wide,
		// which is why Cell puts cell centres at -100, 0 and 100.
		board.minMin = Game.Obj("minMin", canvas);
		board.minMin.transform.localPosition = new Vector3(-150f, -150f, 0f);
		board.maxMax = Game.Obj("maxMax", canvas);
		board.maxMax.transform.localPosition = new Vector3(150f, 150f, 0f);
		foreach (string name in new[] { "Txt_Move", "Txt_Score", "Txt_Level" })
		{
			Game.Text(name, canvas);
		}
		Game.Obj("Image_Frame_Small", canvas);
		Game.Obj("FrameLarge", canvas);
		Game.Obj("Image 5", canvas);
		Game.Add<Image>("SmallPicture", canvas);
		MaskClick mask = Game.Add<MaskClick>("mask", canvas);
		// The mask starts far above the board. The win test checks that it comes back to the
		// origin.
		mask.transform.localPosition = new Vector3(0f, 1000f, 0f);
		mask.WinSound = mask.gameObject.AddComponent<AudioSource>();
		Game.Add<GoToMainMenuAfterSaving>("Button_Back", canvas);
		Game.Ads();
		Player.Frame();
		return board;
	}

	[Fact]
	public void SetUpCutsThePictureAndShufflesTheTiles()
	{
		Game.Start();
		MovementController board = Board(3);
		Assert.Equal(9, board.picPart.Length);
		// Sprite rects count y from the bottom, so part 0, cut at y 200, comes from the top row of
		// the picture.
		Assert.Equal(new Rect(0f, 200f, 100f, 100f), board.picPart[0].GetComponent<Image>().sprite.rect);
		// Part 0 is the gap (-1). The next check asks that the other 8 parts hold 8 different
		// cells from 0 to 8.
		Assert.Equal(-1, board.currentNum[0]);
		Assert.Equal(8, board.currentNum.Skip(1).Distinct().Count(n => n >= 0 && n < 9));
		Assert.Equal("2", Game.TextOf("Txt_Level"));
	}
}

public class BoardPlayTests
{
	/// <summary>
	/// Row 0 is the top row, so Cell(1, 1) is the origin and Cell(0, 0) is (-100, 100).
	/// </summary>
	static Vector3 Cell(int col, int row) => new Vector3(-100f + col * 100f, 100f - row * 100f, 0f);

	/// <summary>
	/// A swipe takes two frames, touch down and then touch up. Touches are then cleared so later
	/// frames see no finger.
	/// </summary>
	static void Swipe(float x, float y, float x2, float y2)
	{
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };
		Player.Frame();
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(x2, y2) } };
		Player.Frame();
		Input.touches = new Touch[0];
	}

	[Fact]
	public void KeysAndSwipesSlideTheTileBesideTheGap()
	{
		// Tiles 1 to 8 on cells 0 to 3 and 5 to 8: the gap is the centre.
		MovementController board = BoardTests.Board(3, new sbyte[] { -1, 0, 1, 2, 3, 5, 6, 7, 8 });
		Assert.Equal("5", Game.TextOf("Txt_Move"));
		// Part 7 sits on cell 7, directly below the gap. Up slides it into cell 4, the centre, and
		// the move count goes from 5 to 6.
		Game.Press(KeyCode.UpArrow);
		Assert.Equal((4, Cell(1, 1)), (board.currentNum[7], board.picPart[7].transform.localPosition));
		Assert.Equal("6", Game.TextOf("Txt_Move"));
		// This swipe moves 100 right and 5 up, so it counts as rightward. Part 6, left of the new
		// gap on cell 7, slides there and makes move 7.
		Swipe(100f, 100f, 200f, 105f);
		Assert.Equal((7, Cell(1, 2), 7), (board.currentNum[6], board.picPart[6].transform.localPosition, (int)board.noOfMoves));
		// A swipe of 5 by 5 does nothing. Up then does nothing either, because the gap is now on
		// the bottom row with no tile below it.
		Swipe(100f, 100f, 105f, 105f);
		Game.Press(KeyCode.UpArrow);
		Assert.Equal(new sbyte[] { -1, 0, 1, 2, 3, 5, 7, 4, 8 }, board.currentNum);
		Assert.Equal(7, board.noOfMoves);

		board.ResetLevel();
		Player.Frame();
		// After the reset, part 0 rests at Cell(-1, 0), left of the board, the count is 0 and the
		// tiles are shuffled again.
		Assert.Equal((-1, new Vector3(-200f, 100f, 0f), "0"), (board.currentNum[0], board.picPart[0].transform.localPosition, Game.TextOf("Txt_Move")));
		Assert.Equal(8, board.currentNum.Skip(1).Distinct().Count(n => n >= 0 && n < 9));
	}

	[Fact]
	public void TheLastMoveWinsAndAKeyThenOpensTheWinScreen()
	{
		BoardTests.Board(3, new sbyte[] { -1, 1, 2, 3, 4, 5, 6, 7, 8 });
		MaskClick mask = GameObject.Find("mask").GetComponent<MaskClick>();
		// Sound is still off here, so the win sound stays silent. It is switched on only before
		// the winning move.
		mask.PlayWinSound();
		Assert.False(mask.WinSound.isPlaying);
		Game.Data.sound = true;
		Game.Press(KeyCode.RightArrow);
		// The winning move is the 6th after the 5 resumed ones. Winning clears the resume both in
		// memory and in the saved file.
		Assert.Equal((6, false, false), (Game.Data.WinMoves, Game.Data.IsResumeAvailable, Game.Saved().IsResumeAvailable));
		// Run(0.5f) is 30 frames. The mask is still moving then and reaches the origin within 0.2
		// seconds more.
		Player.Run(0.5f);
		Assert.NotEqual(0f, mask.transform.localPosition.magnitude);
		Player.Run(0.2f);
		Assert.Equal((0f, true), (mask.transform.localPosition.magnitude, mask.WinSound.isPlaying));
		Assert.Equal("TitleScreen", Application.loadedLevelName);
		Game.Press(KeyCode.UpArrow);
		Assert.Equal("WinScreen", Application.loadedLevelName);
	}

	/// <summary>
	/// Index difficulty - 3 turns difficulty 3 into 0 and 6 into 3. StarLevel[1] is taken for level
	/// 2.
	/// </summary>
	static void WinScreen(int difficulty, byte starsBefore)
	{
		Game.Start();
		Game.Data.CurrentDifficulty = difficulty;
		Game.Data.CurrentLevel = 2;
		Game.Data.WinMoves = 40;
		Game.Data.scorePts = 100;
		Game.Data.StarLevel[1].Difficulty[difficulty - 3] = starsBefore;
		foreach (string name in new[] { "LevelFinished", "Txt_Comp", "Txt_Star", "Txt_Move", "Txt_Total" })
		{
			Game.Text(name);
		}
		for (int i = 1; i <= 3; i++)
		{
			Game.Add<Image>("Star" + i);
		}
		Game.MainCamera().AddComponent<DatabaseUploader>();
		Game.Ads();
		Game.Add<WinScreenLoader>("WinScreen");
		Player.Frame();
	}

	[Fact]
	public void WinScreenScoresTheWinAndKeepsTheBestStars()
	{
		WinScreen(3, 3);
		// 42 + 20 + 20 makes the total of 82, and the saved score becomes 100 + 82 = 182. Only two
		// stars are lit this time, yet the 3 stars from before stay saved.
		Assert.Equal(new[] { "42", "20", "20", "82" }, new[] { "Txt_Comp", "Txt_Star", "Txt_Move", "Txt_Total" }.Select(Game.TextOf));
		Assert.Equal(new Color(255, 255, 0, 255), GameObject.Find("Star2").GetComponent<Image>().color);
		Assert.Equal(default, GameObject.Find("Star3").GetComponent<Image>().color);
		Assert.Equal((182, 3), (Game.Saved().scorePts, Game.Saved().StarLevel[1].Difficulty[0]));

		WinScreen(6, 0);
		Assert.Equal("Level 2 Finished", Game.TextOf("LevelFinished"));
		Assert.Equal(2, Game.Saved().StarLevel[1].Difficulty[3]);
	}

	[Fact]
	public void BackKeySavesA6x6BoardThatTheMenuResumes()
	{
		Game.Start();
		MovementController board = BoardTests.Board(6);
		board.noOfMoves = 9;
		sbyte[] tiles = (sbyte[])board.currentNum.Clone();
		// Holding Escape for one frame leaves for MainMenu and saves the board as a resume for
		// level 2, size 6, with 9 moves.
		Input.Hold(KeyCode.Escape);
		Player.Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		VarAllAlong saved = Game.Saved();
		Assert.Equal((true, 2, 6, 9), (saved.IsResumeAvailable, saved.ResumeLevel, saved.ResumeDifficulty, saved.ResumeMoves));
		Assert.Equal(tiles, saved.ResumeCurrentNum);

		// The level is zeroed so that the 2 checked after resuming must come from the save.
		Game.Data.CurrentLevel = 0;
		// The back key still held on the menu does not quit the game.
		ClickMainMenu menu = Game.MainMenu();
		Input.Release(KeyCode.Escape);
		Assert.False(Application.quitRequested);
		menu.ResumeButtonClick();
		Player.Frame();
		Assert.Equal(("6x6", 2), (Application.loadedLevelName, Game.Data.CurrentLevel));
		// No layout is passed, so the tiles and the 9 moves can only come from the resume that the
		// menu set up.
		board = BoardTests.Board(6);
		Assert.Equal(tiles, board.currentNum);
		Assert.Equal(9, board.noOfMoves);
	}
}
