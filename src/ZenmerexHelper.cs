using Ads;
using UnityEngine;

/// <summary>
/// Banner and full-screen ads through the ad network, each only with its flag on and without the
/// player's NO_ADS; and the house ads.
/// </summary>
public static class ZenmerexHelper
{
    static bool AdsAllowed(Flag flag)
    {
        return The.config.HasFlag(flag) && !The.wealth.HasEnchant(WealthType.NO_ADS);
    }

    public static void ShowBanner()
    {
        if (AdsAllowed(Flag.ShowBannerAds))
        {
            AdNetwork.ShowBanner();
        }
    }

    public static void HideBanner()
    {
        if (AdNetwork.bannerShown)
        {
            AdNetwork.HideBanner();
        }
    }

    public static bool NeedPreloadFullscreenAd()
    {
        return AdsAllowed(Flag.ShowInterstitialAds) && !AdNetwork.fullScreenLoaded;
    }

    public static void PreloadFullScreenAd()
    {
        if (AdsAllowed(Flag.ShowInterstitialAds))
        {
            AdNetwork.LoadFullScreen();
        }
    }

    public static bool ShowHouseAdsNow()
    {
        return The.config.HasFlag(Flag.SHOW_HOUSEADS);
    }

    /// <summary>
    /// Opens the house-ad interstitial when its prefab exists and none is open; without house ads on it
    /// closes itself at Start.
    /// </summary>
    public static void CheckZenmerexOffers()
    {
        GameObject prefab = VgInterstitialNGUI.instance == null ? Resources.Load<GameObject>("VgInterstitialNGUI") : null;
        if (prefab != null)
        {
            Object.Instantiate(prefab);
        }
    }
}
