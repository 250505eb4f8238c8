using System.Collections.Generic;

/// <summary>
/// A bonus given once per player.
/// </summary>
public class OneTimeBonus : Bonus
{
    public OneTimeBonus(string id, Reward reward) : base(id, new List<Reward> { reward })
    {
    }
}
