using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.MoreGames;
using Xunit;
using static Scene;

/// <summary>
/// Window backdrops, the layout switcher and small behaviours, after the game started.
/// </summary>
public class BehaviourTests
{
    /// <summary>
    /// Puts a closer of type T, with closeOnClick on, on a child named Background of a new inactive
    /// popup, and hands back that child so a test can tap it.
    /// </summary>
    static IngamePopup Popup<T>(out GameObject backdrop) where T : WindowBackgroundCloserGeneral
    {
        Game.Start();
        var popup = Inactive("Popup").AddComponent<IngamePopup>();
        T closer = Make<T>("Background", popup);
        closer.closeOnClick = true;
        backdrop = closer.gameObject;
        return popup;
    }

    [Fact]
    public void BackdropCoversThreeScreensFadesInAndATapClosesItsPopup()
    {
        IngamePopup popup = Popup<WindowBackgroundCloser>(out GameObject backdrop);
        var widget = backdrop.GetComponent<UIWidget>();
        // The widget's alpha is set before the animation so the test can see it dip and come back
        // to 0.6.
        widget.alpha = 0.6f;
        bool closed = false;
        popup.onClose = () => closed = true;
        popup.StartAnimation();
        EngineHost.Run(0.1f);
        // After 0.1 s the backdrop is partway through its fade-in, between 0.01 and 0.3.
        Assert.InRange(widget.alpha, 0.01f, 0.3f);
        EngineHost.Run(0.5f);
        // After 0.6 s in all the fade is done and the backdrop is three screens in each direction:
        // 3840 = 3 × 1280 and 2160 = 3 × 720.
        Assert.Equal((3840, 2160, 0.6f), (widget.width, widget.height, widget.alpha));
        Assert.Equal(new Vector3(3840, 2160, 0), backdrop.GetComponent<BoxCollider>().size);
        // One tap must both run onClose and deactivate the popup.
        EngineHost.Tap(backdrop);
        Assert.True(closed);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void UguiBackdropCoversThreeScreensAndATapClosesItsPopup()
    {
        IngamePopup popup = Popup<WindowBackgroundCloserUGUI>(out GameObject backdrop);
        popup.StartAnimation();
        // The UGUI closer sizes its Image within a single frame, with no fade to wait for.
        EngineHost.Step();
        Assert.Equal(new Vector2(3840, 2160), backdrop.GetComponent<Image>().rectTransform.sizeDelta);
        EngineHost.Tap(backdrop);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void BackdropTapEndsTextOrHidesConfigLevelAndSlowHideDisablesIt()
    {
        Game.Start();
        var text = Make<TextAnimation>("Text");
        int finished = 0;
        text.onFinished = () => finished++;
        Make<WindowBackgroundCloser>("Background", text).closeOnClick = true;
        var config = Make<ConfigPanel>("Config");
        config.secondLevel = Make<UIWidget>("Second", config).gameObject;
        var closer = Make<WindowBackgroundCloser>("Background", config);
        closer.closeOnClick = true;
        // Time passes before the taps so both backdrops have finished starting up.
        EngineHost.Run(0.6f);
        EngineHost.Tap(text.transform.Find("Background").gameObject);
        EngineHost.Tap(closer.gameObject);
        EngineHost.Run(0.3f);
        // A tap on a TextAnimation's backdrop calls onFinished exactly once; a tap on a
        // ConfigPanel's backdrop hides its secondLevel.
        Assert.Equal((1, false), (finished, config.secondLevel.activeSelf));
        // SlowHide(0.3) keeps the backdrop active at 0.2 s and leaves it inactive with alpha 0 by
        // 0.4 s.
        closer.SlowHide(0.3f);
        EngineHost.Run(0.2f);
        Assert.True(closer.gameObject.activeSelf);
        EngineHost.Run(0.2f);
        Assert.Equal((false, 0f), (closer.gameObject.activeSelf, closer.GetComponent<UIWidget>().alpha));
    }

    [Theory]
    [InlineData(1280, 720, true)]
    [InlineData(720, 1280, false)]
    public void SwitcherShowsTheLayoutForTheScreen(int width, int height, bool wide)
    {
        Game.Start();
        Screen.width = width;
        Screen.height = height;
        var switcher = Wire(Inactive("Switcher").AddComponent<GuiWideSwitcher>());
        // Each layout starts in the wrong state, so the assertion proves activating the switcher
        // sets both; 1280 by 720 counts as wide, 720 by 1280 as tall.
        switcher.WideUI.SetActive(!wide);
        switcher.TallUI.SetActive(wide);
        switcher.gameObject.SetActive(true);
        Assert.Equal((wide, !wide), (switcher.WideUI.activeSelf, switcher.TallUI.activeSelf));
    }

    [Fact]
    public void HeaderBeamTutorialAndAnimatorShowWhatTheyAreGiven()
    {
        Game.Start();
        var header = Make<UISprite>("Header").gameObject.AddComponent<PanelHeader>();
        header.SetDepth(7);
        Assert.Equal(7, header.GetComponent<UISprite>().depth);

        var beam = Make<SpriteRenderer>("Beam");
        Make<Animator>("anim", beam);
        var switching = beam.gameObject.AddComponent<BeamColorSwitching>();
        switching.sprites = new List<Sprite> { new Sprite { name = "red" }, new Sprite { name = "blue" } };
        switching.SwitchSprite(1);
        // SwitchSprite(1) picks sprites[1], "blue", and passes the same index to the child
        // Animator as its color parameter; carriage returns are stripped so the dump compares the
        // same on any platform.
        Assert.Contains("Beam [sprite=blue]\n  anim [Animator color=1]", EngineHost.Dump().Replace("\r", ""));

        var tutorial = Make<SpellPopupTutorial>("Tutorial");
        foreach (SpellKind kind in new[] { SpellKind.Joker, SpellKind.Shuffle })
        {
            tutorial.tutorials.Add(new TutorialObject { spellKind = kind, go = new GameObject(kind.ToString()) });
        }
        string Shown() => string.Join(" ", tutorial.tutorials.Where(t => t.go.activeSelf).Select(t => t.go.name));
        tutorial.ShowTutorial(SpellKind.Shuffle);
        Assert.Equal("Shuffle", Shown());
        // Without an argument, ShowTutorialInt leaves only the Joker entry shown and hides the
        // Shuffle one.
        tutorial.ShowTutorialInt();
        Assert.Equal("Joker", Shown());
        tutorial.DisableAll();
        Assert.Equal("", Shown());

        var animator = Make<Animator>("Animated");
        animator.gameObject.AddComponent<AnimatorFrameRandomizer>();
        EngineHost.Step();
        // The randomizer changes the animator's speed on its first frame, to a value from 0 to
        // 1999, and restores it to 1 within 0.2 s.
        Assert.InRange(animator.speed, 0f, 1999f);
        EngineHost.Run(0.2f);
        Assert.Equal(1f, animator.speed);
    }

    [Fact]
    public void PrefabMarkersLeaveACopyAndOnlyTheFirstLoaderFakeStays()
    {
        Game.Start();
        var prefab = new GameObject("Coin");
        var layer = new GameObject("Layer").transform;
        GameObject Marker(float x)
        {
            GameObject marker = Inactive("Marker");
            marker.transform.SetParent(layer);
            marker.transform.localPosition = new Vector3(x, 2, 0);
            return marker;
        }
        // The markers sit at x = 1, 3 and 5 under one layer, so the sort by x lines the result up
        // as replacer, spawner with a prefab, spawner without one.
        Marker(1).AddComponent<AutoPrefabReplacer>().prefab = prefab;
        Marker(3).AddComponent<AutomaticPrefabSpawner>().prefab = prefab;
        Marker(5).AddComponent<AutomaticPrefabSpawner>();
        foreach (Transform marker in layer)
        {
            marker.gameObject.SetActive(true);
        }
        EngineHost.Step();
        // Both markers that have a prefab are swapped for a clone at the same position, and the
        // spawner without a prefab leaves its marker untouched.
        Assert.Equal("Coin(Clone) (1.0, 2.0, 0.0), Coin(Clone) (3.0, 2.0, 0.0), Marker (5.0, 2.0, 0.0)",
            string.Join(", ", layer.Cast<Transform>().OrderBy(t => t.position.x).Select(t => t.name + " " + t.position)));

        // The shown flag is static, so it is reset first; the first loader fake then stays active
        // and the second one deactivates itself.
        ZenmerexLoaderFake.shown = false;
        var first = Make<ZenmerexLoaderFake>("LoaderFake");
        var second = Make<ZenmerexLoaderFake>("LoaderFake");
        Assert.Equal((true, false), (first.gameObject.activeSelf, second.gameObject.activeSelf));
    }

    [Fact]
    public void TapOnFadeEndsCardSelectionAndOnBannerOpensItsGame()
    {
        Game.Start();
        The.gameLogic.gamePlayState = GamePlayState.SelectCardForRemoval;
        var fade = Make<BoxCollider>("Fade").gameObject.AddComponent<Fade>();
        // A tap on the fade while a card is being picked for removal sends the game back to the
        // Normal play state.
        EngineHost.Tap(fade.gameObject);
        Assert.Equal(GamePlayState.Normal, The.gameLogic.gamePlayState);

        var banner = Make<BannerItem>("Banner");
        banner.GameURL = "https://play.google.com/store/apps/details?id=com.example.solitaire";
        banner.gameObject.AddComponent<Button>().onClick.AddListener(banner.OnClicked);
        EngineHost.Tap(banner.gameObject);
        // The banner's click handler is wired to a Button by hand, and the tap must open exactly
        // the banner's GameURL once.
        Assert.Equal(new[] { banner.GameURL }, EngineHost.openedUrls);
    }
}
