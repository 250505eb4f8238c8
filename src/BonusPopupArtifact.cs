/*
 * Shows the artifact a bonus gives. ShowPopup takes the preloaded popup, fills its sprite and
 * title from the bonus through SetBonus, keeps onClose and starts the show animation.
 */
using UnityEngine;
using System;

public class BonusPopupArtifact : IngamePopup
{
    public UILabel PopupName;

    public UISprite ArtifactTexture;

    public static void ShowPopup(BonusResponse bonusResponse, Action onClose = null)
    {
        // Without the prefab, only a warning is logged and onClose never runs.
        if (!PopupManager.PopupExists(typeof(BonusPopupArtifact)))
        {
            Debug.LogWarning("Popup not found: BonusPopupArtifact");
            return;
        }

        BonusPopupArtifact popup = PrefabLibrary.GetPreloadedPopup(typeof(BonusPopupArtifact)) as BonusPopupArtifact;

        popup.SetBonus(bonusResponse);

        popup.onClose = onClose;

        popup.StartAnimation();
    }

    public void SetBonus(BonusResponse bonusResponse)
    {
        ArtifactTexture.spriteName = RewardHelper.GetRewardSpriteName(bonusResponse);

        PopupName.text = String.Format(Localization.Get("GiftGotArtifact"),
                                       RewardHelper.GetRewardName(bonusResponse));
    }
}
