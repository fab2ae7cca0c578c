namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Player gender.
    /// </summary>
    /// <remarks>Used for AdRequest, and inside it for targeting.</remarks>
    public enum Gender
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female.
        /// </summary>
        Female = 2,
    }
}
