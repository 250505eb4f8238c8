/// <summary>
/// Unlimited-lives durations with explicit values 100, 101 and 103; None is 0.
/// </summary>
public enum UnlimitedLivesType
{
	None,
	Hour1 = 100,
	Day1 = 101,
	Day3 = 103
}
