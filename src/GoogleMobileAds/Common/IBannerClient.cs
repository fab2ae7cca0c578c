/*
 * Contract for a platform banner view. The view is created either at a preset AdPosition or at x,
 * y coordinates, then filled by LoadAd, and can be shown, hidden or destroyed. Five events report
 * loading, load failure, opening, closing and leaving the application.
 */
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Base Client interface class for all ad types that use a banner.
    /// <see cref="GoogleMobileAds.Common.IInterstitialClient" />
    /// <see cref="GoogleMobileAds.Common.INativeExpressAdClient" />
    /// </summary>
    public interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void CreateBannerView(
            string adUnitId,
            AdSize adSize,
            int x,
            int y);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
