using Boomlagoon.JSON;

/// <summary>
/// Request to send or ask for a gift.
/// </summary>
public class GiftRequest
{
    public static GiftRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new GiftRequest();
    }
}
