/// <summary>
/// Holds only None, so its single value is 0.
/// </summary>
public enum MonsterKind
{
	None
}
