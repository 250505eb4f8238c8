using UnityEngine;

/// <summary>
/// The player's saved progress, kept in PlayerPrefs: gold, bought stars, spells, each level's best
/// score and stars, and the campaigns unlocked.
/// </summary>
public class PlayerProgress
{
    const string Key = "progress.";

    public int GetCurrentGold()
    {
        return Get("gold");
    }

    public void AddGold(int gold)
    {
        Set("gold", GetCurrentGold() + gold);
    }

    /// <summary>
    /// Takes nothing and returns false when less gold is held.
    /// </summary>
    public bool SpendGold(int gold)
    {
        if (GetCurrentGold() < gold)
        {
            return false;
        }
        AddGold(-gold);
        return true;
    }

    public int GetBoughtStars()
    {
        return Get("stars");
    }

    public void AddStars(int stars)
    {
        Set("stars", GetBoughtStars() + stars);
    }

    public int GetSpellCount(SpellKind spell)
    {
        return Get("spell." + spell);
    }

    public void AddSpell(SpellKind spell, int count)
    {
        Set("spell." + spell, GetSpellCount(spell) + count);
    }

    public int GetLevelScore(Campaign campaign, int index)
    {
        return Get("score." + campaign + "." + index);
    }

    public int GetLevelStars(Campaign campaign, int index)
    {
        return Get("levelStars." + campaign + "." + index);
    }

    public bool IsCampaignUnlocked(Campaign campaign)
    {
        return Get("unlocked." + campaign) == 1;
    }

    static int Get(string name)
    {
        return PlayerPrefs.GetInt(Key + name, 0);
    }

    static void Set(string name, int value)
    {
        PlayerPrefs.SetInt(Key + name, value);
        PlayerPrefs.Save();
    }
}
