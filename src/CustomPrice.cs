using Boomlagoon.JSON;

/// <summary>
/// A product price the server sets.
/// </summary>
public class CustomPrice
{
    public static CustomPrice DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new CustomPrice();
    }
}
