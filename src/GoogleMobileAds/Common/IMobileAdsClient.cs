namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface class for all things client.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Takes the app ID, not an ad unit ID.
        /// </summary>
        void Initialize(string appId);
    }
}
