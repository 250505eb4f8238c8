/// <summary>
/// Three level types, with Normal as the zero default.
/// </summary>
public enum LevelType
{
	Normal,
	Locker,
	BonusLevel
}
