// Stand-in for the Kakao analytics SDK: prints and records the user id and the events it is given.
using System.Collections.Generic;
using UnityEngine;

namespace Kakao
{
    public static class KakaoAnalytics
    {
        /// <summary>
        /// Events logged so far, as "name data", for the host to read.
        /// </summary>
        public static readonly List<string> loggedEvents = new List<string>();

        public static string userId;

        public static void SetUserId(string id)
        {
            userId = id;
            Debug.Log("[Kakao] user id " + id);
        }

        public static void LogEvent(string name, string data)
        {
            loggedEvents.Add(name + " " + data);
            Debug.Log("[Kakao] event " + name + " " + data);
        }
    }
}
