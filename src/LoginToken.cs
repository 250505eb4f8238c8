using Boomlagoon.JSON;

/// <summary>
/// A sign-in token.
/// </summary>
public class LoginToken
{
    public static LoginToken DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new LoginToken();
    }
}
