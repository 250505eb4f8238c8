// Stand-in for the ad network SDK: banner, full-screen and rewarded-video ads that load at once; prints each call.
using System.Collections.Generic;
using UnityEngine;

namespace Ads
{
    public static class AdNetwork
    {
        public static bool bannerShown { get; private set; }
        public static bool fullScreenLoaded { get; private set; }

        /// <summary>
        /// Placements with a rewarded video loaded.
        /// </summary>
        public static readonly HashSet<string> loadedVideos = new HashSet<string>();

        public static void ShowBanner()
        {
            bannerShown = true;
            Print("show banner");
        }

        public static void HideBanner()
        {
            bannerShown = false;
            Print("hide banner");
        }

        public static void LoadFullScreen()
        {
            fullScreenLoaded = true;
            Print("load full-screen");
        }

        public static void LoadRewardedVideo(string placement)
        {
            loadedVideos.Add(placement);
            Print("load rewarded video " + placement);
        }

        static void Print(string call)
        {
            Debug.Log("[Ads] " + call);
        }
    }
}
