/*
 * Scores a finished level and shows the result. Awake reads the level, difficulty and move count
 * from the shared VarAllAlong object, picks a star rating from per-difficulty move limits, and
 * adds the score to the saved total. It raises the level's stored star rating only if the new one
 * is higher, then saves and asks the main camera to upload. Start, which runs after Awake, writes
 * these values into the screen's text fields and star images.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinScreenLoader : MonoBehaviour {

    private void Awake()
    {
        diff = (byte)GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentDifficulty;
        level = (byte)GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentLevel;
        moves = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().WinMoves;

        int threeStarMoves, twoStarMoves, noScoreMoves;
        // Per difficulty, the move limits for three and two stars, and the move count at which
        // move_score reaches zero.
        if (diff == 4) { threeStarMoves = 116; twoStarMoves = 160; noScoreMoves = 205; }
        else if (diff == 5) { threeStarMoves = 270; twoStarMoves = 374; noScoreMoves = 477; }
        else { threeStarMoves = 34; twoStarMoves = 47; noScoreMoves = 60; }

        star = 1;
        if (moves <= threeStarMoves) { star = 3; }
        else if (moves <= twoStarMoves) { star = 2; }

        // For diff 4, level 2 and 130 moves: star is 2, comp_score is 2.5 * 16 + 20 = 60,
        // star_score is 20, move_score is 205 - 130 = 75, total 155.
        comp_score = (int)(2.5 * diff * diff + level * 10);
        star_score = star * 10;
        // Clamped at zero, so using more moves than noScoreMoves costs nothing beyond losing this
        // part.
        move_score = (noScoreMoves - moves) < 0 ? 0 : (noScoreMoves - moves);
        tot_score = comp_score + star_score + move_score;

        GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().scorePts += tot_score;

        // Keeps only the best rating, so a worse replay never lowers the stored stars.
        if (GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().StarLevel[level - 1].Difficulty[diff - 3] < star) { GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().StarLevel[level - 1].Difficulty[diff - 3] = star; }

        // Saving after both updates writes the new score and stars together.
        GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().Save();

        Camera.main.SendMessage("UploadToDatabase");
    }

    private void Start()
    {

        Screen.orientation = ScreenOrientation.LandscapeLeft;
         	
        GameObject.Find("LevelFinished").GetComponent<Text>().text = "Level " + level + " Finished";
        GameObject.Find("Txt_Comp").GetComponent<Text>().text = comp_score.ToString();
        GameObject.Find("Txt_Star").GetComponent<Text>().text = star_score.ToString();
        GameObject.Find("Txt_Move").GetComponent<Text>().text = move_score.ToString();
        GameObject.Find("Txt_Total").GetComponent<Text>().text = tot_score.ToString();

        GameObject.Find("Star1").GetComponent<Image>().color = new Color(255, 255, 0, 255);
        if (star >= 2) { GameObject.Find("Star2").GetComponent<Image>().color = new Color(255, 255, 0, 255); }
        if (star == 3) { GameObject.Find("Star3").GetComponent<Image>().color = new Color(255, 255, 0, 255); }
        

        GameObject.Find("AppTrackerAndroid").GetComponent<GoogleAds>().showInterstitialAd();


        Resources.UnloadUnusedAssets();

    }

    [HideInInspector]
    public byte diff = 0;
    [HideInInspector]
    public byte level = 0;
    [HideInInspector]
    public byte star = 0;
    [HideInInspector]
    public int moves = 0;

    [HideInInspector]
    public int comp_score = 0;
    [HideInInspector]
    public int star_score = 0;
    [HideInInspector]
    public int move_score = 0;
    [HideInInspector]
    public int tot_score = 0;
}
