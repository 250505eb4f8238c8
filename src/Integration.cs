using System;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;

/// <summary>
/// The game's links to its economy and platform services: ruby exchanges, leaderboards, pending
/// bonuses and coroutines for code that is not a component.
/// </summary>
public static class Integration
{
    static IntegrationHost host;

    /// <summary>
    /// The popup that shows a bonus of each reward type.
    /// </summary>
    static readonly Dictionary<RewardType, Action<BonusResponse, Action>> bonusPopups = new Dictionary<RewardType, Action<BonusResponse, Action>>
    {
        { RewardType.RUBIES, BonusPopupRuby.ShowPopup },
        { RewardType.LIFE, BonusPopupLife.ShowPopup },
        { RewardType.UNLIMITED_LIVES, BonusPopupLife.ShowPopup },
        { RewardType.GOLD, BonusPopupGold.ShowPopup },
        { RewardType.STARS, BonusPopupStars.ShowPopup },
        { RewardType.ITEM, BonusPopupArtifact.ShowPopup },
        { RewardType.BOOSTER, BonusPopupArtifact.ShowPopup }
    };

    /// <summary>
    /// Gold for the rubies at RubiesToGoldRatio.
    /// </summary>
    public static bool ConvertRubies(int rubies)
    {
        return Exchange(rubies, TransactionType.ConvertRubies, () => The.progress.AddGold(rubies * The.rubySetup.RubiesToGoldRatio));
    }

    public static bool ConvertRubiesToGold(GoldPack pack)
    {
        var rate = The.rubySetup.GetGoldExchangeRate(pack);
        return Exchange(rate.Ruby, TransactionType.ConvertRubies, () => The.progress.AddGold(rate.Gold));
    }

    /// <summary>
    /// Stars for the rubies at StarToRubyRatio.
    /// </summary>
    public static bool ConvertRubiesToStars(int rubies)
    {
        return Exchange(rubies, TransactionType.PurchaseStars, () => The.progress.AddStars(rubies * The.rubySetup.StarToRubyRatio));
    }

    /// <summary>
    /// The star pack of StarsExchangeRates that gives this many stars.
    /// </summary>
    public static bool ConvertRubiesToStarsWithBonus(int stars)
    {
        var rate = The.rubySetup.StarsExchangeRates.Find(r => r.Key == stars);
        return Exchange(rate.Value, TransactionType.ConvertRubiesWithBonus, () => The.progress.AddStars(rate.Key));
    }

    /// <summary>
    /// Takes the rubies and gives what they buy; false, taking nothing, when rubies are short.
    /// </summary>
    static bool Exchange(int rubies, TransactionType type, Action give)
    {
        if (!The.wealth.Consume(WealthType.RUBIES, rubies, type))
        {
            return false;
        }
        give();
        return true;
    }

    /// <summary>
    /// Leaderboards are Google Play Games', so Android only.
    /// </summary>
    public static bool EnabledLeaderboards()
    {
        return Application.platform == RuntimePlatform.Android;
    }

    public static void ShowLeaderboard(Campaign campaign, int levelIndex)
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI("leaderboard_" + campaign + "_" + levelIndex);
    }

    /// <summary>
    /// Gives the pending bonuses of the login one at a time, each taken off the list as it is
    /// given; the next one shows when its popup closes. A bonus without a popup is given silently.
    /// </summary>
    public static void ShowGiftsAndBonusesPopup()
    {
        List<BonusResponse> bonuses = Auth.loginData != null ? Auth.loginData.bonuses : null;
        while (bonuses != null && bonuses.Count > 0)
        {
            BonusResponse bonus = bonuses[0];
            bonuses.RemoveAt(0);
            GiveBonus(bonus);
            Action<BonusResponse, Action> show;
            if (bonusPopups.TryGetValue(bonus.rewardType, out show) && PopupManager.PopupExists(show.Method.DeclaringType))
            {
                show(bonus, ShowGiftsAndBonusesPopup);
                return;
            }
        }
    }

    /// <summary>
    /// Unlimited lives come in hours; an ITEM artifact is only shown.
    /// </summary>
    static void GiveBonus(BonusResponse bonus)
    {
        SpellKind spell;
        switch (bonus.rewardType)
        {
            case RewardType.RUBIES:
                The.wealth.AddLocally(WealthType.RUBIES, bonus.amount, TransactionType.BonusIncome, DateTime.UtcNow);
                break;
            case RewardType.LIFE:
                The.wealth.AddLocally(WealthType.LIVES, bonus.amount, TransactionType.BonusIncome, DateTime.UtcNow);
                break;
            case RewardType.UNLIMITED_LIVES:
                The.wealth.AddLocally(WealthType.UNLIMITED_LIVES, bonus.amount * 3600, TransactionType.BonusIncome, DateTime.UtcNow);
                break;
            case RewardType.NOADS:
                The.wealth.GiveEnchant(WealthType.NO_ADS);
                break;
            case RewardType.GOLD:
                The.progress.AddGold(bonus.amount);
                break;
            case RewardType.STARS:
                The.progress.AddStars(bonus.amount);
                break;
            case RewardType.BOOSTER:
                if (Enum.TryParse(bonus.item, out spell))
                {
                    The.progress.AddSpell(spell, bonus.amount);
                }
                break;
        }
    }

    /// <summary>
    /// Makes the IntegrationHost, kept across scenes, unless it is there already.
    /// </summary>
    public static void Init()
    {
        if (host == null)
        {
            var go = new GameObject("Integration");
            UnityEngine.Object.DontDestroyOnLoad(go);
            host = go.AddComponent<IntegrationHost>();
        }
    }

    /// <summary>
    /// Runs the coroutine on the IntegrationHost, made on first use.
    /// </summary>
    public static Coroutine StartCoroutine(IEnumerator routine)
    {
        Init();
        return host.StartCoroutine(routine);
    }
}
