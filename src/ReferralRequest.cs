using Boomlagoon.JSON;

/// <summary>
/// Report of who referred the player.
/// </summary>
public class ReferralRequest
{
    public static ReferralRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new ReferralRequest();
    }
}
