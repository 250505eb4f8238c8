/// <summary>
/// Actions a level button can take; NoAction is the zero default.
/// </summary>
public enum LevelButtonAction
{
	NoAction,
	StartLevel,
	ShowLevelRequirements,
	ShowLevelUnlock,
	CampaignUnlockScreen,
	ShowBonusPopupStart,
	ShowBonusPopupLocked
}
