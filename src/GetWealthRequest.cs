using Boomlagoon.JSON;

/// <summary>
/// Request for the player's wealth.
/// </summary>
public class GetWealthRequest
{
    public static GetWealthRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new GetWealthRequest();
    }
}
