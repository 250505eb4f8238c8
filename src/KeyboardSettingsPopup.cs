/*
 * Opens the preloaded keyboard settings popup when its prefab exists and otherwise only logs an
 * error; it takes no close callback.
 */
using UnityEngine;

public class KeyboardSettingsPopup : IngamePopup
{
	public static bool PopupExists()
	{
		return PopupManager.PopupExists(typeof(KeyboardSettingsPopup));
	}
	
	public static void ShowPopup()
	{
		if (KeyboardSettingsPopup.PopupExists())
		{
			KeyboardSettingsPopup keyboardSettingsPopup = PrefabLibrary.GetPreloadedPopup(typeof(KeyboardSettingsPopup), 0) as KeyboardSettingsPopup;
			keyboardSettingsPopup.StartAnimation();
			return;
		}
		Debug.LogError("KeyboardSettingsPopup not found!");
	}
}
