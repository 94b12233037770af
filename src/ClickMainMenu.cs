/*
 * Runs the main menu scene. On start it forces portrait orientation, sends UploadToDatabase to the
 * main camera and saves the shared VarAllAlong state. It then sets the sound label and audio mute,
 * the Resume button's visibility and the welcome and master texts from that state. Button handlers
 * load scenes by name, toggle sound, or copy the saved level and difficulty into the current ones
 * before loading the matching grid scene. Every access looks up the object named ObjectAllAlong by
 * name, and that object holds the state all handlers read and write.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickMainMenu : MonoBehaviour {

	public Button Btn_Resume;
	public GameObject PopUpImage;
	public GameObject PlayerNameText;
	public GameObject PicPuzzleMasterText;
	public GameObject MsgText;

	public void Start()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		Camera.main.SendMessage("UploadToDatabase");
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().Save();

		if (GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().sound == true)
		{
			GameObject.Find("Button_Sound").GetComponent<Button>().GetComponentInChildren<Text>().text = "Sounds: On";
			GameObject.Find("ObjectAllAlong").GetComponent<AudioSource>().mute = false;
		}
		else
		{
			GameObject.Find("Button_Sound").GetComponent<Button>().GetComponentInChildren<Text>().text = "Sounds: Off";
			GameObject.Find("ObjectAllAlong").GetComponent<AudioSource>().mute = true;
		}

		if (GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().IsResumeAvailable == true)
		{
		 	Btn_Resume.gameObject.SetActive(true);
		}
		else
		{
			Btn_Resume.gameObject.SetActive(false);
		}

		PlayerNameText.GetComponent<Text>().text = "Welcome "+GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().PlayerName + " !";

		PicPuzzleMasterText.GetComponent<Text>().text = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().PicPuzzle_Master;

		//Play Randomly One Message
		if(Random.value > 0.5) {
			// MsgText is hidden when the draw exceeds 0.5 and shown otherwise, so each start gives
			// roughly even odds.
			MsgText.SetActive(false);
		}
		else {
			MsgText.SetActive(true);
		}

		Resources.UnloadUnusedAssets();
	}

	public void StartButtonClick() 
	{
		Application.LoadLevel("Level");
	}

	public void SoundButtonClick()
	{
		Button btnSound = GameObject.Find("Button_Sound").GetComponent<Button>();
		Text txtSound = btnSound.GetComponentInChildren<Text>();

		// The label text serves as the sound state, so this relies on Start having written exactly
		// "Sounds: On" or "Sounds: Off". Any other label falls to the else branch and turns sound
		// on.
		if (txtSound.text == "Sounds: On")
		{
			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().sound = false;
			GameObject.Find("ObjectAllAlong").GetComponent<AudioSource>().mute = true;
			txtSound.text = "Sounds: Off";

		}
		else
		{
			txtSound.text = "Sounds: On";
			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().sound = true;
			GameObject.Find("ObjectAllAlong").GetComponent<AudioSource>().mute = false;
		}
	}

	public void HighScoreButtonClick()
	{
		Application.LoadLevel("HighScore");
	}

	public void AboutButtonClick()
	{
		Application.LoadLevel("About");
	}

	public void OtherGamesButtonClick()
	{
		Debug.Log("programing is in process");
	}

	public void ExitButtonClick()
	{
		GameObject.Find("Canvas_Exit").GetComponent<ExitScript>().ExitButtonClick();
	}


	public void ResumeButtonClick()
	{
		// The resume values are copied into the current fields first because the switch below
		// picks the scene from CurrentDifficulty. For example, a ResumeDifficulty of 4 loads
		// "4x4".
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentLevel = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().ResumeLevel;
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentDifficulty = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().ResumeDifficulty;
		switch (GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentDifficulty) {
			case 3 : 
				Application.LoadLevel("3x3");
				break;
			case 4 : 
				Application.LoadLevel("4x4");
				break;
			case 5 : 
				Application.LoadLevel("5x5");
				break;
			case 6 : 
				Application.LoadLevel("6x6");
				break;
			// Only difficulties 3 to 6 load a scene here; any other value just logs.
			default:
				Debug.Log("wrong selection of current difficulty");
				break;
		}
		// This flag is set even when the difficulty was outside 3 to 6 and no scene load was
		// requested.
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().IsResumeCalled = true;
	}

	public void HelpButtonClick()
	{
		PopUpImage.SetActive(true);
	}

	public void MsgBoxClick()
	{
		Application.OpenURL("market://details?id="+"com.JalneNia.PicPuzzle");
	}

	public void Update()
	{
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) 
		{ 
			// State is saved before quitting, so exiting with the Android back key keeps it.
			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().Save();
			Application.Quit(); 
		}
	}
}
