/// <summary>
/// Lose conditions None, Moves and Time, numbered 0 to 2.
/// </summary>
public enum LoseCondition
{
	None,
	Moves,
	Time
}
