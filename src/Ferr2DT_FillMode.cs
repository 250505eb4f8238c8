/// <summary>
/// Six terrain fill modes numbered from 0, with Closed as the default value.
/// </summary>
public enum Ferr2DT_FillMode
{
	Closed,
	Skirt,
	None,
	InvertedClosed,
	FillOnlyClosed,
	FillOnlySkirt
}
