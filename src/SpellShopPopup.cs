/*
 * Opens the spell shop and initialises its list with Close. If the shop prefab is missing, it logs
 * a warning and shows the single-spell buy popup instead.
 */
using UnityEngine;
using System;

public class SpellShopPopup : IngamePopup
{
	[Required]
	public BuySpellList buySpellList;
	
	public static bool PopupExists()
	{
		return PopupManager.PopupExists(typeof(SpellShopPopup));
	}

	/// <summary>
	/// defaultSpellKind is used only on the fallback path.
	/// </summary>
	public static void ShowPopup(SpellKind defaultSpellKind, Action onClose = null)
	{
		if (PopupExists())
		{
			SpellShopPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(SpellShopPopup)) as SpellShopPopup;
			popup.onClose = onClose;
			// Runs on every show, so the list is re-initialised each time.
			popup.Init();
			popup.StartAnimation();
		}
		else
		{
			Debug.LogWarning("No spellshop popup found!");
			BuySpellPopup.ShowPopup(defaultSpellKind);
		}
    }

	private void Init()
	{
		buySpellList.Init(Close);
	}
}
