/// <summary>
/// Game types numbered from 0, with None as the default value.
/// </summary>
public enum GameType
{
	None,
	Dev,
	Skirmish,
	Campaign,
	Network,
	AfterNetwork
}
