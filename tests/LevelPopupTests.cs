/*
 * Exercises the map-side level popups: the level selector, the bonus-level start, unavailable and
 * restart popups, and the win popups chosen by level type and index. Each test starts a fresh
 * game, logged out and with no running level. It builds its level through Level and seeds progress
 * through the PlayerPrefs keys that the popups read. Taps and key presses go through Ui and
 * EngineHost. The active scene's name shows whether Play actually started the level.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The level popup, the bonus-level popups and the win popups, on a level made here and
/// scores and stars stored in PlayerPrefs.
/// </summary>
public class LevelPopupTests
{
    public LevelPopupTests()
    {
        Game.Start();
        // Tests begin logged out; the selector test logs in by tapping its login button.
        Auth.loginData = null;
        // On the map, as after ScenesLogic.LoadWorldMap: no level running.
        The.gameLogicAbstract = null;
    }

    static LevelConfig Level(LevelType type = LevelType.Normal, int indexTotal = 23)
    {
        // The star thresholds 100/200/300 set the star sprites: 250 lights two stars, 320 lights
        // all three, 120 lights one and 25 lights none.
        var level = new LevelConfig { starScores = new[] { 100, 200, 300 }, targetText = "100 points", fullTargetText = "Score 100 points" };
        level.levelParameters.campaign = Campaign.SecondCampaign;
        level.levelParameters.index = 2;
        // The titles show indexTotal, here 23; the win test passes 100 to get the last-level
        // popup.
        level.levelParameters.indexTotal = indexTotal;
        level.levelParameters.levelType = type;
        // A single 5-ruby reward, shown as the "5" label and the "5 rubies" text; tests clear it
        // to check that reward parts are hidden.
        level.levelParameters.rewards.Add(new Reward(RewardType.RUBIES, 5));
        return level;
    }

    static string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    [Fact]
    public void DifficultySelectorShowsTheLevelAndPlayStartsItOnlyWithALife()
    {
        // The best score is read from the progress.score.<campaign>.<index> key, here level 2 of
        // SecondCampaign.
        PlayerPrefs.SetInt("progress.score.SecondCampaign.2", 250);
        LevelConfig level = Level();
        bool closed = false;
        DifficultySelectorPopup.ShowPopup(level, () => closed = true);
        EngineHost.Run(0.3f);
        // Dump renders the whole hierarchy as text; the checks match prefixes, so they hold
        // whatever follows each label or sprite.
        string dump = EngineHost.Dump();
        foreach (string shown in new[] { "Title [UILabel \"Level 23\"", "Number [UILabel \"23\"", "Mission [UILabel \"Score 100 points\"",
            "Best [UILabel \"Best: 250\"", "Star2 [UISprite sprite=star ", "Star3 [UISprite sprite=star__disabled", "Label [UILabel \"5\"" })
        {
            Assert.Contains(shown, dump);
        }
        // Friends' scores appear only once logged in.
        Assert.Null(Ui.Find("DifficultySelectorPopup(Clone)/Side/FriendsScores"));

        Ui.Tap("DifficultySelectorPopup(Clone)/Side/Login/Facebook");
        Assert.Null(Ui.Find("DifficultySelectorPopup(Clone)/Side/Login"));
        // The player's own best score, 250, comes first, followed by the friends' entries.
        Assert.Equal("250\nAnna Berg\nTom Hale\nMia Stone", Ui.Text("DifficultySelectorPopup(Clone)/Side/FriendsScores/Label"));

        // With no lives, Play stays in the Loader scene and opens the shop on top of the selector,
        // which stays open.
        The.wealth.Set(WealthType.LIVES, 0);
        Ui.Tap("DifficultySelectorPopup(Clone)/Play");
        Assert.Equal("Loader", Scene);
        Assert.NotNull(Ui.Find("ShopPopup(Clone)"));
        Assert.NotNull(Ui.Find("DifficultySelectorPopup(Clone)"));

        The.wealth.Set(WealthType.LIVES, 1);
        // Return acts as Play; with one life, the Game scene loads with this very level object.
        EngineHost.PressKey(KeyCode.Return);
        Assert.Equal("Game", Scene);
        Assert.Same(level, The.levelAbstract);
        Ui.Tap("DifficultySelectorPopup(Clone)/Close");
        // Closing after the level has started does not run the close action.
        Assert.False(closed);
    }

    [Fact]
    public void WithoutLivesOnlyRunningUnlimitedLivesAreOk()
    {
        // With zero lives, only unlimited lives whose end time lies ahead count; an end time one
        // second in the past counts as none.
        The.wealth.Set(WealthType.LIVES, 0);
        Assert.False(Wealth.IsLivesOk());
        The.wealth.AddLocally(WealthType.UNLIMITED_LIVES, 60, TransactionType.PurchaseLives, DateTime.UtcNow);
        Assert.True(Wealth.IsLivesOk());
        The.wealth.Set(WealthType.UNLIMITED_LIVES, (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1);
        Assert.False(Wealth.IsLivesOk());
    }

    [Fact]
    public void BonusStartShowsStarsOwnedAgainstNeededAndPlayStartsTheBonusLevel()
    {
        // Stars owned are the sum of the per-level progress keys plus the added stars: 3 + 2 + 1 =
        // 6, against the level's 30.
        PlayerPrefs.SetInt("progress.levelStars.FirstCampaign.0", 3);
        PlayerPrefs.SetInt("progress.levelStars.ThirdCampaign.4", 2);
        The.progress.AddStars(1);
        LevelConfig level = Level(LevelType.BonusLevel);
        level.levelParameters.requirementsAutomatic.stars = 30;
        PopupBonusStart.ShowPopup(null, level);
        EngineHost.Run(0.3f);
        Assert.Equal("Bonus level", Ui.Text("PopupBonusStart(Clone)/Title"));
        Assert.Equal("6 / 30", Ui.Text("PopupBonusStart(Clone)/Stars"));
        Assert.Equal("5 rubies", Ui.Text("PopupBonusStart(Clone)/Full"));
        // The reward sprite follows the reward type, here rubies.
        Assert.Equal("icon-ruby", Ui.Find("PopupBonusStart(Clone)/Reward").GetComponent<UISprite>().spriteName);

        Ui.Tap("PopupBonusStart(Clone)/Play");
        Assert.Equal("Game", Scene);
        Assert.Same(level, The.levelAbstract);
    }

    [Fact]
    public void BonusUnavailableHidesStarsAndRewardWhenTheLevelAsksAndGivesNone()
    {
        // With no rewards and no star requirement, the unavailable popup leaves out Stars and
        // Reward but keeps Close.
        LevelConfig level = Level(LevelType.BonusLevel);
        level.levelParameters.rewards.Clear();
        PopupBonusUnavailable.ShowPopup(null, level);
        bool restartClosed = false;
        // The restart popup runs its close action when its Close is tapped.
        PopupBonusRestart.ShowPopup(() => restartClosed = true);
        EngineHost.Run(0.3f);
        Assert.Null(Ui.Find("PopupBonusUnavailable(Clone)/Stars"));
        Assert.Null(Ui.Find("PopupBonusUnavailable(Clone)/Reward"));
        Assert.NotNull(Ui.Find("PopupBonusUnavailable(Clone)/Close"));
        Ui.Tap("PopupBonusRestart(Clone)/Close");
        Assert.True(restartClosed);
    }

    [Fact]
    public void WinPopupsCountTheScoreAndTheLastOneOpensMoreGames()
    {
        // A bonus-level win opens PopupBonusPassed; three seconds lets the score display count up
        // to 250.
        WinLevelPopup.ShowPopup(Level(LevelType.BonusLevel), 250);
        EngineHost.Run(3);
        string dump = EngineHost.Dump();
        foreach (string shown in new[] { "Score [UILabel \"250\"", "Star2 [UISprite sprite=star ", "Star3 [UISprite sprite=star__disabled",
            "Name [UILabel \"rubies\"", "Full [UILabel \"5 rubies\"" })
        {
            Assert.Contains(shown, dump);
        }
        Ui.Tap("PopupBonusPassed(Clone)/Close");

        WinLevelPopup.ShowPopup(Level(), 320);
        EngineHost.Run(3);
        Assert.Contains("Star3 [UISprite sprite=star ", EngineHost.Dump());
        Ui.Tap("WinLevelPopup(Clone)/Close");

        // Level 100 gets LastWinLevelPopup. Its MoreGames button opens a banner list, and tapping
        // a banner opens that game's store page.
        WinLevelPopup.ShowPopup(Level(indexTotal: 100), 120);
        EngineHost.Run(3);
        Assert.Equal("120", Ui.Text("LastWinLevelPopup(Clone)/Stars/Score"));
        Ui.Tap("LastWinLevelPopup(Clone)/MoreGames");
        Assert.Contains("Name [Text \"com.example.mahjong\"", EngineHost.Dump());
        Ui.Tap("ZenmerexPopupMoreGames5(Clone)/Banners/Banner(Clone)");
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.solitaire" }, EngineHost.openedUrls);
    }

    [Fact]
    public void EachShowingFillsTheBonusPopupsFromItsOwnLevelAndAHiddenRewardComesBack()
    {
        // Each showing must fill the popups from its own level: parts hidden for noReward must
        // reappear for the next rewarded level.
        LevelConfig noReward = Level(LevelType.BonusLevel);
        noReward.levelParameters.rewards.Clear();
        WinLevelPopup.ShowPopup(Level(LevelType.BonusLevel), 170);
        EngineHost.Run(3);
        Ui.Tap("PopupBonusPassed(Clone)/Close");
        WinLevelPopup.ShowPopup(noReward, 25);
        EngineHost.Run(3);
        Assert.Equal("25", Ui.Text("PopupBonusPassed(Clone)/Stars/Score"));
        Assert.Equal("star__disabled", Ui.Sprite("PopupBonusPassed(Clone)/Stars/Star1"));
        Assert.Null(Ui.Find("PopupBonusPassed(Clone)/Name"));
        Ui.Tap("PopupBonusPassed(Clone)/Close");
        WinLevelPopup.ShowPopup(Level(LevelType.BonusLevel), 320);
        EngineHost.Run(3);
        Assert.Equal("320", Ui.Text("PopupBonusPassed(Clone)/Stars/Score"));
        Assert.Equal("rubies", Ui.Text("PopupBonusPassed(Clone)/Name"));
        Assert.NotNull(Ui.Find("PopupBonusPassed(Clone)/Reward"));
        Assert.NotNull(Ui.Find("PopupBonusPassed(Clone)/Full"));

        PopupBonusStart.ShowPopup(null, noReward);
        EngineHost.Run(0.3f);
        Assert.Null(Ui.Find("PopupBonusStart(Clone)/Name"));
        Ui.Tap("PopupBonusStart(Clone)/Close");
        PopupBonusStart.ShowPopup(null, Level(LevelType.BonusLevel));
        EngineHost.Run(0.3f);
        Assert.Equal("rubies", Ui.Text("PopupBonusStart(Clone)/Name"));
        Assert.NotNull(Ui.Find("PopupBonusStart(Clone)/Reward"));
        Assert.NotNull(Ui.Find("PopupBonusStart(Clone)/Full"));
    }

    [Fact]
    public void WithoutTheirViewsBonusStartFallsBackToTheSelectorAndTheSelectorStartsTheLevel()
    {
        // With the PopupBonusStart view unavailable inside the using block, the bonus start falls
        // back to the level selector.
        using (Ui.Without("PopupBonusStart"))
        {
            PopupBonusStart.ShowPopup(null, Level(LevelType.BonusLevel));
        }
        EngineHost.Run(0.3f);
        Assert.Equal("Bonus level", Ui.Text("DifficultySelectorPopup(Clone)/Title"));

        // A fresh game clears away the fallback selector before the second case, where the
        // selector with no view starts the level at once.
        Game.Start();
        LevelConfig level = Level();
        using (Ui.Without("DifficultySelectorPopup"))
        {
            DifficultySelectorPopup.ShowPopup(level, null);
        }
        Assert.Equal("Game", Scene);
        Assert.Same(level, The.levelAbstract);
    }
}
