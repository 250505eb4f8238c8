using System;

/// <summary>
/// A level as the GUI sees it: where it is, what it asks and the scores its stars need.
/// </summary>
[Serializable]
public abstract class LevelConfigAbstract
{
    public LevelParameters levelParameters = new LevelParameters();

    /// <summary>
    /// The score that earns the given number of stars (1 to 3).
    /// </summary>
    public abstract int GetNeededScoreFor(int stars);

    /// <summary>
    /// Seconds the level lasts.
    /// </summary>
    public abstract int GetTimeLimit();

    public abstract string GetTargetText();

    public abstract string GetFullTargetText();
}
