/*
 * Builds a sign-in request from parsed JSON without reading any of its fields.
 */
using Boomlagoon.JSON;

/// <summary>
/// Sign-in request.
/// </summary>
public class AuthRequest
{
    public static AuthRequest DeserializeJson(JsonObject source)
    {
        // Null JSON gives null, not an empty request.
        if (source == null) { return null; }

        return new AuthRequest();
    }
}
