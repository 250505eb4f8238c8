using Boomlagoon.JSON;

/// <summary>
/// The player's wealth as the server holds it.
/// </summary>
public class ServerSynchronizedWealth
{
    public static ServerSynchronizedWealth DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new ServerSynchronizedWealth();
    }
}
