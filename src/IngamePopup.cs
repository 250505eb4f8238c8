using System;
using UnityEngine;

/// <summary>
/// A popup with a close button; its static PopupExists and ShowPopup are hidden by each popup's own.
/// </summary>
public class IngamePopup : IngamePopupGeneral
{
    public UIButton CloseButton;

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(IngamePopup));
    }

    public static void ShowPopup(Action onClose = null)
    {
        if (PopupExists())
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(IngamePopup));
            popup.onClose = onClose;
            popup.StartAnimation();
        }
        else
        {
            Debug.LogWarning("IngamePopup not found!");
        }
    }

    protected override void ManualAwake()
    {
        if (CloseButton != null)
        {
            EventDelegate.Set(CloseButton.onClick, Close);
        }
    }
}
