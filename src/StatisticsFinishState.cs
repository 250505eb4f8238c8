/// <summary>
/// Finish states for statistics, with PreLose as the zero default.
/// </summary>
public enum StatisticsFinishState
{
	PreLose,
	WinCampaign,
	WinSkirmish,
	LoseCampaign,
	WinOrLoseSkirmish
}
