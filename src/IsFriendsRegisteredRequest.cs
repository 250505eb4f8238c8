using Boomlagoon.JSON;

/// <summary>
/// Asks which friends play the game.
/// </summary>
public class IsFriendsRegisteredRequest
{
    public static IsFriendsRegisteredRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new IsFriendsRegisteredRequest();
    }
}
