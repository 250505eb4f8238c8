using Boomlagoon.JSON;

/// <summary>
/// Request to sync the player's own info.
/// </summary>
public class SyncMyInfoRequest
{
    public static SyncMyInfoRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new SyncMyInfoRequest();
    }
}
