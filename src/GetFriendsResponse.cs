using Boomlagoon.JSON;

/// <summary>
/// The server's list of the player's friends.
/// </summary>
public class GetFriendsResponse
{
    public static GetFriendsResponse DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new GetFriendsResponse();
    }
}
