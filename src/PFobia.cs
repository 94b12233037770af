/*
 * Locks landscape orientation, waits as long as the first animation clip on the image's Animator,
 * then loads the ExitWarning scene.
 */
using UnityEngine;
using System.Collections;

public class PFobia : MonoBehaviour
{
	public GameObject image;
	public float pfobia;

	void Awake ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	void Start ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		pfobia = image.GetComponent<Animator> ().runtimeAnimatorController.animationClips [0].length;
		StartCoroutine (waitNGo ());
	}

	IEnumerator waitNGo ()
	{
		yield return new WaitForSeconds (pfobia);
		Application.LoadLevel ("ExitWarning");
	}
}//End of Class
