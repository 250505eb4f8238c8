/*
 * Shows the gift popup for a ruby reward, using the preloaded instance. If none is registered, it
 * only logs a warning.
 */
using System;
using UnityEngine;

public class BonusPopupRuby : IngamePopup {

	public UILabel	PopupName;

	public static void ShowPopup(BonusResponse bonusResponse, Action onClose = null){
        if(!PopupManager.PopupExists(typeof(BonusPopupRuby))){
            Debug.LogWarning("Popup not found: BonusPopupRuby"); return;
        }
		var popup = PrefabLibrary.GetPreloadedPopup(typeof(BonusPopupRuby)) as BonusPopupRuby;

		popup.SetBonus(bonusResponse);
		popup.onClose = onClose;
		popup.StartAnimation();
	}

	public void SetBonus(BonusResponse bonusResponse){
		// The localized format gets the full reward name and a gender value from the player's
		// gender.
		PopupName.text = string.Format(Localization.Get("GiftGotRuby"), RewardHelper.GetRewardName(bonusResponse, true), LanguageUtils.GetGender(Friends.GetMyGender()));
	}
}
