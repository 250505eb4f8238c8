/*
 * Checks the JSON form of InitPayment and SaveLogInfo: a leading _t type tag, fields in
 * declaration order and unset fields left out. Deserialize returns null for null, malformed or
 * non-object text.
 */
using Xunit;

/// <summary>
/// InitPayment and SaveLogInfo written with their "_t" tag and read back.
/// </summary>
public class RequestRecordsTests
{
    [Fact]
    public void InitPaymentRoundTrips()
    {
        string text = new InitPayment { type = "card", source = "shop", lang = "en" }.Serialize();
        Assert.Equal("{\"_t\":\"InitPayment\",\"type\":\"card\",\"source\":\"shop\",\"lang\":\"en\"}", text);
        var copy = InitPayment.Deserialize(text);
        // url is never written, yet it reads back as "payment", the type's own default.
        Assert.Equal(("card", "shop", "en", "payment"), (copy.type, copy.source, copy.lang, copy.url));
    }

    [Fact]
    public void SaveLogInfoRoundTrips()
    {
        // 1700000000123 is beyond the int range, so createdAt must round-trip as a 64-bit number.
        string text = new SaveLogInfo { description = "auto", saveHash = "ab12", createdAt = 1700000000123, format = 3 }.Serialize();
        Assert.StartsWith("{\"_t\":\"SaveLogInfo\",", text);
        Assert.Equal("Description: auto, SaveHash: ab12, CreatedAt: 1700000000123, Format: 3", SaveLogInfo.Deserialize(text).ToString());
    }

    [Fact]
    public void UnsetFieldsAreLeftOut()
    {
        Assert.Equal("{\"_t\":\"InitPayment\"}", new InitPayment().Serialize());
        Assert.Equal("{\"_t\":\"SaveLogInfo\"}", new SaveLogInfo().Serialize());
        Assert.Equal("Description: , SaveHash: , CreatedAt: 0, Format: 0", SaveLogInfo.Deserialize("{\"_t\":\"SaveLogInfo\"}").ToString());
        // Text without a _t tag still deserializes into InitPayment, with its fields unset.
        Assert.Null(InitPayment.Deserialize("{}").type);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("not json")]
    [InlineData("\"text\"")]
    public void BadTextGivesNull(string text)
    {
        Assert.Null(InitPayment.Deserialize(text));
        Assert.Null(SaveLogInfo.Deserialize(text));
    }
}
