namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumeration used to specify a native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The custom template type native ad.
        /// </summary>
        CustomTemplate,
    }
}
