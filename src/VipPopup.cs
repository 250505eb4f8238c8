/*
 * Shows the VIP popup, and on start links its buy button back to this popup.
 */
using UnityEngine;
using System;

public class VipPopup : IngamePopup
{
	[Required]
	public BuyVipButton buyVipButton;
	
    protected override void ManualStart()
	{
		buyVipButton.SetPopup(this);
	}
    
    public static bool PopupExists()
    {
        // Returns false while the VIP flag is off, even if the prefab exists.
        if (!The.config.HasFlag(Flag.VIP_ENABLED)) return false;
        return PopupManager.PopupExists(typeof(VipPopup));
    }

	public static void ShowPopup(Action onClose = null)
	{
        // Makes no flag or existence check of its own.
        VipPopup popUpVip = PrefabLibrary.GetPreloadedPopup(typeof(VipPopup)) as VipPopup;
        popUpVip.onClose = onClose;
        popUpVip.StartAnimation();
	}
}
