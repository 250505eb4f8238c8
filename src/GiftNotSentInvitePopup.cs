/*
 * Popup shown when a gift could not be sent; its invite button closes it and opens
 * InviteFriendsPopup. Without the prefab, a confirm popup shows a localized message formatted with
 * the player's gender.
 */
using System;
using UnityEngine;

public class GiftNotSentInvitePopup : IngamePopup
{
	[Outdated("Use inviteButtons")]
	public UIButton inviteButton;
	
	public InviteButtons inviteButtons;
	
	protected override void ManualStart()
	{
		// A prefab that only has the single inviteButton gets an InviteButtons generated from it,
		// so the lines below can use inviteButtons in both cases.
		if (inviteButtons == null)
		{
			this.inviteButtons = InviteButtons.Generate(this.inviteButton.gameObject, this.inviteButton, new EventDelegate.Callback(this.Invite));
		}
		this.inviteButtons.SyncInviteButton(new EventDelegate.Callback(this.Invite));
		this.inviteButtons.SetAutoFocus(this);
	}
	
	private void Invite()
	{
		Close();
		InviteFriendsPopup.ShowPopup(null, false);
	}
	
	public static bool PopupExists()
	{
		return PopupManager.PopupExists(typeof(GiftNotSentInvitePopup));
	}
	
	public static void ShowPopup(Action onClose = null)
	{
		if (PopupExists())
		{
			GiftNotSentInvitePopup giftNotSentInvitePopup = PrefabLibrary.GetPreloadedPopup(typeof(GiftNotSentInvitePopup), 0) as GiftNotSentInvitePopup;
			giftNotSentInvitePopup.onClose = onClose;
			giftNotSentInvitePopup.StartAnimation();
			return;
		}
		ConfirmPopup.ShowPopup(string.Format(Localization.Get("NoFriendsForGift"), LanguageUtils.GetGender(Friends.GetMyGender())), null);
	}
	
	protected internal override bool AutofocusSetFromCode()
	{
		return true;
	}
	
	protected internal override int GetMinVersion()
	{
		return 2;
	}
	
	/// <summary>
	/// Returns 2 when inviteButtons is set, 1 when only the older inviteButton is set, and 0 for
	/// neither; GetMinVersion asks for 2.
	/// </summary>
	protected internal override int GetVersion()
	{
		if (this.inviteButtons != null)
		{
			return 2;
		}
		if (this.inviteButton != null)
		{
			return 1;
		}
		return 0;
	}
}
