using Boomlagoon.JSON;

/// <summary>
/// The player's saved progress.
/// </summary>
public class SaveProgressState
{
    public static SaveProgressState DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new SaveProgressState();
    }
}
