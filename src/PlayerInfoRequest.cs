using Boomlagoon.JSON;

/// <summary>
/// Request for the player's info.
/// </summary>
public class PlayerInfoRequest
{
    public static PlayerInfoRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new PlayerInfoRequest();
    }
}
