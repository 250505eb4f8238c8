/// <summary>
/// Four stash states, from Disabled at 0 to Enabled at 3.
/// </summary>
public enum StashState
{
	Disabled,
	NotReadyToBeEnabled,
	ReadyToBeEnabled,
	Enabled
}
