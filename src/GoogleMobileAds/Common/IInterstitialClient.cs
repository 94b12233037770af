using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // An interface encapsulating an interstitial AD.
    internal interface IInterstitialClient
    {
        /// <summary>
        /// Called when an ad is received from the server.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Called when an ad request failed.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when the ad is displayed.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Called when the ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;
        
        /// <summary>
        /// Called when ad click caused navigation away from the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param> 
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads the ad content into the interstitial view.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether this ad is loaded and ready to expand.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Show the interstitial view.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
