/*
 * Opens the small item, confirm and big confirm popups through their static ShowPopup calls and
 * checks their text, sprites and buttons through Ui. A confirm button closes its popup and runs
 * the action without calling the close callback, and hidden buttons come back when a popup is
 * reopened with an action. Without their own views the small item and big confirm popups fall back
 * to ConfirmPopup. The last test feeds pending bonuses from Auth.loginData and closes each popup
 * to reach the next.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The small item, confirm and bonus popups open filled from their input, their buttons act,
/// and without a view they fall back.
/// </summary>
public class ConfirmAndBonusPopupTests
{
    [Fact]
    public void SmallItemConfirmCancelsThenActs()
    {
        Game.Start();
        var log = new List<string>();
        // An empty cancel text gives the cancel button the label "Close".
        SmallItemPopup.ShowPopup("icon-gold", "Head", "Body", "Go", () => log.Add("go"), "", () => log.Add("closed"));
        EngineHost.Run(0.5f);
        Assert.Equal("Head", Ui.Text("SmallItemPopup(Clone)/Header/Name"));
        Assert.Equal("Body", Ui.Text("SmallItemPopup(Clone)/Descr"));
        Assert.Equal("icon-gold", Ui.Sprite("SmallItemPopup(Clone)/Item"));
        Assert.Equal("Close", Ui.Text("SmallItemPopup(Clone)/Buttons/Cancel/Label"));
        Ui.Tap("SmallItemPopup(Clone)/Buttons/Confirm");
        Assert.Null(Ui.Find("SmallItemPopup(Clone)"));
        // The confirm tap removes the popup and logs only "go": the close callback does not run.
        Assert.Equal(new[] { "go" }, log);
    }

    [Fact]
    public void SmallItemLoneHeaderMovesIntoDescription()
    {
        Game.Start();
        bool closed = false;
        // With a header alone the popup drops its Header and Confirm and moves the header text
        // into Descr; Icons.Ruby shows as the sprite "icon-ruby".
        SmallItemPopup.ShowPopup(Icons.Ruby, "Only header", () => closed = true);
        EngineHost.Step();
        Assert.Null(Ui.Find("SmallItemPopup(Clone)/Header"));
        Assert.Null(Ui.Find("SmallItemPopup(Clone)/Buttons/Confirm"));
        Assert.Equal("Only header", Ui.Text("SmallItemPopup(Clone)/Descr"));
        Assert.Equal("icon-ruby", Ui.Sprite("SmallItemPopup(Clone)/Item"));
        Ui.Tap("SmallItemPopup(Clone)/Buttons/Cancel");
        Assert.True(closed);

        // Reopening with a full set of arguments must bring back the Header and Confirm that the
        // previous call removed.
        SmallItemPopup.ShowPopup("icon-gold", "Head", "Body", "Go", () => closed = false);
        Assert.Equal("Head", Ui.Text("SmallItemPopup(Clone)/Header/Name"));
        Ui.Tap("SmallItemPopup(Clone)/Buttons/Confirm");
        Assert.False(closed);
    }

    [Fact]
    public void ConfirmSecondButtonCancelsThenActs()
    {
        Game.Start();
        var log = new List<string>();
        ConfirmPopup.ShowPopup("Sure?", "Yes", () => log.Add("yes"), () => log.Add("closed"));
        EngineHost.Step();
        Assert.Equal("Sure?", Ui.Text("ConfirmPopup(Clone)/Text"));
        Assert.Equal("Yes", Ui.Text("ConfirmPopup(Clone)/Second/Label"));
        // The Second button closes the popup and runs its action, again without the close
        // callback.
        Ui.Tap("ConfirmPopup(Clone)/Second");
        Assert.Null(Ui.Find("ConfirmPopup(Clone)"));
        // A null action hides the Second button, leaving Close, which runs the close callback and
        // adds "closed" as the second log entry.
        ConfirmPopup.ShowPopup("Plain", "No action", null, () => log.Add("closed"));
        Assert.Null(Ui.Find("ConfirmPopup(Clone)/Second"));
        Ui.Tap("ConfirmPopup(Clone)/Close");
        Assert.Equal(new[] { "yes", "closed" }, log);
    }

    [Fact]
    public void BigConfirmShowsItsButtonOnlyWithAnAction()
    {
        Game.Start();
        bool done = false;
        BigConfirmPopup.ShowPopup("Big?", "Do", () => done = true);
        EngineHost.Step();
        // The Close button's x with a Confirm button is kept, so the later reopen can be checked
        // against it.
        float closeX = Ui.Find("BigConfirmPopup(Clone)/Close").transform.localPosition.x;
        Assert.Equal("Big?", Ui.Text("BigConfirmPopup(Clone)/Header"));
        Assert.Equal("Do", Ui.Text("BigConfirmPopup(Clone)/Confirm/Label"));
        Ui.Tap("BigConfirmPopup(Clone)/Confirm");
        Assert.True(done);
        Assert.Null(Ui.Find("BigConfirmPopup(Clone)"));
        BigConfirmPopup.ShowPopup("Only");
        Assert.Null(Ui.Find("BigConfirmPopup(Clone)/Confirm"));
        // With no action the Confirm button is hidden and Close moves to x = 0.
        Assert.Equal(0, Ui.Find("BigConfirmPopup(Clone)/Close").transform.localPosition.x);
        Ui.Tap("BigConfirmPopup(Clone)/Close");
        BigConfirmPopup.ShowPopup("Again?", "Do", () => done = false);
        // Reopening with an action must put Close back at its first x.
        Assert.Equal(closeX, Ui.Find("BigConfirmPopup(Clone)/Close").transform.localPosition.x);
        Ui.Tap("BigConfirmPopup(Clone)/Confirm");
        Assert.False(done);
    }

    [Fact]
    public void WithoutTheirViewsTheConfirmPopupShows()
    {
        Game.Start();
        // Ui.Without hides the named views only inside this block.
        using (Ui.Without("SmallItemPopup", "BigConfirmPopup"))
        {
            bool done = false;
            SmallItemPopup.ShowPopup("icon-gold", "Head", "Body", "Go", () => done = true);
            // The small item fallback shows the body text and wires the action to Second.
            Assert.Equal("Body", Ui.Text("ConfirmPopup(Clone)/Text"));
            Ui.Tap("ConfirmPopup(Clone)/Second");
            Assert.True(done);
            BigConfirmPopup.ShowPopup("Big?");
            // The big confirm fallback shows its header as the text, and without an action it has
            // no Second button.
            Assert.Equal("Big?", Ui.Text("ConfirmPopup(Clone)/Text"));
            Assert.Null(Ui.Find("ConfirmPopup(Clone)/Second"));
        }
    }

    [Fact]
    public void PendingBonusesAreGivenAndShownOneAfterAnother()
    {
        Game.Start();
        // Auth.loginData is static, so it is saved here and restored in the finally block.
        LoginData before = Auth.loginData;
        Auth.loginData = new LoginData();
        Auth.loginData.bonuses.AddRange(new[]
        {
            new BonusResponse(new Reward(RewardType.RUBIES, 10)), new BonusResponse(new Reward(RewardType.LIFE, 2)),
            new BonusResponse(new Reward(RewardType.GOLD, 500)), new BonusResponse(new Reward(RewardType.STARS, 4)),
            new BonusResponse(new Reward(RewardType.BOOSTER, 1)) { item = "Joker" }
        });
        try
        {
            // One call queues every bonus; each popup appears only after the one before it is
            // closed, and its reward is given when it is shown.
            Integration.ShowGiftsAndBonusesPopup();
            EngineHost.Step();
            Assert.Equal("You got 10 rubies!", Ui.Text("BonusPopupRuby(Clone)/Name"));
            Assert.Equal(10, The.wealth.Get(WealthType.RUBIES));
            Ui.Tap("BonusPopupRuby(Clone)/Close");
            Assert.Equal("You got 2 lives!", Ui.Text("BonusPopupLife(Clone)/Name"));
            // Lives are added on top of the starting lives rather than replacing them.
            Assert.Equal(WealthStore.StartLives + 2, The.wealth.Get(WealthType.LIVES));
            Ui.Tap("BonusPopupLife(Clone)/Close");
            Assert.Equal("You got 500 gold!", Ui.Text("BonusPopupGold(Clone)/Name"));
            Assert.Equal(500, The.progress.GetCurrentGold());
            Ui.Tap("BonusPopupGold(Clone)/Close");
            Assert.Equal("You got 4 stars!", Ui.Text("BonusPopupStars(Clone)/Name"));
            Assert.Equal(4, The.progress.GetBoughtStars());
            Ui.Tap("BonusPopupStars(Clone)/Close");
            // A BOOSTER reward names its item, Joker, which picks the "BoosterJoker" sprite and
            // adds one Joker spell.
            Assert.Equal("You found Joker!", Ui.Text("BonusPopupArtifact(Clone)/Name"));
            Assert.Equal("BoosterJoker", Ui.Sprite("BonusPopupArtifact(Clone)/Artifact"));
            Assert.Equal(1, The.progress.GetSpellCount(SpellKind.Joker));
            Ui.Tap("BonusPopupArtifact(Clone)/Close");
            // Every bonus is consumed from the list once shown, and no popup is left after the
            // last close.
            Assert.Empty(Auth.loginData.bonuses);
            Assert.Null(Ui.Find("BonusPopupArtifact(Clone)"));
        }
        finally
        {
            Auth.loginData = before;
        }
    }
}
