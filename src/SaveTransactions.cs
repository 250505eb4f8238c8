/*
 * Builds a SaveTransactions from a JSON object without reading any of its keys.
 */
using Boomlagoon.JSON;

/// <summary>
/// Saved wealth transactions.
/// </summary>
public class SaveTransactions
{
    public static SaveTransactions DeserializeJson(JsonObject source)
    {
        // A null source gives null rather than a new record.
        if (source == null) { return null; }

        return new SaveTransactions();
    }
}
