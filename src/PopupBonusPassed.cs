/*
 * Adds reward display to the level-won popup after the base start has run. Only the first reward
 * of the current level is shown, as a short name, a full name and an icon. With an empty reward
 * list, all three widgets are hidden instead. Each widget is optional and skipped when unassigned.
 */
using UnityEngine;

public class PopupBonusPassed : WinLevelPopup
{

    public UILabel RewardTxt;
    public UILabel RewardFullTxt;

    public UISprite RewardIcon;

    protected override void ManualStart()
    {
        base.ManualStart();


        // With three rewards, only rewards[0] is shown, and the others are ignored here.
        if(currentLevel.levelParameters.rewards.Count > 0)
        {
            Reward reward = currentLevel.levelParameters.rewards[0];

            if(RewardTxt != null)
            {
                // Each reward widget is reactivated because an earlier showing with no rewards
                // may have hidden it.
                NGUITools.SetActive(RewardTxt.gameObject, true);
                // The short and full labels use the same name helper; the full one passes true as
                // a second argument.
                RewardTxt.text = RewardHelper.GetRewardName(new BonusResponse(reward));
            }

            if (RewardFullTxt != null)
            {
                NGUITools.SetActive(RewardFullTxt.gameObject, true);
                RewardFullTxt.text = RewardHelper.GetRewardName(new BonusResponse(reward), true);
            }

            if (RewardIcon != null)
            {
                NGUITools.SetActive(RewardIcon.gameObject, true);
                RewardIcon.spriteName = RewardHelper.GetRewardSpriteName(reward);
            }
        }
        else
        {
            if (RewardTxt != null)
            {
                NGUITools.SetActive(RewardTxt.gameObject, false);
            }

            if (RewardFullTxt != null)
            {
                NGUITools.SetActive(RewardFullTxt.gameObject, false);
            }

            if (RewardIcon != null)
            {
                NGUITools.SetActive(RewardIcon.gameObject, false);
            }
        }
    }
}
