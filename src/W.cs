using Boomlagoon.JSON;

/// <summary>
/// The record the server names "W".
/// </summary>
public class W
{
    public static W DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new W();
    }
}
