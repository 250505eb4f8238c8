/// <summary>
/// Difficulty levels numbered 1 to 4 from Easy to Insane, with None as 0.
/// </summary>
public enum DifficultyLevel
{
	None,
	Easy,
	Normal,
	Hard,
	Insane
}
