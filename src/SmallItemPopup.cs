/*
 * Fills and shows a reusable popup with an item sprite, header, description, close label and
 * optional confirm button. Every ShowPopup overload ends in the seven-argument one, which calls
 * SetItem on the preloaded instance, sets onClose and starts the animation, or falls back to
 * ConfirmPopup when no instance is registered.
 */
using System;
using UnityEngine;

/// <summary>
/// Reused preloaded popup: SetItem hides the header, name and confirm button when unused and shows
/// them again when a later showing uses them.
/// </summary>
public class SmallItemPopup : IngamePopup {
    public UILabel PopupName;
    public UILabel PopupDescr;
    public UISprite PopupItem;
    public UIButton ConfirmButton;
    public UILabel ConfirmLabel;
    public UILabel CancelLabel;
    public UIButton CancelButton;
    public UIGrid ButtonGrid;
    public PanelHeader HeaderPanel;
    
    public void SetItem(string spriteName, string popupHeader, string popupDescr, string closeLabel, string confirmLabel, Action confirmAction)
    {
        PopupItem.spriteName = spriteName;
        PopupItem.MakePixelPerfect();

        // A lone header becomes the description: ("Sword", "") turns into header "" and
        // description "Sword", so the header row is then hidden.
        if (string.IsNullOrEmpty(popupDescr) && !string.IsNullOrEmpty(popupHeader))
        {
            popupDescr = popupHeader;
            popupHeader = string.Empty;
        }

        if (string.IsNullOrEmpty(closeLabel))
        {
            closeLabel = Localization.Get("Close");
        }

        

        bool showHeader = !string.IsNullOrEmpty(popupHeader);
        if (HeaderPanel != null) NGUITools.SetActive(HeaderPanel.gameObject, showHeader);
        if (PopupName != null) NGUITools.SetActive(PopupName.gameObject, showHeader);

        if (PopupName != null) PopupName.text = popupHeader;
        if (PopupDescr != null) PopupDescr.text = popupDescr;
        if (ConfirmButton != null)
        {
            // The confirm button appears only when there is both a label and an action;
            // EventDelegate.Set replaces any handler left by an earlier showing, and the popup is
            // cancelled before the action runs.
            if (!String.IsNullOrEmpty(confirmLabel) && confirmAction != null)
            {
                NGUITools.SetActive(ConfirmButton.gameObject, true);
                ConfirmLabel.text = confirmLabel;
                EventDelegate.Set(ConfirmButton.onClick, () =>
                {
                    Cancel();
                    if (confirmAction != null) confirmAction();
                });
            }
            else
            {
                NGUITools.SetActive(ConfirmButton.gameObject, false);
            }
        }

        if (CancelLabel != null) CancelLabel.text = closeLabel;

        // Repositioned so the grid lays out the buttons again after the confirm button was shown
        // or hidden.
        if (ButtonGrid != null) ButtonGrid.ForceReposition();
    }

    public static void ShowPopup(Icons icon, string headerText, Action onClose = null)
    {
        string spriteName = IconsHelper.Get(icon, IconSize.Normal);
        ShowPopup(spriteName, headerText, onClose);
    }

    public static void ShowPopup(string spriteName, string headerText, Action onClose = null)
    {
        // An empty description makes SetItem show headerText as the description with no header
        // row, and no confirm button is shown.
        ShowPopup(spriteName, headerText, string.Empty, string.Empty, null, Localization.Get("Close"), onClose);
    }
    public static void ShowPopup(string spriteName, string headerText, string popupDescr, string confirmLabel = "", Action confirmAction = null, string closeLabel = "", Action onClose = null)
    {
        if (PopupManager.PopupExists(typeof(SmallItemPopup)))
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(SmallItemPopup)) as SmallItemPopup;
            popup.SetItem(spriteName, headerText, popupDescr, closeLabel, confirmLabel, confirmAction);
            popup.onClose = onClose;
            popup.StartAnimation();
        }else{
            // The fallback passes the description, or the header when the description is empty,
            // with the confirm label and action; the sprite and close label are not used.
            Debug.LogError("SmallItemPopup not found! Showing simple popup!");
            if(string.IsNullOrEmpty(popupDescr)) {
                ConfirmPopup.ShowPopup(headerText, confirmLabel, confirmAction, onClose);
            }
            else {
                ConfirmPopup.ShowPopup(popupDescr, confirmLabel, confirmAction, onClose);
            }
        }
    }
}
