/*
 * Loads WinScreen when any key or mouse button is held while this object sits within 5 units of
 * its parent's origin. PlayWinSound plays only if sound is on.
 */
using UnityEngine;

public class MaskClick : MonoBehaviour 
{
	public AudioSource WinSound;

	// Update is called once per frame
	private void Update () 
	{
		if(gameObject.transform.localPosition.magnitude < 5f && Input.anyKey)
		{
			Application.LoadLevel ("WinScreen");
		}
	}

	public void PlayWinSound()
	{
		if (GameObject.Find ("ObjectAllAlong").GetComponent<VarAllAlong> ().sound) {
			WinSound.Play ();
		}
	}
}
