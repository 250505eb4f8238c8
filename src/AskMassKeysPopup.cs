/*
 * Does the same for key requests, with UNLOCK as the default type. If its own popup is missing, it
 * passes the type and callback to AskMassGiftPopup.ShowPopup, which checks CanRequest again.
 */
using UnityEngine;

public class AskMassKeysPopup : AskMassGiftPopup
{
    /// <summary>
    /// This hides the base static method rather than overriding it, so AskMassGiftPopup.PopupExists
    /// still checks the gift popup.
    /// </summary>
    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(AskMassKeysPopup));
    }

	public static void ShowPopup(GiftType giftType = GiftType.UNLOCK, System.Action onClose = null)
    {
		if(Friends.CanRequest(giftType))
		{
	        if (PopupExists())
	        {
	            AskMassKeysPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(AskMassKeysPopup)) as AskMassKeysPopup;
	            popup.giftType = giftType;
	            popup.ReloadFriends();
	            popup.onClose = onClose;
	            popup.StartAnimation();
	        }
	        else
	        {
	            Debug.LogWarning("AskMassKeysPopup not exists! Showing - AskMassGiftPopup :////");
	            AskMassGiftPopup.ShowPopup(giftType, onClose);
	        }
		}
		else
		{
			// Unlike the gift popup, this branch does not pass onClose, so that callback never
			// runs here.
			ConfirmPopup.ShowPopup(Localization.Get("NoFriendsToRequestKey"));
		}
    }

}
