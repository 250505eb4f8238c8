/// <summary>
/// Shop sections to focus on, with None as the zero default.
/// </summary>
public enum ShopFocusType
{
	None,
	Ruby,
	Life,
	PremiumAccount,
	PremiumAccountSell,
	Star,
	Gold,
	RemoveAds
}
