/// <summary>
/// Four game kinds, with Dev as the zero default.
/// </summary>
public enum GameKind
{
	Dev,
	Campaign,
	Editor,
	RandomServerLevel
}
