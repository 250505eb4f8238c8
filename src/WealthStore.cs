using System;
using UnityEngine;

/// <summary>
/// The player's wealth, kept in PlayerPrefs: an amount per WealthType. An enchant (premium
/// account, no ads, unlimited lives) holds the Unix second it ends; int.MaxValue lasts for good.
/// </summary>
public class WealthStore : PlayerWealth
{
    /// <summary>
    /// Lives a new player starts with.
    /// </summary>
    public const int StartLives = 5;

    const string Key = "wealth.";

    public DateTime LastHeartIncrease
    {
        get { return new DateTime(long.Parse(PlayerPrefs.GetString(Key + "lastHeartIncrease", "0")), DateTimeKind.Utc); }
        set
        {
            PlayerPrefs.SetString(Key + "lastHeartIncrease", value.ToUniversalTime().Ticks.ToString());
            PlayerPrefs.Save();
        }
    }

    public int Get(WealthType resourceType)
    {
        return PlayerPrefs.GetInt(Key + resourceType, resourceType == WealthType.LIVES ? StartLives : 0);
    }

    public void Set(WealthType resourceType, int amount)
    {
        PlayerPrefs.SetInt(Key + resourceType, amount);
        PlayerPrefs.Save();
    }

    public bool HasEnchant(WealthType itemType)
    {
        return Get(itemType) > UnixTime(DateTime.UtcNow);
    }

    public void GiveEnchant(WealthType itemType)
    {
        Set(itemType, int.MaxValue);
    }

    /// <summary>
    /// Takes nothing and returns false when less than value is held.
    /// </summary>
    public bool Consume(WealthType resourceType, int value, TransactionType type)
    {
        int held = Get(resourceType);
        if (held < value)
        {
            return false;
        }
        Set(resourceType, held - value);
        return true;
    }

    /// <summary>
    /// For UNLIMITED_LIVES the amount is seconds added from when (or from the running end); a life
    /// income by timer also moves LastHeartIncrease to when.
    /// </summary>
    public void AddLocally(WealthType key, int amount, TransactionType txType, DateTime when)
    {
        if (key == WealthType.UNLIMITED_LIVES)
        {
            Set(key, (int)Math.Min(int.MaxValue, (long)Math.Max(Get(key), UnixTime(when)) + amount));
        }
        else
        {
            Set(key, Get(key) + amount);
        }
        if (txType == TransactionType.LifeIncomeByTimer)
        {
            LastHeartIncrease = when;
        }
    }

    static int UnixTime(DateTime time)
    {
        return (int)new DateTimeOffset(time.ToUniversalTime()).ToUnixTimeSeconds();
    }
}
