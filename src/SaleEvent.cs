using Boomlagoon.JSON;

/// <summary>
/// A sale the server announces.
/// </summary>
public class SaleEvent
{
    public static SaleEvent DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new SaleEvent();
    }
}
