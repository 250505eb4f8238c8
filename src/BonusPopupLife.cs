/*
 * Shows the gift popup for an extra-life reward. ShowPopup takes the preloaded popup, fills its
 * title from the reward, sets the close callback and animates it in. If no such popup is
 * registered, it logs a warning and does nothing.
 */
using System;
using UnityEngine;

public class BonusPopupLife : IngamePopup {

	public UILabel	PopupName;

	public static void ShowPopup(BonusResponse bonusResponse, Action onClose = null){
        if(!PopupManager.PopupExists(typeof(BonusPopupLife))){
            Debug.LogWarning("Popup not found: BonusPopupLife"); return;
        }
		var popup = PrefabLibrary.GetPreloadedPopup(typeof(BonusPopupLife)) as BonusPopupLife;

		popup.SetBonus(bonusResponse);
		popup.onClose = onClose;
		popup.StartAnimation();
	}

	public void SetBonus(BonusResponse bonusResponse){
        if (bonusResponse != null) {
            // The localized text gets the reward name and a gender value from the player's gender;
            // a null response puts 0 in place of the name.
            PopupName.text = string.Format(Localization.Get("GiftGotLife"), RewardHelper.GetRewardName(bonusResponse, true), LanguageUtils.GetGender(Friends.GetMyGender()));
        } else {
            PopupName.text = string.Format(Localization.Get("GiftGotLife"), 0, LanguageUtils.GetGender(Friends.GetMyGender()));
            Debug.Log("Null bonus response!");
        }
	}
}
