/*
 * Opens the preloaded gift-sent popup with an optional close callback and plays its open
 * animation.
 */
using System;
using UnityEngine;

public class GiftSentPopup : IngamePopup
{
	public static void ShowPopup(Action onClose = null)
	{
		GiftSentPopup giftSentPopup = PrefabLibrary.GetPreloadedPopup(typeof(GiftSentPopup), 0) as GiftSentPopup;
		giftSentPopup.onClose = onClose;
		giftSentPopup.StartAnimation();
	}
}
