using Boomlagoon.JSON;

/// <summary>
/// Request for the player's stars.
/// </summary>
public class GetStarsRequest
{
    public static GetStarsRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new GetStarsRequest();
    }
}
