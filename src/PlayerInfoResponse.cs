using Boomlagoon.JSON;

/// <summary>
/// The server's answer with the player's info.
/// </summary>
public class PlayerInfoResponse
{
    public static PlayerInfoResponse DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new PlayerInfoResponse();
    }
}
