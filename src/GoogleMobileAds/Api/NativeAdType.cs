namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// Represents a native ad type, one of which can be specified when
    /// creating an AdLoader. Currently CUSTOM_TEMPLATE is the only valid option.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Used to specify that an AdLoader is loading native custom template
        /// AdLoader.
        /// </summary>
        CustomTemplate = 0
    }
}
