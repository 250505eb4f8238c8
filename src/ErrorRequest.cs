using Boomlagoon.JSON;

/// <summary>
/// Report of a client error.
/// </summary>
public class ErrorRequest
{
    public static ErrorRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new ErrorRequest();
    }
}
