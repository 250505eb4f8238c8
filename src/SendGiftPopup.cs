/*
 * Shows a gift dialog for one friend when gifts can be sent now. Otherwise it opens a timer popup
 * if gifting is allowed in general, or an invite popup if not. SetFriendInfo stores the target,
 * which the send handler reads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SendGiftPopup : IngamePopup
{
	public UISprite Loading;
	public UITexture PhotoTexture;
	public UILabel FriendNameLabel;
	public UIButton SendGiftButton;
	private FriendInfo friendInfo;

	public static void ShowPopup(FriendInfo friendInfo, Action onClose = null)
	{
		if (Auth.CanGiftsBeSentNow())
		{
			SendGiftPopup popUpSendGift = PrefabLibrary.GetPreloadedPopup(typeof(SendGiftPopup)) as SendGiftPopup;
			popUpSendGift.SetFriendInfo(friendInfo);
			popUpSendGift.onClose = onClose;
			popUpSendGift.StartAnimation();
		}
		else if (Auth.CanGiftsBeSentInGeneral())
		{
			GiftNotSentTimerPopup.ShowPopup(onClose);
		}
		else
		{
			GiftNotSentInvitePopup.ShowPopup(onClose);
		}
	}

	protected override void ManualStart()
	{
		EventDelegate.Set(SendGiftButton.onClick, delegate ()
		{
			// Reads the friendInfo field when the button is clicked, so it sends to whichever
			// friend was set last, and passes Close along to SendGifts.
			Friends.SendGifts(new List<FriendInfo> {friendInfo}, Close);
		});
	}
	
	public void SetFriendInfo(FriendInfo newFriendInfo)
	{
		// A null friend is logged and replaced by the unknown-user placeholder, so the photo and
		// name calls below always get an object.
		if (newFriendInfo == null)
		{
			Debug.LogError("Sending gift to null?!");
			newFriendInfo = FriendInfo.GetUnknownUser();
		}

		friendInfo = newFriendInfo;
		
		friendInfo.GetPhoto(Loading.gameObject, PhotoTexture.gameObject);
		FriendNameLabel.text = friendInfo.GetFullName();

		if (SendGiftButton != null)
			AutoFocusButton.Set(SendGiftButton.gameObject);
	}

	protected internal override bool AutofocusSetFromCode()
	{
		return true;
	}
}
