/*
 * Shows and hides the exit dialog by moving every child of "Canvas_Exit" 1000 units along x, and
 * saves progress before quitting. Both moves use the same amount, so display and hide must
 * alternate to bring the children back.
 */
using UnityEngine;

public class ExitScript : MonoBehaviour
{
	public void ExitButtonClick()
	{
		DisplayExitDialog();
	}

	public void DisplayExitDialog()
	{
		for(int i = 0;i < GameObject.Find("Canvas_Exit").transform.childCount;i++)
		{
			Vector2 temp = GameObject.Find("Canvas_Exit").transform.GetChild(i).localPosition;
			temp.x += 1000f;
			GameObject.Find("Canvas_Exit").transform.GetChild(i).localPosition = temp;
		}
		// The LeadBolt component shows an ad only when one is already cached.
		GameObject.Find("AppTrackerAndroid").GetComponent<LeadBolt> ().showad ();
	}

	public void HideExitDialog()
	{
		for(int i = 0;i < GameObject.Find("Canvas_Exit").transform.childCount;i++)
		{
			Vector2 temp = GameObject.Find("Canvas_Exit").transform.GetChild(i).localPosition;
			temp.x -= 1000f;
			GameObject.Find("Canvas_Exit").transform.GetChild(i).localPosition = temp;
		}
	}

	public void QuitApp()
	{
		// Saves VarAllAlong first so progress is written before the app quits.
		GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().Save ();
		Application.Quit ();
	}
}
