/// <summary>
/// Requirement kinds, with Or and And listed beside single kinds such as Keys or Stars; None is 0.
/// </summary>
public enum LevelRequirementType
{
	None,
	Or,
	And,
	Vip,
	Friends,
	Time,
	Keys,
	Ruby,
	Stars,
	Artifact
}
