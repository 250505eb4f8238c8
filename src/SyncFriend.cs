using Boomlagoon.JSON;

/// <summary>
/// One friend in a friends sync.
/// </summary>
public class SyncFriend
{
    public static SyncFriend DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new SyncFriend();
    }
}
