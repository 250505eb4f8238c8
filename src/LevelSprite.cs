/// <summary>
/// Thirteen map sprite states covering levels, bonus levels and Hidden; LevelMapDone is the zero
/// default.
/// </summary>
public enum LevelSprite
{
	LevelMapDone,
	LevelMapCurrent,
	LevelMapLocked,
	LevelMapRequirementsLocked,
	LevelMapRequirementsLockedMet,
	LevelMapRequirementsCurrentLocked,
	LevelMapRequirementsCurrentMet,
	LevelMapRequirementsCurrentUnlocked,
	LevelMapRequirementsDone,
	BonusLevelDone,
	BonusLevelCurrent,
	BonusLevelLocked,
	Hidden
}
