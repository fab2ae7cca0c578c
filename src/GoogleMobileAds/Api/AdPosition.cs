namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants use to describe banner ad position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner ad is positioned at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Banner ad is positioned at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Banner ad is positioned at the top, left side of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Banner ad is positioned at the top, right side of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Banner ad is positioned at the bottom, left side of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Banner ad is positioned at the bottom, right side of the screen.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// Banner ad is positioned at the center of the screen.
        /// </summary>
        Center = 6
    }
}
