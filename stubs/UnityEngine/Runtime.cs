// Stand-in for Unity's runtime services: Time, Debug, Application, Screen, Input, Network and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1;

        public static float timeScale
        {
            get { return scale; }
            set { scale = value; }
        }

        public static float unscaledDeltaTime { get { return EngineHost.FrameTime; } }
        public static float deltaTime { get { return EngineHost.FrameTime * scale; } }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Unlike Unity, where this is wall-clock time that keeps moving within a frame, it
        /// advances only when the host begins a frame.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static int frameCount { get; private set; }

        internal static void BeginFrame()
        {
            frameCount++;
            time += deltaTime;
            unscaledTime += unscaledDeltaTime;
        }

        internal static void Reset()
        {
            scale = 1;
            time = 0;
            unscaledTime = 0;
            frameCount = 0;
        }
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    /// <summary>
    /// Prints to the console and raises Application.logMessageReceived, as the player does.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message, "");
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message, "");
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message, Environment.StackTrace);
        }

        public static void LogError(object message, Object context)
        {
            // The context is ignored here, whereas Unity ties the logged message to that object.
            LogError(message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
        }

        static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Report(text, stackTrace, type);
        }
    }

    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void ClearLogHandlers()
        {
            logMessageReceived = null;
        }

        [ThreadStatic]
        static bool reporting;

        /// <summary>
        /// A log written by a log handler is printed but not handed to the handlers again.
        /// </summary>
        internal static void Report(string condition, string stackTrace, LogType type)
        {
            if (reporting || logMessageReceived == null)
            {
                return;
            }
            reporting = true;
            try
            {
                logMessageReceived(condition, stackTrace, type);
            }
            finally
            {
                reporting = false;
            }
        }

        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static RuntimePlatform platform { get { return EngineHost.platform; } }
        public static NetworkReachability internetReachability { get { return EngineHost.reachability; } }

        public static string persistentDataPath
        {
            // This sits beside the game assembly and is the same for every user, unlike Unity's
            // per-user platform folder.
            get { return Path.Combine(AppContext.BaseDirectory, "PersistentData"); }
        }

        /// <summary>
        /// No browser or store here: the address is printed and recorded for the host.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
            EngineHost.openedUrls.Add(url);
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed, writable fields. Unity's width and height are read-only and report the
        /// actual screen.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
    }

    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Escape = 27,
        LeftShift = 304,
        LeftControl = 306,
        LeftAlt = 308
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return EngineHost.keysDown.Contains(key);
        }

        /// <summary>
        /// The host holds a key for one frame, so held and went down are the same here.
        /// </summary>
        public static bool GetKey(KeyCode key)
        {
            return EngineHost.keysDown.Contains(key);
        }
    }

    public struct NetworkPlayer
    {
        public string ipAddress
        {
            get
            {
                try
                {
                    IPAddress address = Dns.GetHostAddresses(Dns.GetHostName())
                        .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                    return address != null ? address.ToString() : "127.0.0.1";
                }
                catch (SocketException)
                {
                    return "127.0.0.1";
                }
            }
        }
    }

    public static class Network
    {
        /// <summary>
        /// This machine's address.
        /// </summary>
        public static NetworkPlayer player { get { return new NetworkPlayer(); } }
    }

    /// <summary>
    /// Kept in PlayerPrefs.json under Application.persistentDataPath; Save writes the file.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString();
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }
}
