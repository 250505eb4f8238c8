using Boomlagoon.JSON;

/// <summary>
/// A log message the game reports as an error event: its log type, text and stack trace.
/// </summary>
public class ErrorEvent : GameStat
{
    public string type;
    public string message;
    public string stackTrace;

    public ErrorEvent(string type, string message, string stackTrace)
    {
        this.type = type;
        this.message = message;
        this.stackTrace = stackTrace;
    }

    public override JsonObject SerializeJson()
    {
        JsonObject json = base.SerializeJson();
        if (type != null) { json.Add("type", type); }
        if (message != null) { json.Add("message", message); }
        if (stackTrace != null) { json.Add("stackTrace", stackTrace); }
        return json;
    }
}
