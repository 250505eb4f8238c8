using Boomlagoon.JSON;

/// <summary>
/// The server's answer about gifts.
/// </summary>
public class GiftResponse
{
    public static GiftResponse DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new GiftResponse();
    }
}
