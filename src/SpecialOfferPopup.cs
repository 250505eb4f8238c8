using System;
using UnityEngine;

public class SpecialOfferPopup : SpecialOfferGeneralPopup
{
    [Required]
    public BuyScreenButton buyScreenButton;
        
    public static new bool PopupExists() 
    {
        return PopupManager.PopupExists(typeof(SpecialOfferPopup));
    }

    /// <summary>
    /// The offer data and onClose are set before the animation starts, and Init runs after it, so
    /// an offer whose time has run out closes at once. Without the prefab it only logs and onClose
    /// is never called.
    /// </summary>
    public static void ShowPopup( OfferData activeOffer, Func<float> syncSpecialOfferDuration = null, Action onClose = null)
    {
        if (PopupExists())
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(SpecialOfferPopup)) as SpecialOfferPopup;
            popup.InitOfferData(activeOffer);
            popup.onClose = onClose;
            popup.StartAnimation();
            popup.Init(syncSpecialOfferDuration);
        }
        else
        {
            Debug.Log("SpecialOfferPopup not found!");
        }
    }

    new internal void InitOfferData(OfferData newActiveOffer)
    {
        base.InitOfferData(newActiveOffer);
      
        // Needs activeOffer set by the base InitOfferData, so the base call must come first.
        AutoFocusButton.Set(buyScreenButton.gameObject);
        buyScreenButton.SetOffer(activeOffer);
        buyScreenButton.Init(activeOffer.originProductId);
        buyScreenButton.SetAction(BuySale);
    }

    public static void ShowTestPopup(){
        var offer = GuiTestUtils.GetRandomSpecialOffer();
        var dateFunc = GuiTestUtils.GetRandomSpecialOfferDuration();
        ShowPopup(offer, dateFunc);
        Debug.Log(offer.SerializeJson());
    }
}
