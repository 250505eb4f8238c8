using System;

/// <summary>
/// An amount of one kind of reward.
/// </summary>
[Serializable]
public class Reward
{
    public RewardType rewardType;
    public int amount;

    public Reward()
    {
    }

    public Reward(RewardType rewardType, int amount)
    {
        this.rewardType = rewardType;
        this.amount = amount;
    }
}
