using Boomlagoon.JSON;

/// <summary>
/// A special event the server announces.
/// </summary>
public class SpecialEvent
{
    public static SpecialEvent DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new SpecialEvent();
    }
}
