/// <summary>
/// Four sale zones, with WIN as the zero default.
/// </summary>
public enum SpecialSaleZone
{
	WIN,
	LOSE,
	LIFE,
	WORLDMAP
}
