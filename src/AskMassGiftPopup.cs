/*
 * Shows the preloaded mass gift-request popup when Friends allows requesting the given gift type.
 * Before animating, it sets the popup's gift type, friend list and close callback for that
 * showing. When nothing can be requested, the invite-friends popup opens instead and receives the
 * same callback.
 */
using UnityEngine;

public class AskMassGiftPopup : MassPopupGeneral
{
    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(AskMassGiftPopup));
    }

    public static void ShowPopup(GiftType giftType = GiftType.GIFT, System.Action onClose = null)
    {
		if (Friends.CanRequest(giftType))
		{
	        if (PopupExists())
	        {
	            AskMassGiftPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(AskMassGiftPopup)) as AskMassGiftPopup;
	            // The gift type is set before ReloadFriends, so the reload runs with this
	            // showing's type.
	            popup.giftType = giftType;
	            popup.ReloadFriends();
	            popup.onClose = onClose;
	            popup.StartAnimation();
	        }
	        else
	        {
	            Debug.LogError("SendMassGiftPopup not found!");
	        }
		}
		else
		{
			InviteFriendsPopup.ShowPopup(onClose, false);
		}
    }

}
