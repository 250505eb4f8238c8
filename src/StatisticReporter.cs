/*
 * Gathers game statistics in a static queue and hands batches to the reporters built from
 * The.setup.statisticsKind. Init creates the reporters. Add only queues a stat, and Flush wraps
 * the queue in a GameUpdate with the client uid and passes it to each reporter. FirebaseReporter
 * holds up to 25 stats until SetUserId starts Firebase, then logs stats as they come. PhpReporter
 * sends each batch as an escaped URL query. Error filters log messages by levelOfStatistic, queues
 * each distinct one once, then flushes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
/// Init is called right after a reporter is built in CreateReporter. Shutdown is called only when
/// building or Init throws. SetUserId is passed on from StatisticCollector.SetUserId.
/// </summary>
public abstract class AbstractStatisticReporter
{
    public abstract void Write(GameUpdate gameUpdate);

    public abstract void Init();

    public abstract void Shutdown();

    public abstract void SetUserId(string userId);
}

/// <summary>
/// Built for any kind not matched in CreateReporter. Because it is still added to reporters, Error
/// sees a non-empty list and queues errors even though this reporter sends nothing.
/// </summary>
internal class EmptyStatisticCollector : AbstractStatisticReporter
{
    public EmptyStatisticCollector() { }

    public override void Write(GameUpdate gameUpdate) { }

    public override void Init() { }

    public override void Shutdown() { }

    public override void SetUserId(string userId) { }
}

public class FirebaseReporter : AbstractStatisticReporter
{
    private string userId;

    /// <summary>
    /// Switches Write from buffering to logging, and is set only in FlushQueuedLogs.
    /// </summary>
    private bool firebaseInitialized = false;
    private Firebase.DependencyStatus dependencyStatus = Firebase.DependencyStatus.UnavailableOther;

    private List<GameStat> events = new List<GameStat>();

    /// <summary>
    /// Before Firebase is started, stats past this count are dropped with an error log instead of
    /// buffered.
    /// </summary>
    private int maxCount = 25;

    public FirebaseReporter()
    {
    }

    public override void Write(GameUpdate gameUpdate)
    {
        // The buffer is also flushed from the dependency fix's thread, so it is used under a lock.
        lock (events)
        {
            foreach (GameStat stat in gameUpdate.stats)
            {
                // Once started, every stat except PurchaseEventStat goes straight to Firebase and
                // is not kept.
                if (firebaseInitialized)
                {
                    // In-App purchasing events are not tracked through Firebase
                    if (stat is PurchaseEventStat) {                    
                    }else {
                        LogEvent(stat);
                    }
                }
                else if (events.Count < maxCount)
                {
                    events.Add(stat);
                }
                else
                {
                    Debug.LogError("Firebase No UserId was provided during Analytics initialization, events dropped");
                }
            }
        }
    }

    public override void Init()
    {
    }

    public override void Shutdown()
    {
    }

    private void InitializeFirebase()
    {
        // If dependencies are missing, the continuation rechecks after FixDependenciesAsync. If
        // they are still unavailable, firebaseInitialized stays false and stats keep buffering up
        // to maxCount.
        dependencyStatus = Firebase.FirebaseApp.CheckDependencies();

        if (dependencyStatus != Firebase.DependencyStatus.Available)
        {
            Firebase.FirebaseApp.FixDependenciesAsync().ContinueWith(task =>
            {
                dependencyStatus = Firebase.FirebaseApp.CheckDependencies();

                if (dependencyStatus == Firebase.DependencyStatus.Available)
                {
                    FlushQueuedLogs();
                }
                else
                {
                    Debug.LogError(
                    "Could not resolve all Firebase dependencies: " + dependencyStatus);
                }
            }
            );
        }
        else
        {
            FlushQueuedLogs();
        }
    }

    public override void SetUserId(string userIdParam)
    {
        // A null or empty id leaves Firebase unstarted, so Write keeps buffering.
        if (!String.IsNullOrEmpty(userIdParam))
        {
            userId = userIdParam;

            InitializeFirebase();
        }
        else
        {
            Debug.LogError("UserId provided during Analytics initialization is invalid");
        }
    }

    private void FlushQueuedLogs()
    {
        lock (events)
        {
            // The flag is set before Write so that Write logs the buffered stats instead of adding
            // them back to the same list it is iterating. Adding to that list during the foreach
            // would throw. The nested lock in Write is taken by the same thread, so it does not
            // block.
            firebaseInitialized = true;
            // the events are queued until the user id is provided
            Write(new GameUpdate(events, userId));
            // Every buffered stat has now been logged or skipped as a purchase, so the buffer is
            // emptied.
            events.Clear();
        }
    }
    
    /// <summary>
    /// The event name is eventType when given, otherwise the "_t" value of the stat's JSON. The
    /// whole JSON is sent as one "data" string parameter.
    /// </summary>
    private void LogEvent(GameStat stat, string eventType = null) {
        var json = stat.SerializeJson();
        Firebase.Analytics.FirebaseAnalytics.LogEvent(eventType ?? json.GetString("_t"), "data", json.ToString());
    }
}

public class PhpReporter : AbstractStatisticReporter
{
    public PhpReporter()
    {
    }
    
    public override void Write(GameUpdate gameUpdate)
    {
        // The whole batch goes into the query parameter s, next to the client id, partner, bundle
        // ID and version, each URL-escaped.
        string json = gameUpdate.Serialize();
        
        string request = string.Format("{0}/log.php?s={1}&clientid={2}&partner={3}&game={4}&version={5}",
                                       The.config.logsUrl,
                                       WWW.EscapeURL(json),
                                       WWW.EscapeURL(Auth.GetClientUid()),
                                       WWW.EscapeURL(The.partnerSetup.partner.ToString()),
                                       WWW.EscapeURL(The.config.bundleID),
                                       WWW.EscapeURL(The.config.Version));
        
        Integration.StartCoroutine(SendRequest(request));
    }

    /// <summary>
    /// Yields on the WWW so the request runs until it finishes; nothing is done with its result
    /// here.
    /// </summary>
    static IEnumerator SendRequest(string request) {
        WWW www = new WWW(request);
        yield return www;
    }

    public override void Init() { }

    public override void Shutdown() { }

    public override void SetUserId(string userId) { }
}

public class StatisticCollector{
    
    /// <summary>
    /// With 0, Apply flushes whenever at least one request is queued. The same value is used as the
    /// list's initial capacity.
    /// </summary>
    static int maxCount = 0;
    static List<GameStat> requests = new List<GameStat>(maxCount);
    /// <summary>
    /// Keys are the log type joined to the message text, so the same text at a different LogType
    /// counts as a new error. The set only grows during the session.
    /// </summary>
    static HashSet<string> reportedErrors = new HashSet<string>();
    static List<AbstractStatisticReporter> reporters = new List<AbstractStatisticReporter>();
    public static Array enumValueList = Enum.GetValues(typeof(AnalyticsKind));

    static bool initialized = false;

    public StatisticCollector() { }
    
    public static void Init() {
        if (initialized)
        {
            return;
        }

        string ip = UnityEngine.Network.player.ipAddress;
        // Matching IPs turn statistics off for the session and leave initialized false, so Init
        // runs this check again on each later call.
        if (ip.StartsWith(The.setup.ignoreIp))
        {
            The.setup.statisticEnabled = false;
            return;
        }

        // A kind whose reporter failed to build returns null and is skipped.
        foreach(StatisticsKind kind in The.setup.statisticsKind)
        {
            AbstractStatisticReporter reporter = CreateReporter(kind);
            if (reporter != null)
            {
                reporters.Add(reporter);
            }
        }

        // Set even when no reporter was built, so later calls do not retry.
        initialized = true;
    }

    /// <summary>
    /// If the constructor or Init throws, the error is logged, Shutdown runs on a reporter that was
    /// already built, and null is returned.
    /// </summary>
    private static AbstractStatisticReporter CreateReporter(StatisticsKind kind)
    {
        AbstractStatisticReporter reporter = null;
        try
        {
            switch (kind)
            {              
                case StatisticsKind.Splunk:
                    reporter = new SplunkUdpReporter();
                    reporter.Init();
                    Debug.Log("Statistic enabled");
                    break;

                case StatisticsKind.Kakao:
                    reporter = new KakaoStatisticReporter();
                    reporter.Init();
                    break;
                   
                case StatisticsKind.PHP:
                    reporter = new PhpReporter(); 
                    reporter.Init();
                    break;

                // the actual firebase event queuing will stay until the user id is passed
                // until the user id is initialized all hits will be queued
                case StatisticsKind.Firebase:
                    reporter = new FirebaseReporter();
                    reporter.Init();
                    break;
                
                default:
                    reporter = new EmptyStatisticCollector();
                    Debug.Log("Statistic disabled for flash");
                    break;
            }
        }
        catch (Exception ex)
        {
            Debug.Log("Failed to init stat client:" + ex);
            if (reporter != null)
            {
                reporter.Shutdown();
                reporter = null;
            }
        }
        return reporter;
    }

    /// <summary>
    /// With maxCount 0, one queued request gives 1 &gt; 0, so Flush runs. An empty queue does
    /// nothing.
    /// </summary>
    public static void Apply() {
        if (requests.Count > maxCount) {
            Flush ();
        }
    }
    
    public static void Flush() {
        // While the device is offline requests are kept, so they go out on a later flush; with
        // statistics disabled they are dropped.
        if (The.setup.statisticEnabled && Application.internetReachability != NetworkReachability.NotReachable) {
            if (requests.Count == 0) {
                return;
            }
            // The batch leaves the queue before the reporters get it, so an error a reporter logs
            // is queued and sent on its own, not with this batch again.
            GameUpdate gameUpdate = new GameUpdate(new List<GameStat>(requests), Auth.GetClientUid());
            requests.Clear ();
            foreach (var reporter in reporters)
            {
                reporter.Write(gameUpdate);
            }
        } else if (!The.setup.statisticEnabled) {
            requests.Clear();
        }
    }

    /// <summary>
    /// Reporters exist only after Init, so a call made earlier reaches none of them. Of the
    /// reporters here, only FirebaseReporter acts on the id.
    /// </summary>
    public static void SetUserId(string userId) {
        foreach (var reporter in reporters)
        {
            reporter.SetUserId(userId);
        }
    }

    /// <summary>
    /// Only queues the stat; nothing is sent until Flush or Apply runs.
    /// </summary>
    public static void Add(GameStat stat) {
        requests.Add (stat);
    }
    
    /// <summary>
    /// levelOfStatistic works as a threshold. At level 1, Log and Warning are dropped and Error and
    /// Exception pass. At level 0, only Exception passes. Below 0, all four are dropped. Other log
    /// types, such as Assert, are never filtered here.
    /// </summary>
    public static void Error(LogType type, string logString, string stackTrace, bool flush) {
        // sending errors only if player is NOT in editor, but on device
        if (Application.isEditor)
        {
            return;
        }
        
        if (The.setup.levelOfStatistic < 3 && type == LogType.Log) {
            return;
        }
        if (The.setup.levelOfStatistic < 2 && type == LogType.Warning) {
            return;
        }
        if (The.setup.levelOfStatistic < 1 && type == LogType.Error) {
            return;
        }
        if (The.setup.levelOfStatistic < 0 && type == LogType.Exception) {
            return;
        }
        
        if (The.setup.statisticEnabled) {
            // Builds the reporters on first use, so errors logged before an explicit Init still
            // get reported.
            if (!initialized) {
                Init ();
            }
            // With no reporters the error is not stored in reportedErrors, so the same error can
            // still be sent later.
            if (reporters.Count > 0)
            {
                if (reportedErrors.Contains(type + logString))
                {
                    return;
                }
                reportedErrors.Add(type + logString);
                requests.Add(new ErrorEvent(type.ToString(), logString, stackTrace));
                // Either way the error is sent as soon as possible, because Apply also flushes
                // once anything is queued.
                if (flush)
                {
                    Flush();
                }
                else
                {
                    Apply();
                }
            }
        }
    }

    // --------------------- GOOGLE ANALYTICS---------------------

    public static void SendEventHit(string eventCategory, string eventAction, string eventLabel = null, int eventValue = -1)
    {
        // Sends only on Android and iPhone players, and only when logAnalytics is on and gua
        // exists. The default eventValue of -1 is passed through unchanged.
        if ((Application.platform == RuntimePlatform.Android)  || (Application.platform == RuntimePlatform.IPhonePlayer )) { // mobile only
            if (The.setup.logAnalytics && Strobotnik.GUA.Analytics.gua != null)
            {   
                
                Debug.Log("Send event hit: " + eventCategory + " " + eventAction + " " + eventLabel + " " + eventValue);

                Strobotnik.GUA.Analytics.gua.sendEventHit(eventCategory, eventAction, eventLabel, eventValue);
            }
        }
    }

    /// <summary>
    /// Sends a free-text message as a LevelStat with zeroed game fields. In raw, {0} in the message
    /// is replaced by the bundle ID, or by "Unknown" without a config: "Crash in {0}" becomes
    /// "Crash in " followed by the bundle ID. A placeholder such as {1} makes string.Format throw a
    /// FormatException.
    /// </summary>
    public static void SupportEvent(string message, bool flush = true)
    {
        LevelStat stat = new LevelStat
        {
            score = 0,
            stars = 0,
            comment = message,
            win = false,
            wasCompleted = false,
            usedBoosters = 0,
            raw = string.Format(message, The.config != null ? The.config.bundleID : "Unknown"),
        };
        
        StatisticCollector.Add(stat);
        if (flush)
        {
            StatisticCollector.Flush();
        }
    }

    /// <summary>
    /// Reads comma-separated integers, skipping entries that are not numbers or not defined in
    /// AnalyticsKind, as well as repeats. Surrounding spaces are accepted by int.TryParse, so "1,
    /// 1" adds kind 1 once if it is defined.
    /// </summary>
    public static List<AnalyticsKind> ParseAnalyticsSettingsString(string analyticsString)
    {
        List<AnalyticsKind> kindsList = new List<AnalyticsKind>();

        string[] kinds = analyticsString.Split(',');
        foreach (var kindStr in kinds)
        {
            try
            {
                int kind;
                if (int.TryParse(kindStr, out kind) && Enum.IsDefined(typeof(AnalyticsKind), kind))
                {
                    AnalyticsKind akind = (AnalyticsKind) kind;
                    if (!kindsList.Contains(akind))
                    {
                        kindsList.Add(akind);
                    }
                }
            }catch (Exception) { }
        }

        // An input with no valid kind yields a list holding only None, never an empty list.
        if (kindsList.Count == 0) {
            kindsList.Add(AnalyticsKind.None);
        }

        return kindsList;
    }
}
