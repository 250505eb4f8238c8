// Stand-in for the social SDK's app requests (gifts sent, gifts asked for, invites): prints and records each one, answers sent.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Social
{
    public static class AppRequests
    {
        /// <summary>
        /// Requests sent so far, as "TYPE to [ids]" plus the message, for the host to read.
        /// </summary>
        public static readonly List<string> sent = new List<string>();

        /// <summary>
        /// Sends a request of this type to the friends with these ids (none: the player picks them
        /// in the SDK's dialog, as for an invite), then calls onDone.
        /// </summary>
        public static void Send(string type, IEnumerable<string> to, string message, Action onDone)
        {
            string request = type + " to [" + string.Join(",", to) + "]" + (string.IsNullOrEmpty(message) ? "" : " \"" + message + "\"");
            sent.Add(request);
            Debug.Log("[Social] app request " + request);
            onDone?.Invoke();
        }
    }
}
