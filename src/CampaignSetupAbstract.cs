using System.Collections.Generic;

/// <summary>
/// The game's campaigns, in play order, and their sizes.
/// </summary>
public abstract class CampaignSetupAbstract
{
    public const int MaxStarsPerLevel = 3;
    const int LevelsPerCampaign = 20;

    public List<CampaignConfig> campaignConfigs = new List<CampaignConfig>();

    protected CampaignSetupAbstract()
    {
        for (Campaign campaign = Campaign.FirstCampaign; campaign <= Campaign.FifthCampaign; campaign++)
        {
            campaignConfigs.Add(new CampaignConfig { campaign = campaign, type = LevelType.Normal, levelCount = LevelsPerCampaign });
        }
    }

    /// <summary>
    /// 0 for a campaign the game does not have.
    /// </summary>
    public int GetLevelCount(Campaign campaign)
    {
        CampaignConfig config = campaignConfigs.Find(c => c.campaign == campaign);
        return config != null ? config.levelCount : 0;
    }

    public int GetMaxStarsInCampaign(Campaign campaign)
    {
        return GetLevelCount(campaign) * MaxStarsPerLevel;
    }
}
