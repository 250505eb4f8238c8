using Boomlagoon.JSON;

/// <summary>
/// A video ad event the server announces.
/// </summary>
public class VideoAdEvent
{
    public static VideoAdEvent DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new VideoAdEvent();
    }
}
