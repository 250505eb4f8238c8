using System;
using UnityEngine;

/// <summary>
/// A message with a close button and an optional second button.
/// </summary>
public class ConfirmPopup : IngamePopup
{
    public UILabel textLabel;
    public UIButton secondButton;
    public UILabel secondButtonLabel;

    public static void ShowPopup(string text, Action onClose = null)
    {
        ShowPopup(text, null, null, onClose);
    }

    /// <summary>
    /// The second button shows only with a text and an action; it cancels the popup, then runs the
    /// action. Without the prefab the text is logged as a warning.
    /// </summary>
    public static void ShowPopup(string text, string secondButtonText, Action secondButtonAction, Action onClose = null)
    {
        if (!PopupManager.PopupExists(typeof(ConfirmPopup)))
        {
            Debug.LogWarning(text);
            return;
        }
        var popup = PrefabLibrary.GetPreloadedPopup(typeof(ConfirmPopup)) as ConfirmPopup;
        popup.textLabel.text = text;
        bool second = !string.IsNullOrEmpty(secondButtonText) && secondButtonAction != null;
        NGUITools.SetActiveSelf(popup.secondButton.gameObject, second);
        if (second)
        {
            popup.secondButtonLabel.text = secondButtonText;
            EventDelegate.Set(popup.secondButton.onClick, () =>
            {
                popup.Cancel();
                secondButtonAction();
            });
        }
        popup.onClose = onClose;
        popup.StartAnimation();
    }
}
