/// <summary>
/// Log prefix choices: None at 0, or CityBuilder at 1.
/// </summary>
public enum LogPrefixKind
{
	None,
	CityBuilder
}
