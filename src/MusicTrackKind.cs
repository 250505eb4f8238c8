/// <summary>
/// Music tracks by screen, with None as the zero default.
/// </summary>
public enum MusicTrackKind
{
	None,
	MainMenu,
	InGame,
	FinalScreen,
	Map,
	Starring
}
