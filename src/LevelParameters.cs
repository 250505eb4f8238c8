using System;
using System.Collections.Generic;

/// <summary>
/// Where a level is and what it needs and gives.
/// </summary>
[Serializable]
public class LevelParameters
{
    public Campaign campaign;
    /// <summary>
    /// Position in the campaign, from 0.
    /// </summary>
    public int index;
    /// <summary>
    /// Number shown to the player, counted over all campaigns from 1.
    /// </summary>
    public int indexTotal;
    public LevelType levelType;
    /// <summary>
    /// What the player must have to play it, checked by the game itself.
    /// </summary>
    public LevelRequirements requirementsAutomatic = new LevelRequirements();
    public List<Reward> rewards = new List<Reward>();
}
