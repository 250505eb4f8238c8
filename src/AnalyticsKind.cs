/// <summary>
/// Analytics events a build may turn on; settings name them by number, so the values are fixed.
/// </summary>
public enum AnalyticsKind
{
    None = 0,
    PopupOpenClose = 1,
    ButtonClick = 2
}
