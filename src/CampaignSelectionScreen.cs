using System.Collections.Generic;

/// <summary>
/// Campaign choice: one CampaignSelectionButton per campaign, each handed this screen.
/// </summary>
public class CampaignSelectionScreen : IngamePopup
{
    /// <summary>
    /// Inactive button under the list that each campaign's button is copied from.
    /// </summary>
    [Required]
    public CampaignSelectionButton buttonTemplate;
    readonly List<CampaignSelectionButton> buttons = new List<CampaignSelectionButton>();

    protected override void ManualAwake()
    {
        base.ManualAwake();
        UIUtils.Fill(buttons, buttonTemplate, The.campaigns.campaignConfigs, (button, config) =>
        {
            button.campaign = config.campaign;
            button.campaignSelectionScreen = this;
        });
    }

    public void DisableAllButtons()
    {
        foreach (CampaignSelectionButton button in buttons)
        {
            button.Disable();
        }
    }

    public void StartCampaign(Campaign campaign)
    {
        The.scenesLogic.LoadWorldMap(campaign);
    }
}
