/// <summary>
/// The store or partner this build is published through, read from settings.json.
/// </summary>
public class PartnerSetup
{
    public PartnerKind partner;
}
