using Boomlagoon.JSON;

/// <summary>
/// Settings of the daily bonus.
/// </summary>
public class DailyBonusConfig
{
    public static DailyBonusConfig DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new DailyBonusConfig();
    }
}
