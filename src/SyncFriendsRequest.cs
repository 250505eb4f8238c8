using Boomlagoon.JSON;

/// <summary>
/// Request to sync the player's friends.
/// </summary>
public class SyncFriendsRequest
{
    public static SyncFriendsRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new SyncFriendsRequest();
    }
}
