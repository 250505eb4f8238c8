using System;

/// <summary>
/// A level given by its star thresholds, time limit and target texts.
/// </summary>
[Serializable]
public class LevelConfig : LevelConfigAbstract
{
    /// <summary>
    /// Scores needed for one, two and three stars.
    /// </summary>
    public int[] starScores = new int[CampaignSetupAbstract.MaxStarsPerLevel];
    public int timeLimit;
    public string targetText;
    public string fullTargetText;

    public override int GetNeededScoreFor(int stars)
    {
        return starScores[stars - 1];
    }

    public override int GetTimeLimit()
    {
        return timeLimit;
    }

    public override string GetTargetText()
    {
        return targetText;
    }

    public override string GetFullTargetText()
    {
        return fullTargetText;
    }
}
