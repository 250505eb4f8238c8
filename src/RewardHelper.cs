/// <summary>
/// How rewards are shown: amounts, names (from Localization, key "Reward" + reward type) and
/// sprite names.
/// </summary>
public static class RewardHelper
{
    /// <summary>
    /// Empty for NOADS, which has no amount.
    /// </summary>
    public static string GetRewardAmount(RewardType rewardType, int amount)
    {
        return rewardType == RewardType.NOADS ? string.Empty : amount.ToString();
    }

    /// <summary>
    /// The reward's name (an item's own name for ITEM and BOOSTER); the full form puts the amount
    /// before it.
    /// </summary>
    public static string GetRewardName(BonusResponse bonusResponse, bool full = false)
    {
        string name = Localization.Get(string.IsNullOrEmpty(bonusResponse.item)
            ? "Reward" + bonusResponse.rewardType : bonusResponse.item);
        string amount = GetRewardAmount(bonusResponse.rewardType, bonusResponse.amount);
        return full && amount.Length > 0 ? amount + " " + name : name;
    }

    public static string GetRewardSpriteName(BonusResponse bonusResponse)
    {
        return IconsHelper.Convert(bonusResponse.rewardType, bonusResponse.item ?? string.Empty);
    }

    public static string GetRewardSpriteName(Reward reward)
    {
        return IconsHelper.Convert(reward.rewardType);
    }
}
