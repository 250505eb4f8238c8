using Boomlagoon.JSON;

/// <summary>
/// The record the server names "P".
/// </summary>
public class P
{
    public static P DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new P();
    }
}
