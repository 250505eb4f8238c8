/*
 * Announces a stars bonus. ShowPopup fills the preloaded popup's title before starting the
 * animation and keeps onClose; without the prefab, it only logs a warning, so onClose never runs.
 */
using UnityEngine;
using System;

public class BonusPopupStars : IngamePopup
{
    public UILabel PopupName;

    public static void ShowPopup(BonusResponse bonusResponse, Action onClose = null)
    {
        if (!PopupManager.PopupExists(typeof(BonusPopupStars)))
        {
            Debug.LogWarning("Popup not found: BonusPopupStars");
            return;
        }

        BonusPopupStars popup = PrefabLibrary.GetPreloadedPopup(typeof(BonusPopupStars)) as BonusPopupStars;

        popup.SetBonus(bonusResponse);

        popup.onClose = onClose;

        popup.StartAnimation();
    }

    public void SetBonus(BonusResponse bonusResponse)
    {
        // The reward's name fills the first format slot of the localized GiftGotStars text.
        PopupName.text = String.Format(Localization.Get("GiftGotStars"),
                                       RewardHelper.GetRewardName(bonusResponse, true));
    }
}
