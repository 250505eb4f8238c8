/*
 * Turns a parsed JSON object into a typed object by choosing a deserializer from a string tag. The
 * caller supplies both the JsonObject and the tag. The static method matches the tag against a
 * fixed set of names and passes the same object to that type's static DeserializeJson, returning
 * the result as object. Unrecognized tags are logged as Unity errors and produce null, so callers
 * must cast the result and check it for null.
 */
using Boomlagoon.JSON;
using UnityEngine;

/// <summary>
/// Holds no state, and all work goes through the static method below, so no instance is ever
/// needed.
/// </summary>
public class AutoJsonDecoder
{
    /// <summary>
    /// Precondition: typeHint must equal a case label exactly, because string switch comparison is
    /// ordinal and case-sensitive. For example, "giftresponse" or "GiftResponse " with a trailing
    /// space falls to the default branch. The json argument is forwarded untouched, so any checking
    /// of its fields happens inside the chosen type's DeserializeJson.
    /// </summary>
    public static object DeserializeJson(JsonObject json, string typeHint)
    {
        switch (typeHint)
        {
            // Almost every label is the target class name spelled out. Adding a type means adding
            // a case whose text equals the hint the sender writes. Without that case the type
            // silently decodes to null instead of failing at compile time.
            case "ServerSynchronizedWealth":
                return ServerSynchronizedWealth.DeserializeJson(json);
            case "InitPayment":
                return InitPayment.DeserializeJson(json);
            case "AuthorizationInfo":
                return AuthorizationInfo.DeserializeJson(json);
            case "SaveLogInfo":
                return SaveLogInfo.DeserializeJson(json);
            case "GetWealthRequest":
                return GetWealthRequest.DeserializeJson(json);
            case "ReferralRequest":
                return ReferralRequest.DeserializeJson(json);
            case "CampaignAttributionRequest":
                return CampaignAttributionRequest.DeserializeJson(json);
            case "SyncFriendsRequest":
                return SyncFriendsRequest.DeserializeJson(json);
            case "SyncMyInfoRequest":
                return SyncMyInfoRequest.DeserializeJson(json);
            case "IsFriendsRegisteredRequest":
                return IsFriendsRegisteredRequest.DeserializeJson(json);
            case "IsFriendsOnlineRequest":
                return IsFriendsOnlineRequest.DeserializeJson(json);
            case "LevelDoneRequest":
                return LevelDoneRequest.DeserializeJson(json);
            case "LevelFailedRequest":
                return LevelFailedRequest.DeserializeJson(json);
            case "GetFriendInfoRequest":
                return GetFriendInfoRequest.DeserializeJson(json);
            case "GiftRequest":
                return GiftRequest.DeserializeJson(json);
            case "PlayerInfoRequest":
                return PlayerInfoRequest.DeserializeJson(json);
            case "SaveProgressRequest":
                return SaveProgressRequest.DeserializeJson(json);
            case "PromoCodeRequest":
                return PromoCodeRequest.DeserializeJson(json);
            case "LoginToken":
                return LoginToken.DeserializeJson(json);
            case "PlayerInfoResponse":
                return PlayerInfoResponse.DeserializeJson(json);
            case "GiftResponse":
                return GiftResponse.DeserializeJson(json);
            case "SaveProgressState":
                return SaveProgressState.DeserializeJson(json);
            case "TransactionContainer":
                return TransactionContainer.DeserializeJson(json);
            case "BonusResponse":
                return BonusResponse.DeserializeJson(json);
            case "DailyBonusConfig":
                return DailyBonusConfig.DeserializeJson(json);
            case "SyncFriend":
                return SyncFriend.DeserializeJson(json);
            case "ReportTransactionsRequest":
                return ReportTransactionsRequest.DeserializeJson(json);
            case "Transaction":
                return Transaction.DeserializeJson(json);
            case "P":
                return P.DeserializeJson(json);
            case "SaveTransactions":
                return SaveTransactions.DeserializeJson(json);
            case "W":
                return W.DeserializeJson(json);
            case "Payment":
                return Payment.DeserializeJson(json);
            case "AuthRequest":
                return AuthRequest.DeserializeJson(json);
            case "AuthRequestWithData":
                return AuthRequestWithData.DeserializeJson(json);
            case "ErrorRequest":
                return ErrorRequest.DeserializeJson(json);
            // Breaks the naming pattern: the hint "Error" yields an ErrorException, so a hint of
            // "ErrorException" matches no case.
            case "Error":
                return ErrorException.DeserializeJson(json);
            case "GetFriendsResponse":
                return GetFriendsResponse.DeserializeJson(json);
            case "FriendInfo":
                return FriendInfo.DeserializeJson(json);
            case "CustomPrice":
                return CustomPrice.DeserializeJson(json);
            case "SpecialEvent":
                return SpecialEvent.DeserializeJson(json);
            case "ChallengeEvent":
                return ChallengeEvent.DeserializeJson(json);
            case "VideoAdEvent":
                return VideoAdEvent.DeserializeJson(json);
            case "SaleEvent":
                return SaleEvent.DeserializeJson(json);
            case "LevelFriendScoresRequest":
                return LevelFriendScoresRequest.DeserializeJson(json);
            case "GetStarsRequest":
                return GetStarsRequest.DeserializeJson(json);
            case "LevelConfigPatchRequest":
                return LevelConfigPatchRequest.DeserializeJson(json);
            case "RegisterGCMRequest":
                return RegisterGCMRequest.DeserializeJson(json);
            case "RegisterFCMRequest":
                return RegisterFCMRequest.DeserializeJson(json);
            case "ScheduledTaskStatusRequest":
                return ScheduledTaskStatusRequest.DeserializeJson(json);
            // A null typeHint also lands here, since a C# string switch sends null to default. The
            // logged message then ends right after "Unknown type hint ".
            default:
                Debug.LogError("Unknown type hint " + typeHint);
                break;
        }

        // Reached only from the default branch, since every case returns. Callers get null with no
        // exception thrown, so a bad hint shows up only in the log and as a null result.
        return null;
    }
}
