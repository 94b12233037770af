/*
 * Fills the high-score screen with the player's name and points and asks the main camera to upload
 * the score. For scores of 1000 or more it checks that the server responds, then fetches the
 * player's rank and the top list in two separate coroutines. The list comes back as one
 * ';'-separated string of name and score pairs. Its first name is stored as PicPuzzle_Master, and
 * each row is a clone of the "Rank 1" template. The name panel slides in and out by setting its x
 * position.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class HSScreenContr : MonoBehaviour
{
    public GameObject NameTextObject;
    public GameObject ScoreTextObject;
    public GameObject RankTextObject;
    public GameObject MsgTextObject;
	public GameObject WorldLoadingTextObject;

    public GameObject FirstRank;
	public GameObject NamePanelToMove;
	public GameObject NameInputFieldText;

    [HideInInspector]
    public string[] onlineHighscore;
    string highscoreURL = "scores.example/displayme.php";
	string countURL = "scores.example/count.php?";

    private void Start()
    {
		Screen.orientation = ScreenOrientation.Portrait;

        NameTextObject.GetComponent<Text>().text = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().PlayerName;
        ScoreTextObject.GetComponent<Text>().text = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().scorePts.ToString();
		RankTextObject.GetComponent<Text> ().text = "Loading...";
        MsgTextObject.GetComponent<Text>().text = string.Empty;
		WorldLoadingTextObject.GetComponent<Text> ().text = "Loading...";
		// Hides the list background, two parents above the template row, until display_rankings
		// turns it back on.
		FirstRank.transform.parent.parent.GetComponent<Image>().enabled = false;

		Camera.main.SendMessage ("UploadToDatabase");

		//check score
		if (GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().scorePts < 1000) {
			// Scores under 1000 make no network request, so the rank stays "Nil".
			RankTextObject.GetComponent<Text> ().text = "Nil";
			MsgTextObject.GetComponent<Text>().text = "Minimum 1000 points are required to join world rankings.";
			WorldLoadingTextObject.GetComponent<Text> ().text = "1000 points are required";
		} else {
			StartCoroutine (IsConnected ());
		}

		GameObject.Find("AppTrackerAndroid").GetComponent<GoogleAds> ().showInterstitialAd ();
    }

    IEnumerator IsConnected()
    {
        // Only checks that the server can be reached; any error shows "No Internet" and no rank or
        // list is requested.
        WWW www = new WWW("http://scores.example/");

        yield return www;

        if (www.error != null)
        {
            RankTextObject.GetComponent<Text>().text = "No Internet";
			WorldLoadingTextObject.GetComponent<Text> ().text = "No Internet";
        }
        else
        {
            // The two requests run independently, finish in either order, and each writes only its
            // own texts.
            StartCoroutine(GetRanking());
            StartCoroutine(GetScores());
        }
    }

    IEnumerator GetRanking()
    {
		// The reply is read as the number of higher scores, so the rank is that count plus one:
		// "4" gives rank 5, and 1000 or more shows "1000+".
		WWW hs_get = new WWW("http://" + countURL + "id=0&q=2&playerscore=" + GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().scorePts
        );

        yield return hs_get;

        if (hs_get.error == null)
        {
            string higherCount = hs_get.text;
			// Non-numeric reply text makes int.Parse throw, ending the coroutine with the rank
			// still "Loading...".
			if (int.Parse (higherCount) >= 1000) {
				RankTextObject.GetComponent<Text> ().text = "1000+";
			} else {
				RankTextObject.GetComponent<Text> ().text = (int.Parse (higherCount) + 1).ToString ();
			}
        }
    }

    IEnumerator GetScores()
    {
        WWW hs_get = new WWW("http://" + highscoreURL);
        yield return hs_get;

        if (hs_get.error == null)
        {
            // For example, "Ann;900;Bob;850;" splits into Ann, 900, Bob, 850 and a final empty
            // entry.
            onlineHighscore = hs_get.text.Split(';');
            // Without a list there is nothing to store or show.
            SavePicPuzzleMasterName ();
            display_rankings();
        }
    }

	public void SavePicPuzzleMasterName()
	{
		// Index 0 holds the first name in the list.
		GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().PicPuzzle_Master = onlineHighscore [0];
	}

    public void display_rankings()
    {
		WorldLoadingTextObject.GetComponent<Text> ().text = string.Empty;
		FirstRank.transform.parent.parent.GetComponent<Image>().enabled = true;

		// Removes rows from any earlier display. Only the "Rank 1" template is kept, because
		// Instantiate names each clone "Rank 1(Clone)".
		foreach (Transform child in FirstRank.transform.parent) {
			if (child.gameObject.name != "Rank 1") {
				Destroy (child.gameObject);
			}
		}

		int j = 1;
		// Each pass uses one pair: the name at i, then the i++ inside the loop moves to its
		// points. With the 5 entries above, passes run for i = 0 and 2, giving ranks 1 and 2.
		for (int i = 0; i < onlineHighscore.Length -1; i++) {
			GameObject NewClone = Instantiate (FirstRank) as GameObject;
			NewClone.transform.SetParent (FirstRank.transform.parent);
			NewClone.transform.localScale = FirstRank.transform.localScale;

			Transform txtName = NewClone.transform.Find ("TxtName");
			Text TextName = txtName.GetComponent<Text> ();

			Transform txtPts = NewClone.transform.Find ("TxtPts");
			Text TextPts = txtPts.GetComponent<Text> ();

			// Only the top entry is coloured green.
			if (j == 1) {
				TextName.color = Color.green;
				TextPts.color = Color.green;
			}



			string RankAndName = string.Empty;
			// Spaces pad the rank to a fixed width: "  7. ", " 42. ", "512. ". Ranks above 1000
			// get no prefix.
			if (j < 10) {
				RankAndName = "  " + j + ". ";
			} else if (j < 100) {
				RankAndName = " " + j + ". ";
			} else if (j <= 1000) {
				RankAndName = j + ". ";
			} 

			RankAndName = RankAndName + onlineHighscore [i] + " ";
			i++;

			TextName.text = RankAndName;
			TextPts.text = onlineHighscore [i];

			j++;
		}

    }

	public void Change_Name()
	{
		Camera.main.SendMessage ("showad");
		// At x = -27 the panel is on screen; Change_Ok_Click moves it back to x = 2000. Both keep
		// y and z.
		NamePanelToMove.transform.localPosition = new Vector3 (-27f,NamePanelToMove.transform.localPosition.y,NamePanelToMove.transform.localPosition.z);
	}

	public void Change_Ok_Click()
	{
		string text = NameInputFieldText.GetComponent<Text> ().text;
		// An empty input falls back to the name "Player".
		if (text == string.Empty) {
			GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().PlayerName = "Player";
		} else {
			GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().PlayerName = text;
		}

		NameTextObject.GetComponent<Text>().text = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().PlayerName;

		NamePanelToMove.transform.localPosition = new Vector3 (2000f,NamePanelToMove.transform.localPosition.y,NamePanelToMove.transform.localPosition.z);
	}
}
