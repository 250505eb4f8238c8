using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lists the player's friends; its button sends them gifts (SendMassGiftPopup) or asks them for
/// giftType (the ask popups), then closes.
/// </summary>
public class MassPopupGeneral : IngamePopup
{
    public GiftType giftType;
    /// <summary>
    /// Inactive entry under the list that each friend's name and photo are copied into.
    /// </summary>
    [Required]
    public FriendButton friendTemplate;
    readonly List<FriendButton> entries = new List<FriendButton>();
    List<FriendInfo> friends = new List<FriendInfo>();

    public void ReloadFriends()
    {
        friends = Friends.GetFriends();
        UIUtils.Fill(entries, friendTemplate, friends, (entry, friend) =>
        {
            entry.SetFriendInfo(friend);
            entry.ManualStart();
        });
    }

    /// <summary>
    /// The send button.
    /// </summary>
    public void SendToAll()
    {
        if (this is SendMassGiftPopup)
        {
            Friends.SendGifts(friends, Close);
        }
        else
        {
            Friends.RequestGifts(friends, giftType, Close);
        }
    }
}
