/*
 * Start popup for a bonus level. ShowPopup reuses the preloaded instance when one is registered.
 * It stores the level, fills the star requirement and the first reward, then runs the base Init.
 * Without that instance it falls back to DifficultySelectorPopup.ShowPopup. StartBonusLevel starts
 * the stored level.
 */
using System;
using UnityEngine;

public class PopupBonusStart : DifficultySelectorPopup {
    [Required]
    public UILabel StarAmountTxt;

	public UILabel	RewardTxt;
    public UILabel RewardFullTxt;
    public UISprite RewardIcon;

    public LevelConfigAbstract level;

    public static void ShowPopup(Action onClose = null, LevelConfigAbstract level = null) {
        if (PopupManager.PopupExists(typeof(PopupBonusStart))) {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(PopupBonusStart)) as PopupBonusStart;
            popup.onClose = onClose;
            popup.StartAnimation();
            popup.level = level;
            popup.SetLevel(level);

            popup.Init();
        } else {
            DifficultySelectorPopup.ShowPopup(level, onClose);
        }
    }

    protected override void ManualAwake() {
    }

    public void Init(){
        // Shows the player's total stars against the required count only when the level needs
        // stars.
        if(level.levelParameters.requirementsAutomatic.stars > 0){
            NGUITools.SetActive(StarAmountTxt.gameObject, true);
            StarAmountTxt.text = ProgressLogic.GetTotalStars() + " / " + level.levelParameters.requirementsAutomatic.stars;
        } else {
            NGUITools.SetActive(StarAmountTxt.gameObject, false);
        }

        if(level.levelParameters.rewards.Count > 0){
            // Only the first reward is shown; with no rewards, every reward widget is hidden.
            var reward = level.levelParameters.rewards[0];
	        if(RewardTxt != null){
                NGUITools.SetActive(RewardTxt.gameObject, true);
	        	RewardTxt.text =  RewardHelper.GetRewardName(new BonusResponse(reward), false);
	        }

            if(RewardFullTxt != null){
                NGUITools.SetActive(RewardFullTxt.gameObject, true);
                RewardFullTxt.text = RewardHelper.GetRewardName(new BonusResponse(reward), true);
            }

            if(RewardIcon != null){
                NGUITools.SetActive(RewardIcon.gameObject, true);
                RewardIcon.spriteName = RewardHelper.GetRewardSpriteName(reward);
            }
        } else {
            if(RewardTxt != null){
                NGUITools.SetActive(RewardTxt.gameObject, false);
            }
            if(RewardFullTxt != null){
                NGUITools.SetActive(RewardFullTxt.gameObject, false);
            }
            if(RewardIcon != null){
                NGUITools.SetActive(RewardIcon.gameObject, false);
            }
        }

        // The base Init runs after the labels are filled, and a level must already be set.
        base.Init();
    }

    public void StartBonusLevel() {
        StartLevel(level);
    }
}
