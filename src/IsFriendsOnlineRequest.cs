using Boomlagoon.JSON;

/// <summary>
/// Asks which friends are online.
/// </summary>
public class IsFriendsOnlineRequest
{
    public static IsFriendsOnlineRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new IsFriendsOnlineRequest();
    }
}
