using Boomlagoon.JSON;

/// <summary>
/// Request to redeem a promo code.
/// </summary>
public class PromoCodeRequest
{
    public static PromoCodeRequest DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new PromoCodeRequest();
    }
}
