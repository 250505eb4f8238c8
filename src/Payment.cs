using Boomlagoon.JSON;

/// <summary>
/// A payment record.
/// </summary>
public class Payment
{
    public static Payment DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new Payment();
    }
}
