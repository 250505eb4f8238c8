/*
 * Shows the preloaded not-enough-gold popup with a close callback, or only logs when no such popup
 * is registered, in which case onClose never runs.
 */
using UnityEngine;
using System;

public class NotEnoughGoldPopup : IngamePopup {
    public static bool PopupExists() 
    {
        return PopupManager.PopupExists(typeof(NotEnoughGoldPopup));
    }

    public static void ShowPopup(Action onClose = null)
    {
        if (PopupExists()) 
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(NotEnoughGoldPopup)) as NotEnoughGoldPopup;
            popup.onClose = onClose;
            popup.StartAnimation();
        }
        else{
            Debug.Log("NotEnoughGoldPopup not found!");
        }
    }
}
