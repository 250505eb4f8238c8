/// <summary>
/// Card suits plus None, each tagged with a KindValue string equal to its member name.
/// </summary>
public enum ColorKind
{
	[KindValue("None")]
	None,
	[KindValue("Spades")]
	Spades,
	[KindValue("Hearts")]
	Hearts,
	[KindValue("Diamonds")]
	Diamonds,
	[KindValue("Clubs")]
	Clubs
}
