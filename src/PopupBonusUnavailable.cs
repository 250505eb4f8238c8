/*
 * Shows the preloaded bonus-unavailable popup with its close callback and level. It starts the
 * animation and then calls Init, which only runs the PopupBonusStart setup.
 */
using UnityEngine;
using System;


public class PopupBonusUnavailable : PopupBonusStart
{
    new public static void ShowPopup(Action onClose = null, LevelConfigAbstract level = null)
    {
        PopupBonusUnavailable popup = PrefabLibrary.GetPreloadedPopup(typeof(PopupBonusUnavailable)) as PopupBonusUnavailable;
        popup.onClose = onClose;
        popup.level = level;
        popup.StartAnimation();
		// Init runs after StartAnimation and after level is assigned.
		popup.Init();
    }

    protected override void ManualAwake()
    {

    }

	/// <summary>
	/// This hides the base Init; calls made through a PopupBonusStart reference go straight to the
	/// base version.
	/// </summary>
	new public void Init()
	{
		base.Init();
	}
}
