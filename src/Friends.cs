using System;
using System.Collections.Generic;
using System.Linq;
using Social;

/// <summary>
/// The player's friends from the social service and the app requests sent to them.
/// </summary>
public static class Friends
{
    /// <summary>
    /// Empty until the player has logged in.
    /// </summary>
    public static List<FriendInfo> GetFriends()
    {
        return Auth.IsAuthorized() ? FriendList.Load().Select(FriendInfo.DeserializeJson).ToList() : new List<FriendInfo>();
    }

    public static GenderKind GetMyGender()
    {
        return (GenderKind)Prefs.GetInt(PrefsKind.PlayerGender);
    }

    /// <summary>
    /// Friends come with the sign-in.
    /// </summary>
    public static bool IsFriendsSupported()
    {
        return Auth.IsAuthorized();
    }

    /// <summary>
    /// LIFE is what the player sends, so it waits for the gift interval; any other type is asked of
    /// the friends and needs only friends.
    /// </summary>
    public static bool CanRequest(GiftType giftType)
    {
        return giftType == GiftType.LIFE ? Auth.CanGiftsBeSentNow() : Auth.CanGiftsBeSentInGeneral();
    }

    /// <summary>
    /// Asks the friends for giftType; once asked, onDone runs and GiftRequestedPopup shows.
    /// </summary>
    public static void RequestGifts(List<FriendInfo> friends, GiftType giftType, Action onDone, string message = "")
    {
        AppRequests.Send(giftType.ToString(), friends.Select(f => f.id), message, () => Done(onDone, GiftRequestedPopup.ShowPopup));
    }

    /// <summary>
    /// Sends each friend a life and starts the gift interval; then onDone runs and GiftSentPopup shows.
    /// </summary>
    public static void SendGifts(List<FriendInfo> friends, Action onDone)
    {
        AppRequests.Send(GiftType.LIFE.ToString(), friends.Select(f => f.id), string.Empty, () =>
        {
            Auth.GiftsSent();
            Done(onDone, GiftSentPopup.ShowPopup);
        });
    }

    static void Done(Action onDone, Action<Action> showPopup)
    {
        if (onDone != null)
        {
            onDone();
        }
        showPopup(null);
    }

    /// <summary>
    /// The invite dialog, where the player picks whom to invite.
    /// </summary>
    public static void Invite(Action onDone)
    {
        AppRequests.Send("INVITE", Enumerable.Empty<string>(), Localization.Get("InviteMessage"), onDone);
    }
}
