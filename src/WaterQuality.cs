/// <summary>
/// Water quality levels Low, Medium and High, numbered 0 to 2.
/// </summary>
public enum WaterQuality
{
	Low,
	Medium,
	High
}
