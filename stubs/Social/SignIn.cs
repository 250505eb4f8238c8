// Stand-in for the Facebook and Google sign-in SDKs: a login answers a fixed test user id, or fails when the host says so.
using System;
using UnityEngine;

namespace Social
{
    public enum SignInProvider
    {
        Facebook,
        Google
    }

    public static class SignIn
    {
        public const string testUserId = "100001";

        /// <summary>
        /// Set by the host to make the logins fail.
        /// </summary>
        public static bool fail;

        /// <summary>
        /// Calls back with the signed-in user's id, or null when the login failed.
        /// </summary>
        public static void Login(SignInProvider provider, Action<string> onDone)
        {
            Debug.Log("[Social] login " + provider + (fail ? " failed" : " as " + testUserId));
            onDone(fail ? null : testUserId);
        }
    }
}
