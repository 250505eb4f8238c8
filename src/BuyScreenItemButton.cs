/*
 * Shows one purchasable item in a buy screen. InitButton stores a close callback and fills the
 * labels, icon and price button from a BuyItemObject. Pressing buy hands that object two
 * callbacks: one refreshes this display, the other closes the popup.
 */
using UnityEngine;

public class BuyScreenItemButton : MonoBehaviour {

	public UILabel headerLabel;
	public UILabel descrLabel;
	public UISprite icon;
	public UI2DSprite icon2D;
	public UITexture iconTexture;
	public UILabel itemCountDescr;
	public UILabel itemCountSmall;

	[Required]
	public PriceButton buyButton;

	private BuyItemObject buyItemObject;
	
	private System.Action onClose;

	public void InitButton(BuyItemObject buyItemObject, System.Action onClose) {
		// Stored before SetBuyItemObject so the popup can close from the first purchase on.
		this.onClose = onClose;
		SetBuyItemObject(buyItemObject);
	}

	private void ClosePopup() {
		if (onClose != null) {
			onClose();
		}
	}
		
	public void Buy() {
		buyItemObject.Buy(ReInit, ClosePopup);
	}
	
	private void ReInit() {
		SetBuyItemObject(buyItemObject);
	}
	
	/// <summary>
	/// Each call also rebinds the price button to Buy, so a refresh after purchase leaves the
	/// button usable.
	/// </summary>
	private void SetBuyItemObject(BuyItemObject newBuyItemObject) {
		buyItemObject = newBuyItemObject;
		buyItemObject.SetImage(icon, icon2D, iconTexture);
		buyItemObject.GetHeader(headerLabel);
		buyItemObject.GetDescr(descrLabel);
		itemCountSmall.text = buyItemObject.GetCount();
		itemCountDescr.text = buyItemObject.GetCountText();
		// The price is always shown as rubies.
		buyButton.SetPrice(buyItemObject.GetPrice(), RewardType.RUBIES);
		buyButton.SetText(buyItemObject.GetPriceText());
		buyButton.SetAction(Buy);
	}

	/// <summary>
	/// Zeroes the alpha on whichever of UIPanel or UIWidget the object carries; the object itself
	/// stays active.
	/// </summary>
	internal void SetTransparent() {
		var uiPanel = gameObject.GetComponent<UIPanel>();
		if (uiPanel != null) {
			uiPanel.alpha = 0;
		}
		var widget = gameObject.GetComponent<UIWidget>();
		if (widget != null) {
			widget.alpha = 0;
		}
	}
}
