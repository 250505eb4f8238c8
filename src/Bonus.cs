using System.Collections.Generic;

/// <summary>
/// A bonus the player can be given: its id and its rewards.
/// </summary>
public class Bonus
{
    public string id;
    public List<Reward> rewards;

    public Bonus(string id, List<Reward> rewards)
    {
        this.id = id;
        this.rewards = rewards;
    }
}
