/// <summary>
/// Twelve resource types, with Ruby as the zero default.
/// </summary>
public enum ResourceType
{
	Ruby,
	Life,
	PremiumAccount,
	Gift,
	Star,
	Gold,
	Friends,
	Campaigns,
	Mail,
	Booster,
	Artifact,
	NoAds
}
