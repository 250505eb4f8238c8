/// <summary>
/// Image sizes: Small at 0, Big at 1, and Max at 2 as the last member.
/// </summary>
public enum VersusImageKind
{
	Small,
	Big,
	Max
}
