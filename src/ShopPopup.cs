using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ruby or life shop: one BuyScreenItemButton per item on sale for the focus.
/// </summary>
public class ShopPopup : IngamePopup
{
    /// <summary>
    /// Inactive entry under the list that each item's entry is copied from.
    /// </summary>
    [Required]
    public BuyScreenItemButton itemTemplate;
    readonly List<BuyScreenItemButton> items = new List<BuyScreenItemButton>();

    public static void ShowPopup(ShopFocusType focus, Action onClose = null)
    {
        if (!PopupManager.PopupExists(typeof(ShopPopup)))
        {
            Debug.LogWarning("ShopPopup not found!");
            return;
        }
        var popup = PrefabLibrary.GetPreloadedPopup(typeof(ShopPopup)) as ShopPopup;
        UIUtils.Fill(popup.items, popup.itemTemplate, BuyItemObject.GetItems(focus), (entry, item) => entry.InitButton(item, popup.Close));
        popup.onClose = onClose;
        popup.StartAnimation();
    }
}
