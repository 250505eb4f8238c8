using Boomlagoon.JSON;

/// <summary>
/// Report of wealth transactions.
/// </summary>
public class ReportTransactionsRequest
{
    public static ReportTransactionsRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new ReportTransactionsRequest();
    }
}
