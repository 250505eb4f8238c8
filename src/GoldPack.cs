/// <summary>
/// Six gold packs, numbered by position rather than by size: Pack25 is 0 and Pack1000 is 5.
/// </summary>
public enum GoldPack
{
	Pack25,
	Pack50,
	Pack100,
	Pack200,
	Pack500,
	Pack1000
}
