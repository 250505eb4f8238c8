/*
 * Displays one reward as a sprite and an amount text taken from RewardHelper, then resizes the
 * sprite using MaxSpriteDimension; it also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class OfferRewardEntry : MonoBehaviour 
{
    [Required]
    public UISprite rewardImage;
    [Required]
    public UILabel rewardCounter;

    public int MaxSpriteDimension = 80;

    public void SetReward(Reward reward)
    {
        rewardImage.spriteName = RewardHelper.GetRewardSpriteName(reward);
        rewardCounter.text = RewardHelper.GetRewardAmount(reward.rewardType, reward.amount);

        SyncSpriteSize();
    }

    private void SyncSpriteSize()
    {
        rewardImage.MakePixelPerfect(MaxSpriteDimension);
    }
}
