/*
 * Stores the chosen grid size as CurrentDifficulty on the shared VarAllAlong and loads the
 * matching scene, so click(5) stores 5 and loads "5x5". Any value other than 3 to 6 only clears
 * IsResumeCalled.
 */
using UnityEngine;

public class DifficultyClick : MonoBehaviour {

	public void click(int diff)				//when any difficulty button 3x3 , 4x4  ....
	{
		GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().IsResumeCalled = false;		//set false to play next level randomly
		
		//store current difficulty
		if(diff == 3) {	
			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentDifficulty = 3;
			Application.LoadLevel("3x3");
		}
		else if(diff == 4) {
			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentDifficulty = 4;
			Application.LoadLevel("4x4");
		}
		else if(diff == 5) {	
			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentDifficulty = 5;
			Application.LoadLevel("5x5");
		}
		else if(diff == 6) {
			GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>().CurrentDifficulty = 6;
			Application.LoadLevel("6x6");
		}
	}
}
