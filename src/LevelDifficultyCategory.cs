/// <summary>
/// Difficulty categories from Tutorial at 1 to Extreme at 7, with None at 0.
/// </summary>
public enum LevelDifficultyCategory
{
	None,
	Tutorial,
	VeryEasy,
	Easy,
	Medium,
	Hard,
	VeryHard,
	Extreme
}
