/// <summary>
/// Languages listed after two sentinel members, None at 0 and All at 1.
/// </summary>
public enum Language
{
	None,
	All,
	English,
	Russian,
	Chinese,
	Latvian,
	Spanish,
	Japanese,
	Korean,
	Dutch,
	French,
	German
}
