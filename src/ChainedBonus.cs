using System.Collections.Generic;

/// <summary>
/// A bonus given on days in a row, one reward a day.
/// </summary>
public class ChainedBonus : Bonus
{
    /// <summary>
    /// Days in the chain.
    /// </summary>
    public int count;

    public ChainedBonus(string id, List<Reward> rewards, int count) : base(id, rewards)
    {
        this.count = count;
    }
}
