/******************************** BackScript.cs ********************************/
using UnityEngine;

public class BackScript : MonoBehaviour {

	public string BackLevelName;

	public void BackButtonClick()
	{
		 Application.LoadLevel(BackLevelName);
	}

	public void Update()
	{
		// GetKey stays true while Escape is held, so this can fire on several frames.
		if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)) 
		{ 
			    BackButtonClick(); 
		}
	}
}

		/********************** BackScript.cs ************************/
