using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // An interface encapsulating presentation of a custom native ad.
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template id of the custom template.
        /// </summary>
        /// <returns>The template identifier.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets an image asset from the native ad.
        /// </summary>
        /// <returns>The image.</returns>
        /// <param name="key">A string key representing the image asset.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the available custom template assets.
        /// </summary>
        /// <returns>The available assets.</returns>
        List<string> GetAvailableAssetNames();
        
        /// <summary>
        /// Gets the string value of the asset.
        /// </summary>
        /// <returns>The asset.</returns>
        /// <param name="key">A string key representing the text asset.</param> 
        string GetText(string key);
        
        /// <summary>
        /// Programmatically records the click event triggered from a custom template ad.
        /// </summary>
        /// <param name="assetName">The name of the asset being clicked.</param> 
        void PerformClick(string assetName);

        /// <summary>
        /// Programmatically records a native impression ad from a custom template ad.
        /// </summary>
        void RecordImpression();
    }
}
