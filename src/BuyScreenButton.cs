using System;
using UnityEngine;

/// <summary>
/// The buy button of an offer: a tap runs the action with its purchase kind.
/// </summary>
public class BuyScreenButton : MonoBehaviour
{
    /// <summary>
    /// Shows the name of the product the offer stands for.
    /// </summary>
    public UILabel productLabel;
    PurchaseKind purchaseKind;
    Action<PurchaseKind> action;

    public void SetOffer(OfferData offer)
    {
        if (productLabel != null)
        {
            productLabel.text = Localization.Get(offer.targetProductId.ToString());
        }
    }

    public void Init(PurchaseKind newPurchaseKind)
    {
        purchaseKind = newPurchaseKind;
    }

    public void SetAction(Action<PurchaseKind> newAction)
    {
        action = newAction;
    }

    void OnClick()
    {
        if (action != null)
        {
            action(purchaseKind);
        }
    }
}
