using System;
using Boomlagoon.JSON;

/// <summary>
/// A bonus the player is given, as the server sends it or as made here from a reward or a bonus.
/// </summary>
public class BonusResponse
{
    public string bonusId;
    public RewardType rewardType;
    public int amount;
    /// <summary>
    /// For ITEM and BOOSTER rewards: the artifact or spell given.
    /// </summary>
    public string item;

    public BonusResponse()
    {
    }

    public BonusResponse(Reward reward)
    {
        rewardType = reward.rewardType;
        amount = reward.amount;
    }

    /// <summary>
    /// The bonus's first reward under the bonus's id.
    /// </summary>
    public static BonusResponse GetAsBonusResponse(Bonus bonus)
    {
        return new BonusResponse(bonus.rewards[0]) { bonusId = bonus.id };
    }

    public static BonusResponse DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }
        RewardType type;
        Enum.TryParse(source.GetString("rewardType"), out type);
        return new BonusResponse()
        {
            bonusId = source.GetString("bonusId"),
            rewardType = type,
            amount = (int)source.GetLong("amount"),
            item = source.GetString("item"),
        };
    }
}
