using UnityEngine;

/// <summary>
/// A level's rewards; hidden when it has none.
/// </summary>
public class RewardPanelAbstract : MonoBehaviour
{
    public UILabel rewardLabel;

    public void Sync(LevelConfigAbstract level)
    {
        var rewards = level.levelParameters.rewards;
        NGUITools.SetActiveSelf(gameObject, rewards.Count > 0);
        rewardLabel.text = string.Join(" ", rewards.ConvertAll(r => RewardHelper.GetRewardAmount(r.rewardType, r.amount)));
    }
}
