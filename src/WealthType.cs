/// <summary>
/// Values run from RUBIES at 1 to UNLIMITED_LIVES at 7, so no member is zero.
/// </summary>
public enum WealthType
{
	RUBIES = 1,
	PREMIUM_ACCOUNT,
	PREMIUM_ACCOUNT_SUBSCRIPTION,
	LIVES,
	BONUS_RUBIES,
	NO_ADS,
	UNLIMITED_LIVES
}
