using UnityEngine;

public class BackScript : MonoBehaviour {

	public string BackLevelName;

	public void BackButtonClick()
	{
		 Application.LoadLevel(BackLevelName);
	}

	public void Update()
	{
		// GetKeyDown is true only in the frame Escape goes down, so a held key goes back once.
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) 
		{ 
			    BackButtonClick(); 
		}
	}
}
