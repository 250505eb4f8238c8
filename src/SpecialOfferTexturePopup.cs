/*
 * Shows a special offer whose main content is the offer's image texture. InitOfferData wires the
 * buy button to BuySale with the origin product id and hides the texture, then SetTexture applies
 * the image and starts the animation; without an image the popup closes instead.
 */
using System;
using UnityEngine;

public class SpecialOfferTexturePopup : SpecialOfferGeneralPopup
{
    [Required] 
    public UIButton buyButton;
    [Required]
    public UITexture photoTexture;

    public static new bool PopupExists() 
    {
        return PopupManager.PopupExists(typeof(SpecialOfferTexturePopup));
    }

    /// <summary>
    /// This does not start the animation; SetTexture starts it once the image is applied, and Init
    /// then closes an offer whose time has run out. Without the prefab onClose is never called.
    /// </summary>
    public static void ShowPopup(OfferData activeOffer, Func<float> syncSpecialOfferDuration, Action onClose = null)
    {
        if (PopupExists())
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(SpecialOfferTexturePopup)) as SpecialOfferTexturePopup;
            popup.onClose = onClose;
            popup.InitOfferData(activeOffer);
            popup.Init(syncSpecialOfferDuration);
        }
        else
        {
            Debug.Log("SpecialOfferTexturePopup not found!");
        }
    }

    new internal void InitOfferData(OfferData newActiveOffer)
    {
        base.InitOfferData(newActiveOffer);

        EventDelegate.Set(buyButton.onClick, BuySale);
        AutoFocusButton.Set(buyButton.gameObject);

        // Fully transparent until SetTexture applies the image, so a texture left from a previous
        // offer does not show.
        photoTexture.color = new Color(1, 1, 1, 0);


        if (activeOffer.Image != null)
        {
            SetTexture();
        }
        else
        {
            Close();
        }
    }

    void BuySale(){
        BuySale(activeOffer.originProductId);
    }

    void SetTexture()
    {
        if (photoTexture != null)
        {
            // Clamp keeps the image edges from repeating when it is sampled at its borders.
            activeOffer.Image.wrapMode = TextureWrapMode.Clamp;
            photoTexture.mainTexture = activeOffer.Image;
            photoTexture.color = Color.white;
            photoTexture.MakePixelPerfect();
            StartAnimation();
        }
        else
        {
            // Without the UITexture there is nothing to show, so the popup closes instead of
            // animating.
            Debug.LogWarning("Texture for popup loaded, but UItexture or Renderer already destroyed");
            Close();
        }
    }

    /// <summary>
    /// Shows a random texture offer and duration from GuiTestUtils and logs the offer as JSON.
    /// </summary>
    public static void ShowTestPopup()
    {
        var offer = GuiTestUtils.GetRandomSpecialTextureOffer();
        var dateFunc = GuiTestUtils.GetRandomSpecialOfferDuration();
        ShowPopup(offer, dateFunc);
        Debug.Log(offer.SerializeJson());
    }
}
