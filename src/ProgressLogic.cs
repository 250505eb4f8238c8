/// <summary>
/// The player's progress over the game's campaigns: scores, stars and unlocked campaigns.
/// </summary>
public static class ProgressLogic
{
    public static int GetLevelScores(Campaign campaign, int index)
    {
        return The.progress.GetLevelScore(campaign, index);
    }

    /// <summary>
    /// Stars the score earns in the level: the number of thresholds it reaches.
    /// </summary>
    public static int GetStars(LevelConfigAbstract level, int score)
    {
        int stars = 0;
        while (stars < CampaignSetupAbstract.MaxStarsPerLevel && score >= level.GetNeededScoreFor(stars + 1))
        {
            stars++;
        }
        return stars;
    }

    /// <summary>
    /// A level is completed once a score has been saved for it.
    /// </summary>
    public static bool IsLevelCompleted(LevelConfigAbstract level)
    {
        return GetLevelScores(level.levelParameters.campaign, level.levelParameters.index) > 0;
    }

    public static int GetStarsInCampaign(Campaign campaign)
    {
        int stars = 0;
        for (int i = 0; i < The.campaigns.GetLevelCount(campaign); i++)
        {
            stars += The.progress.GetLevelStars(campaign, i);
        }
        return stars;
    }

    /// <summary>
    /// Stars earned in every campaign plus the stars bought.
    /// </summary>
    public static int GetTotalStars()
    {
        int stars = The.progress.GetBoughtStars();
        foreach (CampaignConfig config in The.campaigns.campaignConfigs)
        {
            stars += GetStarsInCampaign(config.campaign);
        }
        return stars;
    }

    /// <summary>
    /// The first campaign of each type is open from the start; the others once unlocked.
    /// </summary>
    public static bool IsCampaignUnlocked(Campaign campaign)
    {
        CampaignConfig config = The.campaigns.campaignConfigs.Find(c => c.campaign == campaign);
        return config != null && (The.campaigns.campaignConfigs.Find(c => c.type == config.type) == config
            || The.progress.IsCampaignUnlocked(campaign));
    }

    /// <summary>
    /// The last unlocked campaign of the type, or None when the game has none.
    /// </summary>
    public static Campaign GetMaxUnlockedCampaign(LevelType levelType)
    {
        Campaign max = Campaign.None;
        foreach (CampaignConfig config in The.campaigns.campaignConfigs)
        {
            if (config.type == levelType && IsCampaignUnlocked(config.campaign))
            {
                max = config.campaign;
            }
        }
        return max;
    }
}
