/*
 * Announces a gold bonus. ShowPopup fills the preloaded popup's title, keeps onClose and starts
 * the animation; without the prefab, only a warning is logged and onClose never runs.
 */
using UnityEngine;
using System;

public class BonusPopupGold : IngamePopup
{
    public UILabel PopupName;

    public static void ShowPopup(BonusResponse bonusResponse, Action onClose = null)
    {
        if (!PopupManager.PopupExists(typeof(BonusPopupGold)))
        {
            Debug.LogWarning("Popup not found: BonusPopupGold");
            return;
        }

        BonusPopupGold popup = PrefabLibrary.GetPreloadedPopup(typeof(BonusPopupGold)) as BonusPopupGold;

        popup.SetBonus(bonusResponse);

        popup.onClose = onClose;

        popup.StartAnimation();
    }

    public void SetBonus(BonusResponse bonusResponse)
    {
        // The reward's name goes into the first format slot of the localized text.
        PopupName.text = String.Format(Localization.Get("GiftGotGold"),
                                       RewardHelper.GetRewardName(bonusResponse, true));
    }
}
