using Boomlagoon.JSON;

/// <summary>
/// Registers the device for Google Cloud push messages.
/// </summary>
public class RegisterGCMRequest
{
    public static RegisterGCMRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new RegisterGCMRequest();
    }
}
