// Stand-in for the Google Universal Analytics asset: a tracker that prints and records event hits.
using System.Collections.Generic;
using UnityEngine;

namespace Strobotnik.GUA
{
    public class Analytics : MonoBehaviour
    {
        /// <summary>
        /// The tracker; the stand-in is always configured, so it is never null.
        /// </summary>
        public static GoogleUniversalAnalytics gua = new GoogleUniversalAnalytics();
    }

    public class GoogleUniversalAnalytics
    {
        /// <summary>
        /// Hits sent so far, as "category/action", plus "/label" and " value" when given, for the host to read.
        /// </summary>
        public static readonly List<string> sentHits = new List<string>();

        public void sendEventHit(string eventCategory, string eventAction, string eventLabel = null, int eventValue = -1)
        {
            string hit = eventCategory + "/" + eventAction + (eventLabel != null ? "/" + eventLabel : "") + (eventValue >= 0 ? " " + eventValue : "");
            sentHits.Add(hit);
            Debug.Log("[GUA] event hit " + hit);
        }
    }
}
