using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The preloaded popups: one instance per type and index under the UI root.
/// </summary>
public static class PrefabLibrary
{
    static readonly Dictionary<(Type, int), IngamePopupGeneral> popups = new Dictionary<(Type, int), IngamePopupGeneral>();

    /// <summary>
    /// The instance of that popup, made from its prefab on first use and inactive until
    /// StartAnimation; null without a prefab.
    /// </summary>
    public static IngamePopupGeneral GetPreloadedPopup(Type popupType, int index = 0)
    {
        IngamePopupGeneral popup;
        if (popups.TryGetValue((popupType, index), out popup) && popup != null)
        {
            return popup;
        }
        GameObject prefab = PopupManager.GetPrefab(popupType);
        if (prefab == null)
        {
            Debug.LogError("Popup not found: " + popupType.Name);
            return null;
        }
        // The copy takes the prefab's active state, so the prefab is inactive while it is copied.
        bool active = prefab.activeSelf;
        prefab.SetActive(false);
        var go = (GameObject)Object.Instantiate(prefab, GuiBase.uiRoot);
        prefab.SetActive(active);
        popup = go.GetComponent(popupType) as IngamePopupGeneral;
        popups[(popupType, index)] = popup;
        return popup;
    }
}
