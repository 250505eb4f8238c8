/*
 * Shows a friend's photo, full name and a name and last-name text, with buttons to send or request
 * gifts, send a message or request an unlock. ShowPopup uses FriendProfilePopupNew when its prefab
 * exists and only falls back to this popup otherwise. SetFriendInfo has to run before any button
 * handler, since every handler passes the stored friendInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class FriendProfilePopup : IngamePopup
{
	public UISprite Loading;
	public UITexture PhotoTexture;
	public UILabel FriendNameLabel;
	public UILabel StatsLabel;
	public UIButton SendGiftButton;
	public UIButton RequestGiftButton;
	public UIButton MessageButton;
	public UIButton UnlockButton;
	public UIButton DuelButton;
	private FriendInfo friendInfo;
	
	public static void ShowPopup(FriendInfo friendInfo, Action onClose = null)
	{
		if (PopupManager.PopupExists(typeof(FriendProfilePopupNew)))
		{
			FriendProfilePopupNew.ShowPopup(friendInfo, onClose);
			return;
		}
		Debug.LogWarning("Old friend info profile popup :(");
		if (!PopupManager.PopupExists(typeof(FriendProfilePopup)))
		{
			Debug.LogWarning("Popup not found: FriendProfilePopup");
			return;
		}
		FriendProfilePopup friendProfilePopup = PrefabLibrary.GetPreloadedPopup(typeof(FriendProfilePopup), 0) as FriendProfilePopup;
		friendProfilePopup.SetFriendInfo(friendInfo);
		friendProfilePopup.onClose = onClose;
		friendProfilePopup.StartAnimation();
	}
	
	/// <summary>
	/// Left empty, so no startup work runs; the popup is filled only by SetFriendInfo.
	/// </summary>
	protected override void ManualStart()
	{
	}
	
	public void SendGift()
	{
		SendGiftPopup.ShowPopup(friendInfo, null);
	}
	
	public void RequestGift()
	{
		// Close is handed to Friends.RequestGifts as its completion callback.
		Friends.RequestGifts(new List<FriendInfo>
		{
			friendInfo
		}, GiftType.GIFT, Close, string.Empty);
	}
	
	public void Message()
	{
		GuiBase.MessagePopup(friendInfo);
	}
	
	public void Duel()
	{
		// Duels are not offered here; the button only shows a confirm popup with a fixed text.
		ConfirmPopup.ShowPopup("Duels disabled", null);
	}
	
	public void UnlockLevel()
	{
		Friends.RequestGifts(new List<FriendInfo>
		{
			friendInfo
		}, GiftType.UNLOCK, Close, string.Empty);
	}
	
	public void SetFriendInfo(FriendInfo newFriendInfo)
	{
		this.friendInfo = newFriendInfo;
		if (this.friendInfo != null)
		{
			this.friendInfo.GetPhoto(this.Loading.gameObject, this.PhotoTexture.gameObject, MonsterKind.None, 100, 100);
			this.FriendNameLabel.text = this.friendInfo.GetFullName();
			// Fills StatsLabel at once from the known info, then again when GetAdditionalData
			// calls back into the same method.
			this.SetText(null, newFriendInfo);
			this.friendInfo.GetAdditionalData(this.SetText, false, false);
			return;
		}
		Debug.LogError("Friend info = null");
	}
	
	private void SetText(FriendInfoResponse response, FriendInfo thisFriendInfo)
	{
		// Builds two lines from the stored friendInfo: the name, then the last name.
		StringBuilder sb = new StringBuilder(256);
		Utils.AppendLine(sb, this.friendInfo.GetName());
		Utils.AppendLine(sb, this.friendInfo.GetLastName());
		this.StatsLabel.text = sb.ToString();
	}
}
