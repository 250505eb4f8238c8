using System.Collections.Generic;
using Ads;

/// <summary>
/// Rewarded video ads through the ad network.
/// </summary>
public static class UnityAdManager
{
    /// <summary>
    /// Loads a video for each place that has none yet, when video ads are on.
    /// </summary>
    public static void TryPreloadAd(List<VideoAdsPlace> places)
    {
        if (!The.config.HasFlag(Flag.VideoAds))
        {
            return;
        }
        foreach (VideoAdsPlace place in places)
        {
            if (!AdNetwork.loadedVideos.Contains(place.ToString()))
            {
                AdNetwork.LoadRewardedVideo(place.ToString());
            }
        }
    }
}
