namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A customizable ad may provide a purchase button or a store button. 
    /// You must provide an appropriate action to these buttons. 
    /// When one of those buttons is tapped, the application must call the appropriate method on 
    /// the <c>CustomNativeAd</c> object. [*Note: Not all custom native ads contain purchase or ]
    /// [store buttons. Make sure that your app handles the case when these buttons are not ]
    /// [provided.]
    /// </summary>
    public enum PurchaseResolutionType
    {
       /// <summary>
       /// The purchase failed.
       /// </summary>
        Failure,

       /// <summary>
       /// The purchase was successful.
       /// </summary>
       Success,

       /// <summary>
       /// The purchase was cancelled before completion.
       /// </summary>
       Cancelled,

       /// <summary>
       /// The purchase failed because of an invalid product in the app.
       /// </summary>
       InvalidProduct
    }
}
