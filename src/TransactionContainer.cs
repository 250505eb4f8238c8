using Boomlagoon.JSON;

/// <summary>
/// A batch of wealth transactions.
/// </summary>
public class TransactionContainer
{
    public static TransactionContainer DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new TransactionContainer();
    }
}
