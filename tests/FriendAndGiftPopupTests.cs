using System;
using Social;
using UnityEngine;
using Xunit;

/// <summary>
/// The friend profile and gift popups on the social stand-in's friends, and the gift
/// rules of Auth they follow.
/// </summary>
public class FriendAndGiftPopupTests
{
    /// <summary>
    /// loginData and the sent list are static, so every test resets them to start logged out with
    /// nothing sent.
    /// </summary>
    public FriendAndGiftPopupTests()
    {
        Game.Start();
        Auth.loginData = null;
        AppRequests.sent.Clear();
    }

    static void Login()
    {
        Auth.Login(SignInProvider.Facebook, null);
    }

    static FriendInfo Tom
    {
        get { return Friends.GetFriends()[1]; }
    }

    [Fact]
    public void FriendProfileShowsTheFriendsNameAndPicture()
    {
        Login();
        FriendProfilePopup.ShowPopup(Tom);
        // The 0.3 s lets the picture load, after which the Loading child is removed.
        EngineHost.Run(0.3f);
        Assert.Equal("Tom Hale", Ui.Text("FriendProfilePopupNew(Clone)/Friend/Name"));
        Assert.Contains("Photo [UITexture texture=picture of 100003", EngineHost.Dump());
        Assert.Null(Ui.Find("FriendProfilePopupNew(Clone)/Friend/Loading"));
    }

    [Fact]
    public void OldFriendProfileButtonsGiftAskMessageAndUnlock()
    {
        Login();
        bool closed = false;
        using (Ui.Without("FriendProfilePopupNew"))
        {
            // Without the new view the old FriendProfilePopup opens, and closed records its close
            // callback.
            FriendProfilePopup.ShowPopup(Tom, () => closed = true);
        }
        EngineHost.Run(0.3f);
        Assert.Equal("Tom\nHale\n", Ui.Text("FriendProfilePopup(Clone)/Stats"));
        Assert.Contains("Photo [UITexture texture=picture of 100003", EngineHost.Dump());

        Ui.Tap("FriendProfilePopup(Clone)/Duel");
        Assert.Equal("Duels disabled", Ui.Text("ConfirmPopup(Clone)/Text"));
        Ui.Tap("FriendProfilePopup(Clone)/Message");
        Assert.Equal("Message sent to Tom Hale!", Ui.Text("ConfirmPopup(Clone)/Text"));
        Ui.Tap("FriendProfilePopup(Clone)/SendGift");
        Assert.Equal("Tom Hale", Ui.Text("SendGiftPopup(Clone)/Name"));
        // RequestGift closes the profile and adds the GIFT request, while SendGift above only
        // opens SendGiftPopup and sends nothing.
        Ui.Tap("FriendProfilePopup(Clone)/RequestGift");
        Assert.True(closed);
        Assert.NotNull(Ui.Find("GiftRequestedPopup(Clone)"));
        using (Ui.Without("FriendProfilePopupNew"))
        {
            FriendProfilePopup.ShowPopup(Tom);
        }
        Ui.Tap("FriendProfilePopup(Clone)/Unlock");
        Assert.Null(Ui.Find("FriendProfilePopup(Clone)"));
        // Unlock adds its own request and closes the profile, giving three requests in tap order.
        Assert.Equal(new[] { "MESSAGE to [100003]", "GIFT to [100003]", "UNLOCK to [100003]" }, AppRequests.sent);
    }

    [Fact]
    public void SendGiftInvitesWithoutFriendsSendsOnceAThenShowsTheTimer()
    {
        // With no friend and no login the invite path runs: GiftNotSentInvitePopup, then
        // InviteFriendsPopup, whose Invite sends an INVITE with no ids.
        SendGiftPopup.ShowPopup(null);
        EngineHost.Run(0.3f);
        Ui.Tap("GiftNotSentInvitePopup(Clone)/Invite");
        Assert.Null(Ui.Find("GiftNotSentInvitePopup(Clone)"));
        Ui.Tap("InviteFriendsPopup(Clone)/Invite");
        Assert.Null(Ui.Find("InviteFriendsPopup(Clone)"));

        Login();
        SendGiftPopup.ShowPopup(Tom);
        EngineHost.Run(0.3f);
        Ui.Tap("SendGiftPopup(Clone)/Send");
        Assert.Null(Ui.Find("SendGiftPopup(Clone)"));
        Assert.NotNull(Ui.Find("GiftSentPopup(Clone)"));
        Assert.Equal(new[] { "INVITE to [] \"Come and play with me!\"", "LIFE to [100003]" }, AppRequests.sent);

        // A second gift within a day shows the timer popup instead, starting near 23:59.
        SendGiftPopup.ShowPopup(Tom);
        EngineHost.Run(0.3f);
        Assert.StartsWith("23:59:", Ui.Text("GiftNotSentTimerPopup(Clone)/Timer"));
    }

