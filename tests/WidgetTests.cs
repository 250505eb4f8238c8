/*
 * Checks the game's UI widgets in isolation: each helper starts the game and builds the component
 * under test on a new object through the Scene helpers Make, Inactive and Wire. The test then sets
 * values, advances frames or time with EngineHost, and reads labels, sprite names, colours and
 * positions back. Star tests use a level with star scores 100, 200 and 300. Timer tests drive
 * CountDown on a label, and text tests drive TextAnimation on a child label. The campaign tests
 * open a screen over saved progress.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scene;

/// <summary>
/// Stars, timers, floating text, campaign buttons and the booster tray, after the game started.
/// </summary>
public class WidgetTests
{
    /// <summary>
    /// Star scores are 100, 200 and 300, and the time limit defaults to 0. The campaign is
    /// FirstCampaign, which matches the saved-score key progress.score.FirstCampaign.0 used further
    /// down.
    /// </summary>
    static LevelConfig Level(int timeLimit = 0)
    {
        var level = new LevelConfig { starScores = new[] { 100, 200, 300 }, timeLimit = timeLimit, targetText = "Score 100" };
        level.levelParameters.campaign = Campaign.FirstCampaign;
        return level;
    }

    /// <summary>
    /// oldScore becomes the best score shown. The new atlas has disabled and pressed variants while
    /// the old one has only star, and only star1 gets the atlas, yet the theory below shows it
    /// decides how all three stars look.
    /// </summary>
    static StarsWidget Stars(int oldScore, bool newAtlas, bool medals = false)
    {
        Game.Start();
        The.gameLogicAbstract = new GameLogic { oldScores = oldScore };
        StarsWidget widget = Wire(Make<StarsWidget>("Stars"));
        widget.medals = medals;
        var atlas = widget.gameObject.AddComponent<UIAtlas>();
        atlas.spriteNames.AddRange(newAtlas ? new[] { "star", "star__disabled", "star__pressed" } : new[] { "star" });
        widget.star1.atlas = atlas;
        return widget;
    }

    static string Looks(StarsWidget w)
    {
        // Each star reads as sprite name, red channel and alpha; for example, "star 0 0.4" is a
        // star with red 0 and alpha 0.4.
        return string.Join(", ", new[] { w.star1, w.star2, w.star3 }.Select(s => s.spriteName + " " + s.color.r + " " + s.color.a));
    }

    static string Targets(StarsWidget w)
    {
        return w.star1label.text + " " + w.star2label.text + " " + w.star3label.text;
    }

    [Fact]
    public void StarsWidgetShowsScoresTargetsAndTheBestStars()
    {
        StarsWidget widget = Stars(150, true);
        widget.SetLevelConfig(Level(), 250);
        Assert.Equal("250", widget.scoreLabel.text);
        Assert.Equal(string.Format(Localization.Get("YourScoreBest"), "150"), widget.scoreBestLabel.text);
        Assert.Equal("Score 100", widget.nextTargetLabel.text);
        Assert.Equal("100 200 300", Targets(widget));
        Assert.Equal("star 1 1, star__disabled 1 1, star__disabled 1 1", Looks(widget));
        // The star icon stays at star-map-0 although 250 passes two thresholds, so it does not
        // follow the score passed to SetLevelConfig.
        Assert.Equal("star-map-0", widget.starIcon.spriteName);
    }

    /// <summary>
    /// Without animation, the old atlas dims unreached stars to red 0 and alpha 0.4. With
    /// animation, the new atlas gives the first star its pressed sprite, and the old atlas leaves
    /// even the first star at alpha 0.4 until the animation lights it.
    /// </summary>
    [Theory]
    [InlineData(false, false, "star 1 1, star 0 0.4, star 0 0.4")]
    [InlineData(true, true, "star__pressed 1 1, star__disabled 1 1, star__disabled 1 1")]
    [InlineData(false, true, "star 1 0.4, star 0 0.4, star 0 0.4")]
    public void NewAtlasSwapsSpritesOldAtlasDimsThem(bool newAtlas, bool animation, string looks)
    {
        StarsWidget widget = Stars(150, newAtlas);
        widget.SetLevelConfig(Level(), 250, animation);
        Assert.Equal(looks, Looks(widget));
    }

    [Fact]
    public void AnimatedStarsCountTheScoreUpAndLightEachNewMedalInTurn()
    {
        // The score label reads 0 until StartAnimation. After 0.5 s bronze is lit; after 1.5 s the
        // label reaches 250 and silver is lit, while gold stays dim because 250 is below 300.
        StarsWidget widget = Stars(150, false, true);
        widget.SetLevelConfig(Level(), 250, true);
        Assert.Equal("0", widget.scoreLabel.text);
        widget.StartAnimation();
        EngineHost.Run(0.5f);
        Assert.Equal("medal-bronze 1 1, medal-silver 0 0.4, medal-gold 0 0.4", Looks(widget));
        EngineHost.Run(1f);
        Assert.Equal("250", widget.scoreLabel.text);
        Assert.Equal("medal-bronze 1 1, medal-silver 1 1, medal-gold 0 0.4", Looks(widget));
    }

    [Fact]
    public void TimeLevelShowsTimeLeftAndNoBestYet()
    {
        StarsWidget widget = Stars(0, true);
        widget.timeScore = true;
        LevelConfig level = Level(120);
        level.starScores = new[] { 30, 60, 120 };
        widget.SetLevelConfig(level, 45);
        // The time label shows what is left of the limit: 120 − 45 = 75 seconds, shown as 1:15.
        // With a best score of 0, the best label is hidden.
        Assert.Equal("1:15", widget.scoreLabel.text);
        Assert.Equal("2:00 1:00 0:00", Targets(widget));
        Assert.False(widget.scoreBestLabel.gameObject.activeSelf);
    }

    /// <summary>
    /// A saved 50 already gives one star though it is below the first star score of 100, so the
    /// count is not a plain comparison against starScores.
    /// </summary>
    [Theory]
    [InlineData(2, "star-map-0")]
    [InlineData(50, "star-map-1")]
    [InlineData(150, "star-map-1")]
    [InlineData(250, "star-map-2")]
    [InlineData(300, "star-map-3")]
    public void StarCountFollowsSavedScoreThresholds(int saved, string sprite)
    {
        Game.Start();
        PlayerPrefs.SetInt("progress.score.FirstCampaign.0", saved);
        var stars = Make<UISprite>("Stars");
        StarsWidget.SetStarCount(Level(), stars);
        Assert.Equal(sprite, stars.spriteName);
    }

    static CountDown Timer(out UILabel label)
    {
        Game.Start();
        label = Make<UILabel>("Timer");
        return label.gameObject.AddComponent<CountDown>();
    }

    [Fact]
    public void CountDownCountsInRealTimeFillsAndFinishes()
    {
        CountDown timer = Timer(out UILabel label);
        timer.fillImage = Make<UISprite>("Fill", label);
        timer.timerMaxSeconds = 100;
        int finished = 0, synced = 0;
        timer.SetTimer(95);
        timer.onTimerFinished = () => finished++;
        // With timeScale 0 the timer still runs, so it counts in real time. After one frame, 95
        // seconds shows as 1:34, and the fill is 95/100 = 0.95 of timerMaxSeconds.
        Time.timeScale = 0;
        EngineHost.Step();
        Assert.Equal("1:34", label.text);
        Assert.Equal(0.95f, timer.fillImage.fillAmount, 2);
        // After 96 s the label has stopped at 0:00 and onTimerFinished has fired only once.
        EngineHost.Run(96);
        Assert.Equal("0:00", label.text);
        Assert.Equal(1, finished);
        timer.SetSyncAction(() => synced++);
        EngineHost.Pause(true);
        // Setting the sync action and one pause together bring synced to 2.
        Assert.Equal(2, synced);
    }

    /// <summary>
    /// 3725 s is 1 h 2 min 5 s; after one step it shows 1:02:04, one second lower, as 95 shows
    /// 1:34. With hideSeconds set, the seconds part is dropped.
    /// </summary>
    [Theory]
    [InlineData(3725, false, "1:02:04")]
    [InlineData(3725, true, "1:02")]
    [InlineData(95, true, "1:34")]
    public void CountDownShowsHoursOnlyFromAnHour(float seconds, bool hideSeconds, string text)
    {
        CountDown timer = Timer(out UILabel label);
        timer.SetTimer(seconds, 0, hideSeconds);
        EngineHost.Step();
        Assert.Equal(text, label.text);
    }

    [Fact]
    public void InvisibleTimeoutShowsItsButtonAndFinishesAtTheEnd()
    {
        CountDown timer = Timer(out UILabel label);
        var retry = Make<UIButton>("Retry");
        retry.gameObject.SetActive(false);
        int finished = 0;
        timer.onTimerFinished = () => finished++;
        // No visible time but a timeout of 2: the retry button appears at once, the label stays at
        // 0:00, and the finish fires between 1.9 and 2.9 s.
        timer.SetTimer(0, 2, false, retry);
        Assert.True(retry.gameObject.activeSelf);
        EngineHost.Run(1.9f);
        Assert.Equal(0, finished);
        Assert.Equal("0:00", label.text);
        EngineHost.Run(1);
        Assert.Equal(1, finished);
    }

    [Fact]
    public void GiftTimerShowsZeroAndRechecksEveryFifteenSeconds()
    {
        Game.Start();
        var label = Make<UILabel>("GiftTimer");
        label.gameObject.AddComponent<GiftTimer>();
        // The gift timer uses two-digit minutes, unlike CountDown's "0:00".
        Assert.Equal("00:00", label.text);
        EngineHost.Run(16);
        // Exactly one CountDown exists after 16 s, and about 14 s remain on it. That means it
        // restarted with 15 s roughly one second earlier, without adding a second timer.
        Assert.InRange(Assert.Single(label.GetComponents<CountDown>()).myTimer, 13.5f, 14.5f);
    }

    static TextAnimation Text()
    {
        Game.Start();
        var text = Make<TextAnimation>("Text");
        text.textNgui = Make<UILabel>("Label", text);
        // Colour index 1 is black, which SetColor(1) makes the label's bottom gradient in the next
        // test.
        text.colors = new List<Color> { Color.white, Color.black };
        return text;
    }

    [Fact]
    public void TextRisesFadesAtTheEndAndFinishesOnce()
    {
        TextAnimation text = Text();
        int finished = 0;
        text.onFinished = () => finished++;
        text.SetColor(1);
        text.SetText("+100", true);
        text.SetFontSize(30);
        text.StartAnimation();
        // from is read right after StartAnimation. At 0.5 s the label is still opaque; by 1.1 s it
        // is transparent and has risen 70 units from there.
        Vector3 from = text.textNgui.GetComponent<TweenPosition>().from;
        EngineHost.Run(0.5f);
        Assert.Equal(1f, text.textNgui.alpha);
        EngineHost.Run(0.6f);
        Assert.Equal(0f, text.textNgui.alpha);
        Near(from + new Vector3(0, 70, 0), text.textNgui.transform.localPosition);
        Assert.Equal(("+100", 30, Color.black), (text.textNgui.text, text.textNgui.fontSize, text.textNgui.gradientBottom));
        Assert.Equal(1, finished);
    }

    [Fact]
    public void TextsCycleThroughFourOffsetsRaisedByColour()
    {
        TextAnimation text = Text();
        var ys = new List<float>();
        for (int i = 0; i < 5; i++)
        {
            text.StartAnimation();
            ys.Add(text.textNgui.GetComponent<TweenPosition>().from.y);
        }
        // The first four starts use the offsets −12, −4, 4 and 12 in some order, and the fifth
        // repeats the first, so the offsets cycle every four.
        Assert.Equal(new[] { -12f, -4f, 4f, 12f }, ys.Take(4).OrderBy(y => y));
        Assert.Equal(ys[0], ys[4]);
        text.SetColor(2);
        text.StartAnimation();
        // The sixth start takes the second offset again, raised by 24 with colour 2.
        Assert.Equal(ys[1] + 24, text.textNgui.GetComponent<TweenPosition>().from.y);
    }

    [Fact]
    public void TextDestroyedEarlyStillFinishesOnce()
    {
        TextAnimation text = Text();
        int finished = 0;
        text.onFinished = () => finished++;
        EngineHost.Step();
        // Destroying the object before its animation ends still calls onFinished, and only once.
        Object.Destroy(text.gameObject);
        EngineHost.Run(2);
        Assert.Equal(1, finished);
    }

    /// <summary>
    /// The screen opened with the second campaign unlocked and five stars won in the first.
    /// </summary>
    static CampaignSelectionButton[] CampaignButtons(bool animated, out CampaignSelectionScreen screen)
    {
        Game.Start();
        // The stars are 3 + 2 = 5 in FirstCampaign; the 60 in "5/60" together with the range 41-60
        // for the third button fits 20 levels of 3 stars per campaign.
        PlayerPrefs.SetInt("progress.unlocked.SecondCampaign", 1);
        PlayerPrefs.SetInt("progress.levelStars.FirstCampaign.0", 3);
        PlayerPrefs.SetInt("progress.levelStars.FirstCampaign.1", 2);
        screen = Wire(Inactive("CampaignSelectionScreen").AddComponent<CampaignSelectionScreen>());
        Wire(screen.buttonTemplate).gameObject.AddComponent<UIButton>();
        screen.buttonTemplate.buttonAnimation = animated;
        screen.StartAnimation();
        EngineHost.Run(0.3f);
        return screen.GetComponentsInChildren<CampaignSelectionButton>();
    }

    [Fact]
    public void CampaignButtonsShowProgressAndATapStartsTheCampaign()
    {
        CampaignSelectionButton[] buttons = CampaignButtons(false, out CampaignSelectionScreen screen);
        Assert.Equal(5, buttons.Length);
        Assert.Equal("5/60 [star]", buttons[0].stars.text);
        Assert.Equal("41-60", buttons[2].levelRange.text);
        // The first campaign is enabled, the unlocked second is active, and the third is disabled,
        // with a button that cannot be tapped.
        Assert.Equal("enabled active disabled", string.Join(" ", buttons.Take(3).Select(b =>
            b.enabledPanel.activeSelf ? "enabled" : b.activePanel.activeSelf ? "active" : b.disabledPanel.activeSelf ? "disabled" : "")));
        Assert.False(buttons[2].GetComponent<UIButton>().isEnabled);
        EngineHost.Tap(buttons[1].gameObject);
        Assert.Equal((Campaign.SecondCampaign, "WorldMap"), (The.scenesLogic.campaign, SceneManager.GetActiveScene().name));
        Assert.False(screen.gameObject.activeSelf);
    }

    [Fact]
    public void AnimatedCampaignButtonLocksButtonsAndClosesLater()
    {
        // With animation, the tap sets the campaign at once and disables every button; the screen
        // then closes between 0.9 and 1.1 s.
        CampaignSelectionButton[] buttons = CampaignButtons(true, out CampaignSelectionScreen screen);
        EngineHost.Tap(buttons[0].gameObject);
        Assert.Equal(Campaign.FirstCampaign, The.scenesLogic.campaign);
        Assert.DoesNotContain(buttons, b => b.GetComponent<UIButton>().isEnabled);
        EngineHost.Run(0.9f);
        Assert.True(screen.gameObject.activeSelf);
        EngineHost.Run(0.2f);
        Assert.False(screen.gameObject.activeSelf);
    }

    [Fact]
    public void BoosterTraySlidesOpenAndShutAndIgnoresTapsWhileMoving()
    {
        Game.Start();
        ExpandBoosterPanel tray = Wire(Make<ExpandBoosterPanel>("Boosters"));
        tray.Background.SetActive(false);
        GameObject arrow = tray.Button.gameObject;
        EventDelegate.Set(arrow.AddComponent<UIButton>().onClick, tray.Expand);
        string State() => tray.Panel.transform.localPosition.y + " " + tray.Background.activeSelf + " " + tray.Button.flip;
        // The second tap comes 0.1 s into the slide and is ignored, so by 0.3 s the tray is open
        // at y 100 with the background shown and the arrow flipped.
        EngineHost.Tap(arrow);
        EngineHost.Run(0.1f);
        EngineHost.Tap(arrow);
        EngineHost.Run(0.2f);
        Assert.Equal("100 True Horizontally", State());
        // A third tap shuts it within 0.3 s: y 0, background hidden, and no flip.
        EngineHost.Tap(arrow);
        EngineHost.Run(0.3f);
        Assert.Equal("0 False Nothing", State());
    }
}
