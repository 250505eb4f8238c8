using Boomlagoon.JSON;

/// <summary>
/// Report of a level lost.
/// </summary>
public class LevelFailedRequest
{
    public static LevelFailedRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new LevelFailedRequest();
    }
}
