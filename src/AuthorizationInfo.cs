using Boomlagoon.JSON;

/// <summary>
/// The server's answer to a sign-in.
/// </summary>
public class AuthorizationInfo
{
    public static AuthorizationInfo DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new AuthorizationInfo();
    }
}
