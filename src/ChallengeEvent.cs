using Boomlagoon.JSON;

/// <summary>
/// A challenge event the server announces.
/// </summary>
public class ChallengeEvent
{
    public static ChallengeEvent DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new ChallengeEvent();
    }
}
