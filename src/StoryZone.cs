/// <summary>
/// Story zones by scene, with None as the zero default.
/// </summary>
public enum StoryZone
{
	None,
	Worldmap,
	Mainmenu,
	Ingame
}
