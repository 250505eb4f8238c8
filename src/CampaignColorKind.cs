/// <summary>
/// Four campaign color modes, each tagged with a lowercase KindValue string.
/// </summary>
public enum CampaignColorKind
{
	[KindValue("default")]
	Default,
	[KindValue("shadow")]
	Shadow,
	[KindValue("static")]
	Static,
	[KindValue("reversed")]
	Reversed
}
