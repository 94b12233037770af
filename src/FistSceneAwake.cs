/*
 * Sets up the game at launch. It forces portrait, keeps "ObjectAllAlong" and "Canvas_Exit" alive
 * across scenes and loads saved data. It mutes audio unless the saved sound flag is set and shows
 * the points, then opens TitleScreen and asks the ad object to cache an ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class FistSceneAwake : MonoBehaviour
{
	void Awake()
	{
		Screen.orientation = ScreenOrientation.Portrait;

		// These must survive the TitleScreen load below, or every later GameObject.Find on them
		// fails.
		DontDestroyOnLoad (GameObject.Find ("ObjectAllAlong"));
		DontDestroyOnLoad (GameObject.Find ("Canvas_Exit"));
		GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().Load ();
		if (GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().sound) {
			GameObject.Find ("ObjectAllAlong").GetComponent<AudioSource> ().mute = false;
		} else {
			GameObject.Find ("ObjectAllAlong").GetComponent<AudioSource> ().mute = true;
		}
		GameObject.Find ("ObjectAllAlong").GetComponent<AudioSource> ().volume = 1.0f;

		GameObject.Find ("Txt_Pts").GetComponent<Text> ().text = "Points: " + GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().scorePts;

		Application.LoadLevel ("TitleScreen");
		GameObject.Find ("AppTrackerAndroid").SendMessage ("loadad");
	}
}
