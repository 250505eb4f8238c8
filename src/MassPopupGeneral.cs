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
    /// Inactive label under the list that each friend's name is copied from.
    /// </summary>
    [Required]
    public UILabel friendTemplate;
    readonly List<UILabel> entries = new List<UILabel>();
    List<FriendInfo> friends = new List<FriendInfo>();

    public void ReloadFriends()
    {
        friends = Friends.GetFriends();
        UIUtils.Fill(entries, friendTemplate, friends, (label, friend) => label.text = friend.GetFullName());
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
