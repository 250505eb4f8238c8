using Boomlagoon.JSON;

/// <summary>
/// Report of a level won.
/// </summary>
public class LevelDoneRequest
{
    public static LevelDoneRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new LevelDoneRequest();
    }
}
