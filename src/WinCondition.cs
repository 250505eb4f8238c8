/// <summary>
/// Win conditions: None at 0 or Scores at 1.
/// </summary>
public enum WinCondition
{
	None,
	Scores
}
