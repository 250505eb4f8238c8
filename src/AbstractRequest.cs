using Boomlagoon.JSON;

/// <summary>
/// A request to the game's server: JSON text tagged with its type under "_t", sent to a relative url.
/// </summary>
public abstract class AbstractRequest
{
    public static AbstractRequest Deserialize(string s)
    {
        return DeserializeJson(JsonObject.Parse(s));
    }

    /// <summary>
    /// Decodes the request type its "_t" tag names; null when the tag names no request.
    /// </summary>
    public static AbstractRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return AutoJsonDecoder.DeserializeJson(source, source.GetString("_t")) as AbstractRequest;
    }

    public abstract string Serialize();

    /// <summary>
    /// Relative path the request is sent to.
    /// </summary>
    public abstract string url { get; }
}
