/*
 * Starts the ad session at Start and caches an "inapp" ad. showad displays it only if it is ready
 * and then caches the next one; otherwise showad does nothing.
 */
using UnityEngine;

public class LeadBolt : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		AppTrackerUnitySDK.AppTrackerAndroid.startSession ("YOUR_APP_API_KEY", true);
		loadad ();
	}
	
	public void loadad ()
	{
		AppTrackerUnitySDK.AppTrackerAndroid.loadModuleToCache ("inapp");
	}

	public void showad ()
	{
		if (AppTrackerUnitySDK.AppTrackerAndroid.isAdReady ("inapp")) {
			AppTrackerUnitySDK.AppTrackerAndroid.loadModule ("inapp");
			AppTrackerUnitySDK.AppTrackerAndroid.loadModuleToCache ("inapp");
		}
	}
}
