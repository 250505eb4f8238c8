/// <summary>
/// Two placements for the difficulty star widget; DifficultyPopup is the zero default.
/// </summary>
public enum DifficultyStarWidgetPlace
{
	DifficultyPopup,
	WinLevelPopup
}
