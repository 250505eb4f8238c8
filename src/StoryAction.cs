/// <summary>
/// Two story actions, with ShowPopup as the zero default.
/// </summary>
public enum StoryAction
{
	ShowPopup,
	SpawnObjects
}
