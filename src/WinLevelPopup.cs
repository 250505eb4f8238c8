using System;
using UnityEngine;

/// <summary>
/// The popup for a won level: its score and stars on a StarsWidget, counted up once the popup is in.
/// </summary>
public class WinLevelPopup : IngamePopup
{
    [Required]
    public StarsWidget starsWidget;
    protected LevelConfigAbstract currentLevel;
    int score;
    bool started;

    /// <summary>
    /// Opens PopupBonusPassed for a bonus level, LastWinLevelPopup for the game's last level, else
    /// (or without that prefab) WinLevelPopup.
    /// </summary>
    public static void ShowPopup(LevelConfigAbstract level, int score, Action onClose = null)
    {
        Type type = level.levelParameters.levelType == LevelType.BonusLevel ? typeof(PopupBonusPassed)
            : IsLastLevel(level) ? typeof(LastWinLevelPopup) : typeof(WinLevelPopup);
        if (!PopupManager.PopupExists(type))
        {
            type = typeof(WinLevelPopup);
        }
        if (!PopupManager.PopupExists(type))
        {
            Debug.LogWarning("WinLevelPopup not found!");
            return;
        }
        var popup = PrefabLibrary.GetPreloadedPopup(type) as WinLevelPopup;
        popup.currentLevel = level;
        popup.score = score;
        popup.onClose = onClose;
        popup.StartAnimation();
        // Start fills the popup on its first showing only; each later one fills it here.
        if (popup.started)
        {
            popup.ManualStart();
        }
    }

    /// <summary>
    /// indexTotal counts levels from 1 across the campaigns.
    /// </summary>
    static bool IsLastLevel(LevelConfigAbstract level)
    {
        int total = 0;
        foreach (CampaignConfig config in The.campaigns.campaignConfigs)
        {
            total += The.campaigns.GetLevelCount(config.campaign);
        }
        return level.levelParameters.indexTotal == total;
    }

    protected override void ManualStart()
    {
        started = true;
        starsWidget.SetLevelConfig(currentLevel, score, true);
    }

    protected override void AfterStartAnimation()
    {
        starsWidget.StartAnimation();
    }
}
