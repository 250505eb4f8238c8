/*
 * Checks AutoJsonDecoder.DeserializeJson as a lookup from a type hint to a freshly decoded object.
 * Every listed hint must give an instance of the class with that name, and one hint reads a field
 * to show the JSON is really decoded. Hints outside the list must log one error and give null.
 */
using Boomlagoon.JSON;
using Xunit;

/// <summary>
/// AutoJsonDecoder gives the type each hint names, and null for any other hint.
/// </summary>
public class AutoJsonDecoderTests
{
    /// <summary>
    /// Each entry is both the hint passed in and, apart from "Error", the expected class name;
    /// one-letter hints such as "P" and "W" stand as they are.
    /// </summary>
    public static readonly TheoryData<string> hints = new TheoryData<string>
    {
        "ServerSynchronizedWealth", "InitPayment", "AuthorizationInfo", "SaveLogInfo", "GetWealthRequest",
        "ReferralRequest", "CampaignAttributionRequest", "SyncFriendsRequest", "SyncMyInfoRequest",
        "IsFriendsRegisteredRequest", "IsFriendsOnlineRequest", "LevelDoneRequest", "LevelFailedRequest",
        "GetFriendInfoRequest", "GiftRequest", "PlayerInfoRequest", "SaveProgressRequest", "PromoCodeRequest",
        "LoginToken", "PlayerInfoResponse", "GiftResponse", "SaveProgressState", "TransactionContainer",
        "BonusResponse", "DailyBonusConfig", "SyncFriend", "ReportTransactionsRequest", "Transaction", "P",
        "SaveTransactions", "W", "Payment", "AuthRequest", "AuthRequestWithData", "ErrorRequest", "Error",
        "GetFriendsResponse", "FriendInfo", "CustomPrice", "SpecialEvent", "ChallengeEvent", "VideoAdEvent",
        "SaleEvent", "LevelFriendScoresRequest", "GetStarsRequest", "LevelConfigPatchRequest",
        "RegisterGCMRequest", "RegisterFCMRequest", "ScheduledTaskStatusRequest"
    };

    [Theory]
    [MemberData(nameof(hints))]
    public void HintGivesItsType(string hint)
    {
        // The JSON holds only a "_t" field, so this checks just which type the hint picks, not how
        // its fields are filled.
        object decoded = AutoJsonDecoder.DeserializeJson(JsonObject.Parse("{\"_t\":\"" + hint + "\"}"), hint);
        // "Error" is the one hint whose class name differs: it decodes to ErrorException.
        Assert.Equal(hint == "Error" ? "ErrorException" : hint, decoded.GetType().Name);
    }

    [Fact]
    public void DecodedTypeReadsTheJson()
    {
        // A field missing from the type check above: "source":"shop" must land in
        // InitPayment.source.
        var payment = (InitPayment)AutoJsonDecoder.DeserializeJson(JsonObject.Parse("{\"source\":\"shop\"}"), "InitPayment");
        Assert.Equal("shop", payment.source);
    }

    /// <summary>
    /// "initPayment" shows hints match case-sensitively, and "ErrorException" shows a class name is
    /// no hint by itself.
    /// </summary>
    [Theory]
    [InlineData("Unknown")]
    [InlineData("initPayment")]
    [InlineData("ErrorException")]
    [InlineData(null)]
    public void OtherHintLogsAndGivesNull(string hint)
    {
        using var log = new LogCapture();
        Assert.Null(AutoJsonDecoder.DeserializeJson(new JsonObject(), hint));
        // For a null hint the concatenation gives "Unknown type hint " with nothing after it,
        // which is the exact text expected.
        Assert.Equal(new[] { "Unknown type hint " + hint }, log.errors);
    }
}
