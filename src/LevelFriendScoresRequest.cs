using Boomlagoon.JSON;

/// <summary>
/// Request for the friends' scores on a level.
/// </summary>
public class LevelFriendScoresRequest
{
    public static LevelFriendScoresRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new LevelFriendScoresRequest();
    }
}
