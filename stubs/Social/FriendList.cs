// Stand-in for the social SDK's friends list: a few made-up friends, answered as the JSON records the SDK sends,
// and a blank picture per user.
using System.Collections.Generic;
using Boomlagoon.JSON;
using UnityEngine;

namespace Social
{
    public static class FriendList
    {
        /// <summary>
        /// The signed-in user's friends; the host may change them.
        /// </summary>
        public static readonly List<JsonObject> friends = new List<JsonObject>
        {
            JsonObject.Parse("{\"id\":\"100002\",\"firstName\":\"Anna\",\"lastName\":\"Berg\"}"),
            JsonObject.Parse("{\"id\":\"100003\",\"firstName\":\"Tom\",\"lastName\":\"Hale\"}"),
            JsonObject.Parse("{\"id\":\"100004\",\"firstName\":\"Mia\",\"lastName\":\"Stone\"}")
        };

        static readonly Dictionary<string, Texture2D> pictures = new Dictionary<string, Texture2D>();

        /// <summary>
        /// The user's profile picture, made once per user at the size first asked for.
        /// </summary>
        public static Texture2D Picture(string id, int width, int height)
        {
            if (!pictures.TryGetValue(id, out Texture2D picture))
            {
                pictures[id] = picture = new Texture2D(width, height) { name = "picture of " + id };
            }
            return picture;
        }

        public static List<JsonObject> Load()
        {
            Debug.Log("[Social] friends: " + friends.Count);
            return new List<JsonObject>(friends);
        }
    }
}
