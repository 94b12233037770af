/*
 * Waits on the title screen for any key. It then shows an interstitial ad if the GoogleAds
 * component has one loaded, or uses the other ad component otherwise, and loads MainMenu.
 */
using UnityEngine;

public class TitleScreenClick : MonoBehaviour
{
	void Start ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Resources.UnloadUnusedAssets();
	}
	
	void Update ()
	{
		if (Input.anyKey)
		{
			if(GameObject.Find("AppTrackerAndroid").GetComponent<GoogleAds>().GoogleAdLoaded()){
				GameObject.Find("AppTrackerAndroid").GetComponent<GoogleAds>().showInterstitialAd();
			}else{
			GameObject.Find("AppTrackerAndroid").GetComponent<LeadBolt>().showad();
			}
			Application.LoadLevel("MainMenu");
		}
	}
}//End of Class
