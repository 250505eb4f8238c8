using Boomlagoon.JSON;

/// <summary>
/// Report of the install campaign the player came from.
/// </summary>
public class CampaignAttributionRequest
{
    public static CampaignAttributionRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new CampaignAttributionRequest();
    }
}
