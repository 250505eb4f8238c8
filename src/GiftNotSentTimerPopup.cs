using System;
using UnityEngine;

/// <summary>
/// Counts down the time until a gift can be sent again, then closes.
/// </summary>
public class GiftNotSentTimerPopup : IngamePopup
{
    [Required]
    public CountDown timer;

    public static void ShowPopup(Action onClose = null)
    {
        if (!PopupManager.PopupExists(typeof(GiftNotSentTimerPopup)))
        {
            Debug.LogWarning("GiftNotSentTimerPopup not found!");
            return;
        }
        var popup = PrefabLibrary.GetPreloadedPopup(typeof(GiftNotSentTimerPopup)) as GiftNotSentTimerPopup;
        popup.onClose = onClose;
        popup.StartAnimation();
        popup.timer.SetTimer(Auth.GetSecondsToNextGift());
        popup.timer.onTimerFinished = popup.Close;
    }
}
