/// <summary>
/// Two update kinds, with Complete as the zero default.
/// </summary>
public enum UpdateKind
{
	Complete,
	Patch
}
