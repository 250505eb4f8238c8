using Boomlagoon.JSON;

/// <summary>
/// A wealth transaction.
/// </summary>
public class Transaction
{
    public static Transaction DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new Transaction();
    }
}
