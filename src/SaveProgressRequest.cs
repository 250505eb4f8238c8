using Boomlagoon.JSON;

/// <summary>
/// Request to save the player's progress.
/// </summary>
public class SaveProgressRequest
{
    public static SaveProgressRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new SaveProgressRequest();
    }
}
