using System;
using UnityEngine;

/// <summary>
/// Asks the player to invite friends; its button sends the invite through the social service.
/// </summary>
public class InviteFriendsPopup : IngamePopup
{
    /// <summary>
    /// With inviteAtOnce, or without the prefab, the invite is sent straight away and onClose runs
    /// when it is done.
    /// </summary>
    public static void ShowPopup(Action onClose, bool inviteAtOnce)
    {
        if (inviteAtOnce || !PopupManager.PopupExists(typeof(InviteFriendsPopup)))
        {
            Friends.Invite(onClose);
            return;
        }
        var popup = PrefabLibrary.GetPreloadedPopup(typeof(InviteFriendsPopup)) as InviteFriendsPopup;
        popup.onClose = onClose;
        popup.StartAnimation();
    }

    /// <summary>
    /// The invite button: invites, then closes.
    /// </summary>
    public void Invite()
    {
        Friends.Invite(Close);
    }
}
