/// <summary>
/// Error severities numbered 0 to 4 from None to Fatal, each tagged with its own name as its
/// KindValue.
/// </summary>
public enum ErrorKind
{
	[KindValue("None")]
	None,
	[KindValue("Debug")]
	Debug,
	[KindValue("Warning")]
	Warning,
	[KindValue("Error")]
	Error,
	[KindValue("Fatal")]
	Fatal
}
