/// <summary>
/// Same members and numbers as LoseCondition, declared as a separate type.
/// </summary>
public enum LoseConditionForLevelArrange
{
	None,
	Moves,
	Time
}
