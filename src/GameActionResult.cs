/// <summary>
/// Action outcomes: Ok at 0, followed by two error kinds.
/// </summary>
public enum GameActionResult
{
	Ok,
	Error,
	ErrorContext
}
