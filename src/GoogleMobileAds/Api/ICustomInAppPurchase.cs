namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface for in-app products belonging to a <c>NativeCustomTemplateAd</c>.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID of the in-app purchased item.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Provides the resolution type of the in-app purchase.
        /// </summary>
        /// <param name="resolution">The resolution type of the purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
