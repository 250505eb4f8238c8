using System.Collections.Generic;

/// <summary>
/// Statistics and analytics switches of this build, read from settings.json.
/// </summary>
public class Setup
{
    public bool statisticEnabled;
    public List<StatisticsKind> statisticsKind = new List<StatisticsKind>();
    public List<AnalyticsKind> analyticsKinds = new List<AnalyticsKind>();
    public int levelOfStatistic;
    /// <summary>
    /// Devices whose address starts with this prefix send no statistics.
    /// </summary>
    public string ignoreIp;
    public bool logAnalytics;

    public bool CheckAnalyticsKindEnabled(AnalyticsKind kind)
    {
        return analyticsKinds.Contains(kind);
    }
}
