/// <summary>
/// Unlock states numbered from Completed at 0 to Locked at 5.
/// </summary>
public enum UnlockState
{
	Completed,
	Unlocked,
	LockedAllMet,
	LockedAutomaticMet,
	LockedAutomaticNotMet,
	Locked
}
