/// <summary>
/// Level progress states, with Unknown as the zero default.
/// </summary>
public enum LevelStatus
{
	Unknown,
	Locked,
	Unlocked,
	Completed
}