    [Fact]
    public void GiftsWaitADayAndNeedFriends()
    {
        Login();
        // A gift sent exactly 24 hours ago allows a new one; a time 2 s later still blocks.
        int dayAgo = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 24 * 60 * 60;
        PlayerPrefs.SetInt("lastGiftSent", dayAgo);
        Assert.True(Auth.CanGiftsBeSentNow());
        PlayerPrefs.SetInt("lastGiftSent", dayAgo + 2);
        Assert.False(Auth.CanGiftsBeSentNow());
        GiftNotSentTimerPopup.ShowPopup();
        EngineHost.Run(0.5f);
        // The timer counts down the last seconds and its popup closes itself once they run out.
        Assert.StartsWith("0:0", Ui.Text("GiftNotSentTimerPopup(Clone)/Timer"));
        EngineHost.Run(2);
        Assert.Null(Ui.Find("GiftNotSentTimerPopup(Clone)"));

        // FriendList.friends is static, so the friends are copied first and put back in the
        // finally block.
        var friends = FriendList.friends.ToArray();
        FriendList.friends.Clear();
        try
        {
            Assert.False(Auth.CanGiftsBeSentInGeneral());
        }
        finally
        {
            FriendList.friends.AddRange(friends);
        }
    }

    [Fact]
    public void MassPopupsListTheFriendsAndAskOrSendToAll()
    {
        // Logged out, each mass popup falls back: to the invite list, to a message, and to the
        // gift invite.
        AskMassGiftPopup.ShowPopup();
        AskMassKeysPopup.ShowPopup();
        SendMassGiftPopup.ShowPopup();
        EngineHost.Run(0.3f);
        Assert.NotNull(Ui.Find("InviteFriendsPopup(Clone)"));
        Assert.Equal("None of your friends can send you a key yet.", Ui.Text("ConfirmPopup(Clone)/Text"));
        Assert.NotNull(Ui.Find("GiftNotSentInvitePopup(Clone)"));

        Login();
        AskMassKeysPopup.ShowPopup();
        EngineHost.Run(0.3f);
        string dump = EngineHost.Dump();
        Assert.Contains("Name [UILabel \"Mia Stone\"", dump);
        Assert.Contains("Photo [UITexture texture=picture of 100002", dump);
        Ui.Tap("AskMassKeysPopup(Clone)/Send");
        Assert.Null(Ui.Find("AskMassKeysPopup(Clone)"));
        Assert.NotNull(Ui.Find("GiftRequestedPopup(Clone)"));
        SendMassGiftPopup.ShowPopup();
        EngineHost.Run(0.3f);
        Ui.Tap("SendMassGiftPopup(Clone)/Send");
        Assert.NotNull(Ui.Find("GiftSentPopup(Clone)"));
        // Both mass sends target all three friends, 100002 to 100004, in one request each.
        Assert.Equal(new[] { "UNLOCK to [100002,100003,100004]", "LIFE to [100002,100003,100004]" }, AppRequests.sent);
    }

    [Fact]
    public void WithoutTheInviteViewAMessageSaysNoFriendCanGetAGift()
    {
        // Without the invite view the no-friend case shows a ConfirmPopup message instead.
        using (Ui.Without("GiftNotSentInvitePopup"))
        {
            SendGiftPopup.ShowPopup(null);
        }
        Assert.Equal("None of your friends can get a gift now. Invite more friends!", Ui.Text("ConfirmPopup(Clone)/Text"));
    }
}
