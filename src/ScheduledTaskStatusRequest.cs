using Boomlagoon.JSON;

/// <summary>
/// Asks for the state of a scheduled server task.
/// </summary>
public class ScheduledTaskStatusRequest
{
    public static ScheduledTaskStatusRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new ScheduledTaskStatusRequest();
    }
}
