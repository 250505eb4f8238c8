/// <summary>
/// Three loop modes, with Stop as the zero default.
/// </summary>
public enum Ferr2D_LoopMode
{
	Stop,
	Loop,
	Next
}
