/// <summary>
/// Video ad placements, with None as the zero default.
/// </summary>
public enum VideoAdsPlace
{
	None,
	BeforeLose,
	WorldMapAndShop,
	LoseLevelAuto,
	WinLevelAuto,
	ScheduledGift,
	LoadingScreen
}
