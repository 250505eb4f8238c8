/*
 * Exercises the statistics pipeline end to end: each test starts the game, points its log address
 * and UDP port at a local server process, triggers stats through popups, reports or logs, and then
 * reads what arrived. The server's printed lines show what arrived over the network, and the
 * recorded lists of the Kakao, Firebase and GUA analytics classes show what reached each reporter.
 * The constructor resets the collector's static state by reflection before starting the game, so
 * each test begins with an uninitialized collector. Most assertions match JSON fragments rather
 * than whole messages.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Firebase.Analytics;
using Kakao;
using Strobotnik.GUA;
using UnityEngine;
using Xunit;

/// <summary>
/// Statistics through the reporters settings.json names, against stubs/Server, and
/// event hits. Kakao's stand-in records each stat as it is sent.
/// </summary>
public class StatisticsTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own server process, port
    /// and printed output, and Dispose kills that process.
    /// </summary>
    readonly TestServer server = new TestServer();

    public StatisticsTests()
    {
        // Runs before Game.Start so that collector state left by an earlier test in the same
        // process is gone before the game starts.
        ForgetCollector();
        Game.Start();
        // Comes after Game.Start, as Use requires the Loader to have started. It sends both the
        // HTTP log URL and the UDP port to this test's server.
        server.Use();
        // The recorded lists are static and shared across tests, so they are cleared here. This
        // also discards anything logged during Game.Start, so the counts in each test see only
        // what that test triggers.
        KakaoAnalytics.loggedEvents.Clear();
        FirebaseAnalytics.loggedEvents.Clear();
        GoogleUniversalAnalytics.sentHits.Clear();
    }

    public void Dispose()
    {
        server.Dispose();
    }

    /// <summary>
    /// StatisticCollector keeps its reporters, queue and reported errors for the process; this
    /// forgets them, so the next Init starts it afresh.
    /// </summary>
    static void ForgetCollector()
    {
        // Each field holds a collection with a parameterless Clear, which is found by reflection
        // on the runtime type. If a field name no longer exists, Field returns null and this line
        // throws, failing every test at construction.
        foreach (string name in new[] { "requests", "reporters", "reportedErrors" })
        {
            object value = Field(name).GetValue(null);
            value.GetType().GetMethod("Clear").Invoke(value, null);
        }
        // Clearing the collections is not enough on its own, because initialized must also go back
        // to false for Init to repeat its setup.
        Field("initialized").SetValue(null, false);
    }

    static FieldInfo Field(string name)
    {
        // Only non-public static fields are searched, so a public or instance field with the same
        // name yields null.
        return typeof(StatisticCollector).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
    }

    /// <summary>
    /// The first line stubs/Server printed that starts with prefix and holds part, waiting for it.
    /// </summary>
    string Received(string prefix, string part)
    {
        // The server prints from another process, so this polls for up to 5000 ms. On timeout
        // SpinUntil just returns false, and First on the next line throws, which is what fails the
        // test.
        SpinWait.SpinUntil(() => server.Printed(prefix).Any(l => l.Contains(part)), 5000);
        return server.Printed(prefix).First(l => l.Contains(part));
    }

    static int Sent(string part)
    {
        // Counts instead of checking presence, so an expected 1 also catches a stat sent twice.
        return KakaoAnalytics.loggedEvents.Count(e => e.Contains(part));
    }

    [Fact]
    public void PopupAndClickStatsReachEveryReporterOnTheNextFrame()
    {
        // The last test shows that Firebase holds stats back until a user id exists, so the
        // Firebase assertion at the end depends on this line.
        StatisticCollector.SetUserId("user1");
        SmallItemPopup.ShowPopup(Icons.Gold, "You got 100 gold!", () => { });
        EngineHost.Run(0.5f);
        EngineHost.Tap(EngineHost.Find("UI Root/SmallItemPopup(Clone)/Buttons/Cancel"));
        EngineHost.Step();

        string uid = Auth.GetClientUid();
        // Waits for the HTTP log line carrying ClosePopup, then checks that the query fields and
        // the Cancel click both come in that same request.
        string log = Received("log.php client=" + uid, "ClosePopup");
        Assert.StartsWith("log.php client=" + uid + " partner=PlaystoreAndroid game=com.example.cards version=1.0 stats={\"clientUid\":\"" + uid + "\",\"stats\":[", log);
        Assert.Contains("{\"_t\":\"ButtonClick\",\"name\":\"Cancel\",\"path\":\"UI Root/SmallItemPopup(Clone)/Buttons/Cancel\",\"canClick\":true", log);
        Assert.Contains("{\"_t\":\"ClosePopup\",\"popupName\":\"SmallItemPopup\",\"reason\":\"X\"", log);
        Received("log.php client=" + uid, "{\"_t\":\"OpenPopup\",\"popupName\":\"SmallItemPopup\"");
        // A udp line is the server's print of a datagram sent to the port that Use set as
        // splunkPort.
        Received("udp {\"clientUid\":\"" + uid, "\"_t\":\"ClosePopup\"");
        // Exactly one OpenPopup reaches Kakao, so the open is reported once and not once per frame
        // of the half second.
        Assert.Equal(1, Sent("OpenPopup {\"_t\":\"OpenPopup\",\"popupName\":\"SmallItemPopup\""));
        Assert.Contains(FirebaseAnalytics.loggedEvents, e => e.StartsWith("ButtonClick data={\"_t\":\"ButtonClick\""));
    }

    [Fact]
    public void PopupAndClickStatsNeedTheirAnalyticsKinds()
    {
        // The parsed result, asserted below, is a single ButtonClick, so three of the four entries
        // add nothing and the unreadable x does not throw.
        The.setup.analyticsKinds = StatisticCollector.ParseAnalyticsSettingsString("2,2,x,7");
        SmallItemPopup.ShowPopup(Icons.Gold, "You got 100 gold!", () => { });
        EngineHost.Run(0.5f);
        EngineHost.Tap(EngineHost.Find("UI Root/SmallItemPopup(Clone)/Buttons/Cancel"));
        EngineHost.Step();

        Assert.Equal(new[] { AnalyticsKind.ButtonClick }, The.setup.analyticsKinds);
        Assert.Equal(1, Sent("ButtonClick {"));
        Assert.Equal(0, Sent("Popup {"));
        // An empty setting yields one None entry, not an empty array.
        Assert.Equal(new[] { AnalyticsKind.None }, StatisticCollector.ParseAnalyticsSettingsString(""));
    }

    [Fact]
    public void ReportsAndSupportEventsAreSentAtOnce()
    {
        // AcceptGiftStat is looked up by name and invoked by reflection, so the argument order
        // must match its parameters. All the values except the 0 show up, in order, in the JSON
        // asserted below.
        typeof(Loader).Assembly.GetType("AcceptGiftStat").GetMethod("ReportAcceptGift")
            .Invoke(null, new object[] { "friend1", "thanks", "LIFE", 1, 5, 10, 0, 10 });
        VideoAdRewardStat.Report(VideoAdsPlace.WinLevelAuto, RewardType.GOLD, 50, "Gold");
        InstallRefererEvent.InstallRefererEventStat(new InstallRefererEvent { utm_source = "mail" });
        // The {0} placeholder comes back filled with the same game value that the log line carries
        // after game=.
        StatisticCollector.SupportEvent("Help with {0}");

        Assert.Equal(1, Sent("\"senderId\":\"friend1\",\"message\":\"thanks\",\"itemId\":\"LIFE\",\"deltaAmount\":1,\"finalAmount\":5,\"startRubies\":10,\"finalRubies\":10"));
        Assert.Equal(1, Sent("\"place\":\"WinLevelAuto\",\"rewardType\":\"GOLD\",\"rewardAmount\":50"));
        Assert.Equal(1, Sent("\"utm_source\":\"mail\""));
        Assert.Equal(1, Sent("\"raw\":\"Help with com.example.cards\""));
        // No frame is stepped, yet the gift report has already reached both Kakao and the HTTP
        // log.
        Received("log.php client=" + Auth.GetClientUid(), "\"senderId\":\"friend1\"");
    }

    [Fact]
    public void EventHitsReachGuaOnAndroidAndIosOnly()
    {
        // This first hit is sent on the platform the test starts with and appears in the result.
        // Label and value are appended only when given, and the editor hit never shows up.
        StatisticCollector.SendEventHit("SpecialSale", "Bought", "offer", 3);
        EngineHost.platform = RuntimePlatform.IPhonePlayer;
        StatisticCollector.SendEventHit("SpecialSale", "Shown");
        EngineHost.platform = RuntimePlatform.WindowsEditor;
        StatisticCollector.SendEventHit("SpecialSale", "Editor");

        Assert.Equal(new[] { "SpecialSale/Bought/offer 3", "SpecialSale/Shown" }, GoogleUniversalAnalytics.sentHits);
    }

    [Fact]
    public void AnAddressStartingWithIgnoreIpTurnsStatisticsOff()
    {
        // The collector is reset again so that the Init below is a first Init under the new
        // ignoreIp.
        ForgetCollector();
        // The prefix is this machine's own first octet plus a dot, so the local address always
        // starts with it.
        The.setup.ignoreIp = Network.player.ipAddress.Split('.')[0] + ".";
        StatisticCollector.Init();
        StatisticCollector.SupportEvent("ignored");
        Debug.LogError("ignored error");

        Assert.False(The.setup.statisticEnabled);
        Assert.Empty(KakaoAnalytics.loggedEvents);
    }

    [Fact]
    public void LogsAreReportedByLevelOfStatisticEachMessageOnce()
    {
        // At the default level, plain logs and warnings are not reported, a repeated error text is
        // reported once, and an exception's message is prefixed with its type name.
        Debug.Log("a plain log");
        Debug.LogWarning("a warning");
        Debug.LogError("an error");
        Debug.LogError("an error");
        Debug.LogException(new InvalidOperationException("boom"));
        Assert.Equal(0, Sent("a plain log"));
        Assert.Equal(0, Sent("a warning"));
        Assert.Equal(1, Sent("\"type\":\"Error\",\"message\":\"an error\""));
        Assert.Equal(1, Sent("\"type\":\"Exception\",\"message\":\"InvalidOperationException: boom\""));

        // Level 2 adds warnings and level 0 stops even errors. The earlier warning was not
        // counted, so the single Warning counted below comes from this call.
        The.setup.levelOfStatistic = 2;
        Debug.LogWarning("a warning");
        The.setup.levelOfStatistic = 0;
        Debug.LogError("another error");
        Assert.Equal(1, Sent("\"type\":\"Warning\",\"message\":\"a warning\""));
        Assert.Equal(0, Sent("another error"));
    }

    [Fact]
    public void TheQueueIsKeptWhileOfflineAndDroppedWhileDisabled()
    {
        // While unreachable, the stat stays queued through a frame and goes out on the first frame
        // after the network returns.
        EngineHost.reachability = NetworkReachability.NotReachable;
        StatisticCollector.Add(new GameStat("Queued"));
        EngineHost.Step();
        Assert.Equal(0, Sent("Queued"));
        EngineHost.reachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        EngineHost.Step();
        Assert.Equal(1, Sent("\"evnt\":\"Queued\""));

        // A stat added while statistics are disabled is dropped rather than held, so re-enabling
        // and stepping sends nothing.
        The.setup.statisticEnabled = false;
        StatisticCollector.Add(new GameStat("Dropped"));
        EngineHost.Step();
        The.setup.statisticEnabled = true;
        EngineHost.Step();
        Assert.Equal(0, Sent("Dropped"));
    }

    [Fact]
    public void FirebaseBuffersTwentyFiveStatsUntilAUserIdThenLogsThem()
    {
        using (var log = new LogCapture())
        {
            // With no user id, S0 to S24 fill Firebase's buffer of 25 and S25 overflows it, which
            // causes the error below. Every stat still reaches Kakao once.
            for (int i = 0; i < 26; i++)
            {
                StatisticCollector.Add(new GameStat("S" + i));
                EngineHost.Step();
            }
            Assert.Contains("Firebase No UserId was provided during Analytics initialization, events dropped", log.errors);
        }
        Assert.Empty(FirebaseAnalytics.loggedEvents);
        // The error went out on its own, and the dropped stat once.
        Assert.Equal(1, Sent("\"evnt\":\"S25\""));
        Assert.Equal(1, Sent("events dropped"));

        // Added before the user id is set; the final sequence leaves no place for it in Firebase's
        // log, though Kakao gets it once.
        StatisticCollector.Add(new PurchaseEventStat());
        StatisticCollector.SetUserId("user1");
        StatisticCollector.Add(new GameStat("After"));
        EngineHost.Step();

        // SetUserId passes the id to Kakao as well.
        Assert.Equal("user1", KakaoAnalytics.userId);
        Assert.Equal(1, Sent("PurchaseEventStat"));
        // Splitting 'GameStat data={"_t":"GameStat","evnt":"S0"...' on quotes puts S0 at index 7,
        // so this reads each event's name: the buffered S0 to S24 followed by After.
        Assert.Equal(Enumerable.Range(0, 25).Select(i => "S" + i).Append("After"),
            FirebaseAnalytics.loggedEvents.Select(e => e.Split('"')[7]));
    }
}
