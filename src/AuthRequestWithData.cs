using Boomlagoon.JSON;

/// <summary>
/// Sign-in request that carries the player's data.
/// </summary>
public class AuthRequestWithData
{
    public static AuthRequestWithData DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new AuthRequestWithData();
    }
}
