/*
 * Win-level popup variant that adds a TapMoreGames handler, which opens ZenmerexPopupMoreGames5.
 */
using UnityEngine;

public class LastWinLevelPopup : WinLevelPopup
{
	public void TapMoreGames()
	{
		ZenmerexPopupMoreGames5.ShowPopup();
	}
}
