using System;
using System.Collections;
using Boomlagoon.JSON;
using UnityEngine;

/// <summary>
/// Loads the house-ad banners from the house-ads server and keeps which ones were shown.
/// </summary>
public static class VgHouseAdsManager
{
    public static string baseurl;

    public static void Init()
    {
        baseurl = The.config.houseAdsUrl;
    }

    /// <summary>
    /// Asks the server for the first banner from start on and loads its image, then calls back with it
    /// and its index; with (null, start) when none is left or a request fails.
    /// </summary>
    public static void LoadBannerAndProcess(int start, Action<HouseAdInfo, int> callback)
    {
        Integration.StartCoroutine(LoadBanner(start, callback));
    }

    static IEnumerator LoadBanner(int start, Action<HouseAdInfo, int> callback)
    {
        WWW www = new WWW(baseurl + "/loadbanner.php?start=" + start + "&bid=" + The.config.bundleID + "&deviceid=" + FCMBridge.googleAdId);
        yield return www;
        JsonObject json = www.error == null ? JsonObject.Parse(www.text) : null;
        if (json == null || json.GetString("adId") == null)
        {
            callback(null, start);
            yield break;
        }
        WWW image = new WWW(json.GetString("image"));
        yield return image;
        if (image.error != null)
        {
            callback(null, start);
            yield break;
        }
        callback(new HouseAdInfo
        {
            bannerimg = image.texture,
            featured = json.GetBoolean("featured"),
            showTimeoutSeconds = (int)json.GetLong("showTimeoutSeconds"),
            spotId = json.GetString("spotId"),
            adId = json.GetString("adId"),
            reward = (int)json.GetLong("reward"),
            packageName = json.GetString("packageName"),
            blink = json.GetString("blink"),
            isInstalled = json.GetBoolean("isInstalled")
        }, (int)json.GetLong("index"));
    }

    /// <summary>
    /// Adds the ad's id to the comma-separated history of shown ads.
    /// </summary>
    public static void AdsDisplayedFor(HouseAdInfo info)
    {
        string history = Prefs.GetString(PrefsKind.HouseAdsHistory);
        if (Array.IndexOf(history.Split(','), info.adId) < 0)
        {
            Prefs.SetString(PrefsKind.HouseAdsHistory, history.Length == 0 ? info.adId : history + "," + info.adId);
        }
    }
}
