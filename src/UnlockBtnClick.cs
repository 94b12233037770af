/*
 * Unlocks the current level when its button is clicked: the level's entry in levelOpened is set, a
 * message is shown and grown, progress is saved, and the Level scene loads 2.5 seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UnlockBtnClick : MonoBehaviour {
	public void clickbuttonunlock(){
		VarAllAlong PlayerProg = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>();
		int LevelNo = PlayerProg.CurrentLevel;
		// levelOpened is indexed one below the level number, so level 3 sets entry 2.
		PlayerProg.levelOpened [LevelNo - 1] = true;
		GameObject.Find ("Image_Unlocked").transform.localPosition = Vector2.zero;
		// Hides the same Canvas_Exit child that PtsWriting fills with the score.
		GameObject.Find ("Canvas_Exit").transform.GetChild (5).gameObject.SetActive (false);
		GameObject.Find ("Txt_Unlocked").GetComponent<Text> ().text = "Level " + LevelNo + " Unlocked";
		StartCoroutine (GrowUnlockedText ());
		StartCoroutine (LoadLevelAfterDelay ());
		PlayerProg.Save();
	}
	/// <summary>
	/// Grows the text by 1 point each step until it reaches 90. It stops only when
	/// LoadLevelAfterDelay loads the next scene.
	/// </summary>
	IEnumerator GrowUnlockedText(){
		int size = 1;
		while (true) {
			GameObject.Find("Txt_Unlocked").GetComponent<Text>().fontSize = size;
			yield return new WaitForSeconds(0.001f);
			if(size < 90)
			{
				size++;
			}
		}
	}

	IEnumerator LoadLevelAfterDelay(){
		yield return new WaitForSeconds (2.5f);
		Application.LoadLevel ("Level");
	}
}
