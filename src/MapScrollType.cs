/// <summary>
/// Map scroll modes, with None as the zero default.
/// </summary>
public enum MapScrollType
{
	None,
	Horizontal,
	Vertical,
	Both,
	BothVertical,
	Fill
}
