/*
 * Keeps one ads object across scene loads. The first instance initializes Mobile Ads and creates
 * and loads an interstitial; showAds shows it only if it has loaded and then always requests the
 * next one.
 */
using GoogleMobileAds.Android;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

public class AdsControl : MonoBehaviour
{
    public static AdsControl Instance;
    public string appId;
    public string interstitialId;
    private IInterstitialClient interstitial;

    void Awake()
    {
        DontDestroyOnLoad(transform);
        // A copy arriving with a later scene destroys itself, so Mobile Ads is initialized once.
        if(FindObjectsOfType(GetType()).Length > 1)
        {
            // Instance is already set by the first copy, so this copy skips initialization during
            // the rest of the frame it still lives.
            Destroy(gameObject);
        }
        if(Instance == null)
        {
            Instance = this;
            MobileAdsClient.Instance.Initialize(appId);
            interstitial = new InterstitialClient();
            interstitial.CreateInterstitialAd(interstitialId);
            interstitial.LoadAd(new AdRequest());
        }
    }

    public void showAds()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.ShowInterstitial();
        }
        interstitial.LoadAd(new AdRequest());
    }
}
