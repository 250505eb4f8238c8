/*
 * Opens the mass gift popup for a gift type, defaulting to lives, when Friends allows requesting
 * it. Otherwise it falls back to the same timer or invite popups as the single-gift flow.
 */
using UnityEngine;
using System;

public class SendMassGiftPopup : MassPopupGeneral
{
	public static bool PopupExists()
	{
		return PopupManager.PopupExists(typeof(SendMassGiftPopup));
	}

	public static void ShowPopup(GiftType giftType = GiftType.LIFE, Action onClose = null)
	{
		bool canRequest = Friends.CanRequest(giftType);
		// The mass popup is chosen by Friends.CanRequest for the gift type, not by the Auth check
		// that the single-gift popup uses.
		if (canRequest)
		{
			if (PopupManager.PopupExists(typeof(SendMassGiftPopup)))
			{
				SendMassGiftPopup popUpSendMassGift = PrefabLibrary.GetPreloadedPopup(typeof(SendMassGiftPopup)) as SendMassGiftPopup;
				popUpSendMassGift.giftType = giftType;
				popUpSendMassGift.ReloadFriends();
				popUpSendMassGift.onClose = onClose;
				popUpSendMassGift.StartAnimation();
			}
			else
			{
				// With the prefab missing, nothing is shown and onClose is never invoked.
				Debug.LogError("SendMassGiftPopup not found!");
			}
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
}
