namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumeration used to specify a position for a BannerView.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Place the banner ad at the top.
        /// </summary>
        Top,

        /// <summary>
        /// Place the banner ad at the bottom.
        /// </summary>
        Bottom,

        /// <summary>
        /// Place the banner ad in the top left.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Place the banner ad in the top right.
        /// </summary>
        TopRight,

        /// <summary>
        /// Place the banner ad in the bottom left.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Place the banner ad in the bottom right.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Place the banner ad in the center.
        /// </summary>
        Center
    }
}
