/*
 * Drives the house-ad interstitial end to end. Each test starts a fresh game, points it at a local
 * TestServer, triggers the offer check and advances engine time so its requests and the banner can
 * finish. The timing prefs set by LaterRun decide whether a check only reports an install or also
 * shows a banner. Requests are observed through the server's printed log. Prefs carry state from
 * one call to the next inside a test, so the order of LaterRun, Open and Close matters.
 */
using System;
using Social;
using UnityEngine;
using Xunit;

/// <summary>
/// The house-ad interstitial opened through ZenmerexHelper.CheckZenmerexOffers against stubs/Server.
/// </summary>
public class HouseAdsTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own server, and Dispose
    /// shuts it down.
    /// </summary>
    readonly TestServer server = new TestServer();

    public HouseAdsTests()
    {
        Game.Start();
        server.Use();
    }

    public void Dispose()
    {
        server.Dispose();
    }

    static VgInterstitialNGUI Ad
    {
        // The null-conditional lets tests assert that no ad is open: a missing clone gives null
        // instead of throwing.
        get { return EngineHost.Find("VgInterstitialNGUI(Clone)")?.GetComponent<VgInterstitialNGUI>(); }
    }

    static void Open(float seconds = 0.3f)
    {
        ZenmerexHelper.CheckZenmerexOffers();
        // The default 0.3 s is enough for a due banner to appear; the flag-off test passes 4 s so
        // that a late request would still be seen.
        EngineHost.Run(seconds);
    }

    static void Close()
    {
        EngineHost.Tap(EngineHost.Find("VgInterstitialNGUI(Clone)/Canvas/Close"));
        EngineHost.Run(0.3f);
    }

    /// <summary>
    /// Marks the run as a later one and sets the show timeout to now plus timeoutFromNow seconds.
    /// The default -1 puts it one second in the past so a banner may show at once; 100 keeps it in
    /// the future.
    /// </summary>
    static void LaterRun(int timeoutFromNow = -1)
    {
        Prefs.SetInt(PrefsKind.vginstsecondtime, 1);
        Prefs.SetInt(PrefsKind.vginstshowtimeout, (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + timeoutFromNow);
    }

    [Fact]
    public void FirstRunChecksInstallThenBannerShowsAndTapOpensStore()
    {
        // With no ad id, the install check identifies the device by DeviceUniqueIdentifier, as the
        // assertion below expects.
        FCMBridge.googleAdId = null;
        ZenmerexHelper.CheckZenmerexOffers();
        // The second call must not add a check: the single request still reports installchecks=1.
        ZenmerexHelper.CheckZenmerexOffers();
        EngineHost.Run(2.5f);
        // Nothing arrives by 2.5 s but the check arrives by 3.5 s, so the install check goes out
        // after a delay.
        Assert.Empty(server.Printed("installcheck"));
        EngineHost.Run(1);
        Assert.StartsWith("installcheck bid=com.example.cards device=" + DeviceUniqueIdentifier.Get() + " installchecks=1", server.WaitFor("installcheck"));
        Assert.Null(Ad);

        Open();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Install this game and get 5 [ruby]!", Ad.bonusTextLabel.text);
        Assert.Equal((1024, 600), (Ad.uiTexture.width, Ad.uiTexture.height));
        Assert.NotNull(Ad.uiTexture.material.mainTexture);
        Assert.Contains("impressions=1", server.WaitFor("impression adid=ad1"));
        Assert.Equal("ad1", Prefs.GetString(PrefsKind.HouseAdsHistory));
        // Showing a banner pushes the next show about 600 seconds ahead; the range from 598 allows
        // for seconds already elapsed.
        Assert.InRange(Prefs.GetInt(PrefsKind.vginstshowtimeout) - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), 598, 600);

        EngineHost.Tap(EngineHost.Find("VgInterstitialNGUI(Clone)/Canvas/Banner"));
        EngineHost.Run(0.3f);
        Assert.Contains("clicks=1", server.WaitFor("click adid=ad1"));
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.solitaire" }, EngineHost.openedUrls);
        Assert.Null(Ad);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void BeforeTimeoutOnlyChecksInstall()
    {
        LaterRun(100);
        Open();
        server.WaitFor("installcheck");
        Assert.Empty(server.Printed("banner"));
        Assert.Null(Ad);
    }

    [Fact]
    public void FlagOffClosesAtStartWithoutRequests()
    {
        The.config.flags.Remove(Flag.SHOW_HOUSEADS);
        LaterRun();
        Open(4);
        Assert.Null(Ad);
        Assert.Empty(server.Printed("installcheck"));
        Assert.Empty(server.Printed("banner"));
    }

    [Fact]
    public void InstalledAppGivesItsBonusOnceAndNextBannerShows()
    {
        // With an ad id and a login, the device is known as ad-id, which the advertised game's own
        // check-in below matches.
        FCMBridge.googleAdId = "ad-id";
        Auth.Login(SignInProvider.Facebook, null);
        LaterRun();
        Open();
        Close();
        // The advertised game, installed on this device, checks in.
        new WWW("http://localhost:" + server.port + "/loadbanner.php?installcheck=1&bid=com.example.solitaire&deviceid=ad-id");
        EngineHost.Step();
        int rubies = The.wealth.Get(WealthType.RUBIES);
        LoginData login = Auth.loginData;
        // While logged out, the earned bonus is held back and rubies stay unchanged until the
        // login data is restored.
        Auth.loginData = null;
        LaterRun();
        Open();
        Assert.Equal(rubies, The.wealth.Get(WealthType.RUBIES));
        Close();
        Auth.loginData = login;
        // Two runs show that the bonus is given once: rubies stay at +5 and the history stays
        // ad1,ad2 with no repeat entry.
        for (int run = 0; run < 2; run++)
        {
            LaterRun();
            Open();
            Assert.Equal(rubies + 5, The.wealth.Get(WealthType.RUBIES));
            Assert.Equal("", Ad.bonusTextLabel.text);
            Assert.Equal("ad1,ad2", Prefs.GetString(PrefsKind.HouseAdsHistory));
            Close();
        }
        // impressions=3 counts the three showings of ad2: the logged-out run plus both loop runs.
        server.WaitFor("impression adid=ad2 bid=com.example.cards device=ad-id impressions=3");
    }
}
