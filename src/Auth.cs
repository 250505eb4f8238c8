using System;
using System.Collections.Generic;
using Social;
using UnityEngine;

/// <summary>
/// The player's identity: the client uid of this install, the social sign-in and the rules
/// for sending gifts to friends.
/// </summary>
public static class Auth
{
    const string LastGiftKey = "lastGiftSent";
    /// <summary>
    /// Seconds between two gift sends.
    /// </summary>
    const int GiftInterval = 24 * 60 * 60;

    /// <summary>
    /// Null until the player has logged in.
    /// </summary>
    public static LoginData loginData;

    /// <summary>
    /// This install's id, the one DeviceUniqueIdentifier keeps.
    /// </summary>
    public static string GetClientUid()
    {
        return DeviceUniqueIdentifier.Get();
    }

    /// <summary>
    /// Logs in through the sign-in service, then runs onDone whether it worked or not. The first login
    /// on this install (no user kept in PrefsKind.login) brings the registration bonus, given at once.
    /// </summary>
    public static void Login(SignInProvider provider, Action onDone)
    {
        SignIn.Login(provider, userId =>
        {
            if (userId != null)
            {
                loginData = new LoginData();
                if (Prefs.GetString(PrefsKind.login).Length == 0)
                {
                    loginData.bonuses.Add(BonusResponse.GetAsBonusResponse(new BonusSetup().GetBonus(BonusKind.RegistrationBonus)));
                }
                Prefs.SetString(PrefsKind.login, userId);
                Prefs.Save();
                StatisticCollector.SetUserId(userId);
                Integration.ShowGiftsAndBonusesPopup();
            }
            if (onDone != null)
            {
                onDone();
            }
        });
    }

    public static bool IsAuthorized()
    {
        return loginData != null;
    }

    public static bool CanLogin()
    {
        return !IsAuthorized() && !The.config.HasFlag(Flag.AUTH_DISABLED);
    }

    /// <summary>
    /// A build signs in with Google when it has AUTHORIZE_BY_GOOGLE, with Facebook otherwise.
    /// </summary>
    public static bool CanLoginWithFacebook()
    {
        return CanLogin() && !The.config.HasFlag(Flag.AUTHORIZE_BY_GOOGLE);
    }

    public static bool CanLoginWithGoogle()
    {
        return CanLogin() && The.config.HasFlag(Flag.AUTHORIZE_BY_GOOGLE);
    }

    public static bool CanGiftsBeSentInGeneral()
    {
        return IsAuthorized() && Friends.GetFriends().Count > 0;
    }

    public static bool CanGiftsBeSentNow()
    {
        return CanGiftsBeSentInGeneral() && GetSecondsToNextGift() <= 0;
    }

    /// <summary>
    /// 0 when the gift interval since the last send has passed.
    /// </summary>
    public static float GetSecondsToNextGift()
    {
        return Math.Max(0, PlayerPrefs.GetInt(LastGiftKey) + GiftInterval - UnixNow());
    }

    /// <summary>
    /// Starts the gift interval; Friends calls it once gifts are sent.
    /// </summary>
    internal static void GiftsSent()
    {
        PlayerPrefs.SetInt(LastGiftKey, UnixNow());
        PlayerPrefs.Save();
    }

    static int UnixNow()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
