// Stand-in for the Google Play Games platform: prints and records the leaderboards it is asked to show.
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

        /// <summary>
        /// Ids of the leaderboards shown so far, for the host to read.
        /// </summary>
        public static readonly List<string> shownLeaderboards = new List<string>();

        public void ShowLeaderboardUI(string leaderboardId)
        {
            shownLeaderboards.Add(leaderboardId);
            Debug.Log("[PlayGames] leaderboard " + leaderboardId);
        }
    }
}
