/*
 * Shows the preloaded bonus-restart popup, storing an optional close callback before starting its
 * animation.
 */
using UnityEngine;
using System;


public class PopupBonusRestart : IngamePopup
{
    public new static void ShowPopup(Action onClose = null)
    {
        PopupBonusRestart popup = PrefabLibrary.GetPreloadedPopup(typeof(PopupBonusRestart)) as PopupBonusRestart;
        popup.onClose = onClose;
        popup.StartAnimation();
    }

    /// <summary>
    /// This empty override skips the base ManualAwake for this popup.
    /// </summary>
    protected override void ManualAwake()
    {

    }

    public void RestartBonusLevel()
    {

    }
}
