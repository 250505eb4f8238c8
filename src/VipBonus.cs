using System.Collections.Generic;

/// <summary>
/// A bonus for premium account holders.
/// </summary>
public class VipBonus : Bonus
{
    public VipBonus(string id, Reward reward) : base(id, new List<Reward> { reward })
    {
    }
}
