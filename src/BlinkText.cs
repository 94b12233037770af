/*
 * Flips TextToBlink between active and inactive each time half of TimePerBlink has elapsed, so one
 * full on-off cycle lasts TimePerBlink seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlinkText : MonoBehaviour {

	public GameObject TextToBlink;

	public float TimePerBlink;
	
	float startTime;
	float endTime;

	void Start ()
	{
	}

	void Update ()
	 {
	 	endTime = Time.time;
		if((endTime - startTime) >= (TimePerBlink/2) ) {          
		  startTime = Time.time;
		  if (TextToBlink.activeSelf)
		  {
		  	TextToBlink.SetActive(false);
		  }
		  else
		  {
		  	TextToBlink.SetActive(true);
		  }
		}
	 }
}
