/// <summary>
/// Quality presets, three mobile ones followed by four general ones; LegacyMobile is 0.
/// </summary>
public enum Quality
{
	LegacyMobile,
	CommonMobile,
	TopMobile,
	Simple,
	Good,
	Beautiful,
	Fantastic
}
