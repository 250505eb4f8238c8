/*
 * Shows a friend's profile through one FriendButton. ShowPopup takes the preloaded instance,
 * passes the friend to the button with MonsterKind.None and the arguments 100 and 100, stores
 * onClose and starts the animation; when the prefab is missing, it only logs a warning.
 */
using System;
using UnityEngine;

public class FriendProfilePopupNew : IngamePopup
{
	public FriendButton friendButton;
	
	public static void ShowPopup(FriendInfo friendInfo, Action onClose = null)
	{
		if (!PopupManager.PopupExists(typeof(FriendProfilePopupNew)))
		{
			Debug.LogWarning("Popup not found: FriendProfilePopup");
			return;
		}
		FriendProfilePopupNew friendProfilePopupNew = PrefabLibrary.GetPreloadedPopup(typeof(FriendProfilePopupNew), 0) as FriendProfilePopupNew;
		friendProfilePopupNew.SetFriendInfo(friendInfo);
		friendProfilePopupNew.onClose = onClose;
		friendProfilePopupNew.StartAnimation();
	}
	
	public void SetFriendInfo(FriendInfo newFriendInfo)
	{
		this.friendButton.SetFriendInfo(newFriendInfo, MonsterKind.None, 100, 100);
		this.friendButton.ManualStart();
	}
}
