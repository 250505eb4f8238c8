/*
 * Popup prefabs are found by the type's simple name under Resources/Popups. GetPrefab is internal,
 * so PrefabLibrary can instantiate from the same lookup. OpenShop maps a shop focus to the popup
 * that serves it, and logs a warning instead of opening anything when no popup fits.
 */
using System;
using UnityEngine;

/// <summary>
/// Finds popup prefabs (Resources/Popups/&lt;type name&gt;) and opens the shop for a focus.
/// </summary>
public static class PopupManager
{
    public static bool PopupExists(Type popupType)
    {
        // The prefab is loaded only to test it; Resources.Load returns null when nothing is at the
        // path.
        return GetPrefab(popupType) != null;
    }

    /// <summary>
    /// The popup component of the prefab itself (not an instance), or null without a prefab.
    /// </summary>
    public static IngamePopupGeneral GetPopup(Type popupType)
    {
        GameObject prefab = GetPrefab(popupType);
        // The as cast gives null when the component is not an IngamePopupGeneral, just as for a
        // missing component.
        return prefab != null ? prefab.GetComponent(popupType) as IngamePopupGeneral : null;
    }

    internal static GameObject GetPrefab(Type popupType)
    {
        return Resources.Load<GameObject>("Popups/" + popupType.Name);
    }

    public static void OpenShop(ShopFocusType focus, Action onClose = null)
    {
        switch (focus)
        {
            case ShopFocusType.Gold:
                BuyGoldBigScreenNew.ShowPopup(onClose);
                break;
            case ShopFocusType.Star:
                BuyStarsScreenPopup.ShowPopup(onClose);
                break;
            case ShopFocusType.PremiumAccount:
                // PremiumAccount opens only when VipPopup's prefab exists; otherwise onClose is
                // not invoked here.
                if (VipPopup.PopupExists())
                {
                    VipPopup.ShowPopup(onClose);
                }
                else
                {
                    Debug.LogWarning("VipPopup not available!");
                }
                break;
            case ShopFocusType.Ruby:
            // Ruby and Life share ShopPopup, and the focus is passed on to it.
            case ShopFocusType.Life:
                ShopPopup.ShowPopup(focus, onClose);
                break;
            default:
                Debug.LogWarning("No shop for " + focus);
                break;
        }
    }
}
