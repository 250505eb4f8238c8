/// <summary>
/// Eight upper-case reward types, with RUBIES as the zero default.
/// </summary>
public enum RewardType
{
	RUBIES,
	GOLD,
	ITEM,
	LIFE,
	STARS,
	UNLIMITED_LIVES,
	BOOSTER,
	NOADS
}
