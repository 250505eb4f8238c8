using Boomlagoon.JSON;

/// <summary>
/// Request for a friend's profile.
/// </summary>
public class GetFriendInfoRequest
{
    public static GetFriendInfoRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new GetFriendInfoRequest();
    }
}
