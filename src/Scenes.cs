/// <summary>
/// Scene identifiers Loader to WorldMap take 0 to 3, and Editor is 16.
/// </summary>
public enum Scenes
{
	Loader,
	Menu,
	Game,
	WorldMap,
	Editor = 16
}
