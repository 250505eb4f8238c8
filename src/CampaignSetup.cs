/// <summary>
/// Concrete campaign setup that declares only an empty public constructor.
/// </summary>
public class CampaignSetup : CampaignSetupAbstract {

    public CampaignSetup() {
    }
}
