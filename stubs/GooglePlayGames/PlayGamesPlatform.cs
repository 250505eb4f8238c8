// Stand-in for the Google Play Games platform: prints the leaderboards it is asked to show.
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

        public void ShowLeaderboardUI(string leaderboardId)
        {
            Debug.Log("[PlayGames] leaderboard " + leaderboardId);
        }
    }
}
