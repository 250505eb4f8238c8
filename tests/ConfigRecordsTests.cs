/*
 * Round-trips the Config.cs records StringToStringPair, ItemPrice and CampaignConfig through
 * Serialize and Deserialize. It checks their enum fallbacks, counting logged errors with
 * LogCapture, and that text which is not a JSON object deserializes to null. Enum fields fall back
 * to their default, and an empty or missing name is not logged.
 */
using Plugins.MatchThree;
using Xunit;

/// <summary>
/// The Config.cs records through JSON, with the enum fallbacks.
/// </summary>
public class ConfigRecordsTests
{
    [Theory]
    [InlineData("k", "v")]
    [InlineData(null, null)]
    public void StringToStringPairRoundTrips(string key, string value)
    {
        var copy = StringToStringPair.Deserialize(new StringToStringPair { key = key, value = value }.Serialize());
        // Null key and value must survive the round trip as null, not become empty strings.
        Assert.Equal((key, value), (copy.key, copy.value));
    }

    [Theory]
    [InlineData(PurchaseType.Stock)]
    [InlineData(PurchaseType.Money)]
    public void ItemPriceRoundTrips(PurchaseType type)
    {
        var price = ItemPrice.ConstructWithDiscount(99.5f, 100, 25, 1.5f, 20, 7, true, true, type);
        var copy = ItemPrice.Deserialize(price.Serialize());
        // GetValue sums baseRubies and bonusRubies: 100 + 25 = 125.
        Assert.Equal((99.5f, 100, 25, 1.5f, 20, 7, true, true, type, 125),
            (copy.price, copy.baseRubies, copy.bonusRubies, copy.priceUsd, copy.discount, copy.productId,
             copy.hidden, copy.givesNoAds, copy.purchaseType, copy.GetValue()));
    }

    [Theory]
    [InlineData("{}", 0, 0)]
    [InlineData("{\"purchaseType\":\"\"}", 0, 0)]
    [InlineData("{\"purchaseType\":\"Gems\",\"discount\":5}", 5, 1)]
    public void ItemPriceTypeFallsBack(string json, int discount, int errors)
    {
        using var log = new LogCapture();
        var price = ItemPrice.Deserialize(json);
        Assert.Equal((PurchaseType.Money, 0f, 0f, discount, errors),
            (price.purchaseType, price.price, price.priceUsd, price.discount, log.errors.Count));
    }

    [Theory]
    [InlineData("{\"campaign\":\"ThirdCampaign\",\"type\":\"BonusLevel\",\"levelCount\":12}", Campaign.ThirdCampaign, LevelType.BonusLevel, 12, 0)]
    [InlineData("{\"levelCount\":4}", Campaign.None, LevelType.Normal, 4, 0)]
    [InlineData("{\"campaign\":\"Nowhere\",\"type\":\"\"}", Campaign.None, LevelType.Normal, 0, 1)]
    [InlineData("{\"campaign\":\"\",\"type\":\"Hard\"}", Campaign.None, LevelType.Normal, 0, 1)]
    public void CampaignConfigReadsOrFallsBack(string json, Campaign campaign, LevelType type, int levelCount, int errors)
    {
        using var log = new LogCapture();
        var config = CampaignConfig.Deserialize(json);
        Assert.Equal((campaign, type, levelCount, errors), (config.campaign, config.type, config.levelCount, log.errors.Count));
        // The fallback values round-trip too, so serializing a defaulted record does not bring
        // back the bad name.
        var copy = CampaignConfig.Deserialize(config.Serialize());
        Assert.Equal((campaign, type, levelCount), (copy.campaign, copy.type, copy.levelCount));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("not json")]
    [InlineData("[1]")]
    public void BadTextGivesNull(string text)
    {
        Assert.Null(StringToStringPair.Deserialize(text));
        Assert.Null(ItemPrice.Deserialize(text));
        Assert.Null(CampaignConfig.Deserialize(text));
    }
}
