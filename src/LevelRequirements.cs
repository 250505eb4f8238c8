using System;

/// <summary>
/// What a level asks of the player before it can be played.
/// </summary>
[Serializable]
public class LevelRequirements
{
    /// <summary>
    /// Total stars needed; 0 needs none.
    /// </summary>
    public int stars;
}
