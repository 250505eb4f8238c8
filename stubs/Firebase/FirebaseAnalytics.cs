// Stand-in for Firebase Analytics: prints and records the events it is asked to log.
using System.Collections.Generic;
using UnityEngine;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        /// <summary>
        /// Events logged so far, as "name" or "name parameterName=parameterValue", for the host to read.
        /// </summary>
        public static readonly List<string> loggedEvents = new List<string>();

        public static void LogEvent(string name)
        {
            Record(name);
        }

        public static void LogEvent(string name, string parameterName, string parameterValue)
        {
            Record(name + " " + parameterName + "=" + parameterValue);
        }

        static void Record(string text)
        {
            // Callers may log from a task continuation off the main thread.
            lock (loggedEvents)
            {
                loggedEvents.Add(text);
            }
            Debug.Log("[Firebase] event " + text);
        }
    }
}
