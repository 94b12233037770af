using UnityEngine;

public class LevelNoClick : MonoBehaviour 
{
	/// <summary>
	/// Stores the chosen level, counted from 1, then opens LevelOptions if levelOpened[levelno − 1]
	/// is set, otherwise LockScreen.
	/// </summary>
	public void ClickLevelNo(int levelno)
	{
		GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().CurrentLevel = levelno;
		if (GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().levelOpened [levelno - 1]) {
			Application.LoadLevel ("LevelOptions");
		} else {
			Application.LoadLevel ("LockScreen");
		}
	}
}
