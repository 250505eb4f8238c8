using Boomlagoon.JSON;

/// <summary>
/// Request for changes to the level configs.
/// </summary>
public class LevelConfigPatchRequest
{
    public static LevelConfigPatchRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new LevelConfigPatchRequest();
    }
}
