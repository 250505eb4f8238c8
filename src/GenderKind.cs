/// <summary>
/// Gender choices, with None as the zero default.
/// </summary>
public enum GenderKind
{
	None,
	Male,
	Female
}
