/*
 * Lists the two unlock conditions for the current level and ticks each one the player meets. The
 * unlock button is activated only when both hold. The results are also kept in option1 and option2
 * on VarAllAlong.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockScreenLoad : MonoBehaviour
{
	public Button button_unlock;

    // Use this for initialization
    private void Start()
    {
		Screen.orientation = ScreenOrientation.Portrait;
        VarAllAlong PlayerProg = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>();

        int LevelNo = PlayerProg.CurrentLevel;

        GameObject.Find("Locked").GetComponent<Text>().text = "Level " + LevelNo + ": Locked";
        GameObject.Find("Condition01").GetComponent<Text>().text = "At least one star in any frame (3x3, 4x4, 5x5, 6x6) of level " + (LevelNo - 1);

        // Example: level 3 needs (9 + 3) * 37 = 444 points.
        int scorereq = (LevelNo * LevelNo + LevelNo) * 37;
        GameObject.Find("Condition02").GetComponent<Text>().text = "At least " + scorereq + " points";

        // Both flags are reset so results from an earlier visit don't carry over.
        PlayerProg.option1 = false;
        PlayerProg.option2 = false;
		// Any star on any of the four boards of the previous level (index LevelNo − 2) meets
		// condition one. This needs LevelNo to be at least 2.
		if (PlayerProg.StarLevel [LevelNo - 2].Difficulty [0] + PlayerProg.StarLevel [LevelNo - 2].Difficulty [1] + PlayerProg.StarLevel [LevelNo - 2].Difficulty [2] + PlayerProg.StarLevel [LevelNo - 2].Difficulty [3] > 0) {
            PlayerProg.option1 = true;
        }
        if (PlayerProg.scorePts >= scorereq)
        {
            PlayerProg.option2 = true;
        }

        if (!PlayerProg.option1)
        {
            GameObject.Find("Tick1").SetActive(false);
        }
        if (!PlayerProg.option2)
        {
            GameObject.Find("Tick2").SetActive(false);
        }
        // The button keeps the active state it had in the scene unless both conditions hold.
        if (PlayerProg.option1 && PlayerProg.option2)
        {
			button_unlock.gameObject.SetActive(true);
        }
    }

    // Update is called once per frame
    private void Update()
    {

    }
}
