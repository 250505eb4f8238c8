/*
 * Opens the preloaded gift-requested popup, stores the optional close callback on it and starts
 * its open animation.
 */
using System;
using UnityEngine;

public class GiftRequestedPopup : IngamePopup
{
	public static UILabel header;
	public static UILabel description;
	
	public static void ShowPopup(Action onClose = null)
	{
		GiftRequestedPopup giftRequestedPopup = PrefabLibrary.GetPreloadedPopup(typeof(GiftRequestedPopup), 0) as GiftRequestedPopup;
		giftRequestedPopup.onClose = onClose;
		giftRequestedPopup.StartAnimation();
	}
}
