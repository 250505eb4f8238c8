/// <summary>
/// Statistics backends, with None at 0.
/// </summary>
public enum StatisticsKind
{
	None,
	Splunk,
	Umeng,
	PHP,
	Kakao,
	Firebase
}
