using Boomlagoon.JSON;

/// <summary>
/// Registers the device for Firebase push messages.
/// </summary>
public class RegisterFCMRequest
{
    public static RegisterFCMRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new RegisterFCMRequest();
    }
}
