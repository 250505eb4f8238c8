/// <summary>
/// Story conditions: None at 0 or OnEnterScene at 1.
/// </summary>
public enum StoryCondition
{
	None,
	OnEnterScene
}
