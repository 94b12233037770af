using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class GoogleAds : MonoBehaviour {

	public InterstitialAd interstitial;


	// Use this for initialization
	public void Start () {
		RequestInterstitialAds();
	}

	public void showInterstitialAd()
	{
		// Shows the current ad and immediately requests a fresh one, replacing the field with a
		// new instance.
		interstitial.Show();
		RequestInterstitialAds();
	}

	private void RequestInterstitialAds()
	{
		string adUnitId = "YOUR_AD_UNIT_ID";

		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();

		interstitial.OnAdClosed += Interstitial_OnAdClosed;
		interstitial.LoadAd(request);
	}


	private void Interstitial_OnAdClosed(object sender, EventArgs e)
	{
		// The closed ad is done with; showInterstitialAd has already requested the next one.
		((InterstitialAd)sender).Destroy();
	}

	public bool GoogleAdLoaded()
	{
		// Callers can check this before showInterstitialAd to avoid showing an unloaded ad.
		if (interstitial.IsLoaded ()) {
			return true;
		}
		return false;
	}
}
