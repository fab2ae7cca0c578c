// Stand-in for the Google Mobile Ads SDK's API types that src/GoogleMobileAds/Common names (the ads
// SDK is not rebuilt): nothing reads a member of them, so they are empty.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
