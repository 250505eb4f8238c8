/*
 * Offers a single ruby exchange whose success is reported as stars. It follows the gold exchange
 * popup: SetGold or SetRubies fill the amounts and caption, and SetDescrKey sizes the window.
 * ManualStart installs a click handler that converts rubiesExchange into stars. ShowPopup only
 * animates and stores the callbacks, so the amount converted is whatever an earlier SetRubies or
 * SetGold call stored, or zero on a fresh instance.
 */
using System;
using Internal;
using UnityEngine;

public class BuyStarsPopup : IngamePopup
{
    public GameObject exchangeButton;
    public UILabel rubyCount;
    public UILabel goldCount;
    public UIWidget window;
    public UILabel descr;
    public UILabel ButtonLabel;
    public UISprite ButtonBack;
    public Action onConvert;

    private int rubiesExchange;
    /// <summary>
    /// goldExchange is only displayed; the click handler reads rubiesExchange alone.
    /// </summary>
    private int goldExchange;

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(BuyStarsPopup));
    }

    public static void ShowPopup(Action onClose = null, Action onConvert = null)
    {
        if (PopupExists())
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(BuyStarsPopup)) as BuyStarsPopup;
            popup.StartAnimation();
            popup.onClose = onClose;
            popup.onConvert = onConvert;
        }
        else
        {
            Debug.Log("BuyScreenNew not found!");
        }
    }

    protected override void ManualStart()
    {
        InitButtons();
    }

    private void SetLabels()
    {
        rubyCount.text = rubiesExchange + " [ruby]";
        goldCount.text = goldExchange + " [gold]";
        // The caption depends on onConvert, so onConvert must be set before SetRubies or SetGold
        // for the caption to match.
        if (onConvert == null)
        {
            UIUtils.Localize(ButtonLabel, "ExchangeRubies");
            LabelSizeListener.SetButtonSize(ButtonBack, ButtonLabel, 40, 16);
        }
        else
        {
            UIUtils.Localize(ButtonLabel, "ExchangeRubiesAndBuy");
            LabelSizeListener.SetButtonSize(ButtonBack, ButtonLabel, 40, 16);
        }
    }

    public void SetRubies(int rubies)
    {
        rubiesExchange = rubies;
        goldExchange = rubiesExchange*The.rubySetup.RubiesToGoldRatio;
        SetLabels();
    }

    internal void SetDescrKey(string descrKey)
    {
        // Only whether the key is empty matters. A non-empty key shows the fixed localized
        // description and sets the window height to 500; otherwise the height is 280.
        if (string.IsNullOrEmpty(descrKey))
        {
            NGUITools.SetActiveSelf(descr.gameObject, false);
            window.height = 280;
        }
        else
        {
            NGUITools.SetActiveSelf(descr.gameObject, true);
            UIUtils.Localize(descr, "YouNeedMoreGoldDescr2");
            window.height = 500;
        }
    }

    public void SetGold(int goldPrice)
    {
        // Example: price 30, current gold 0 and ratio 10 give ceil(30 / 10) = 3 rubies. When gold
        // already covers the price, one ruby is still asked for.
        var missingGold = Math.Max(1, goldPrice - The.progress.GetCurrentGold());
        SetRubies((int) Mathf.Ceil(missingGold*1f/The.rubySetup.RubiesToGoldRatio));
    }

    private void InitButtons(Action action = null)
    {
        UIEventListener.Get(exchangeButton).onClick = go =>
        {
            // On failure the ruby shop opens; a success message tells the stars bought.
            if (Integration.ConvertRubiesToStars(rubiesExchange))
            {
                if (onConvert == null)
                {
                    // The stars reported are rubiesExchange times StarToRubyRatio; for example, 3
                    // rubies at ratio 10 report 30 stars.
                    var message = string.Format(Localization.Get("GotStars"),
                                  rubiesExchange * The.rubySetup.StarToRubyRatio);
                    SmallItemPopup.ShowPopup(Icons.Star, message, () =>
                    {
                        Close();
                        if (action != null) action();
                    });
                }
                else
                {
                    // onConvert runs before Close. action is null here because ManualStart passes
                    // none.
                    onConvert();
                    Close();
                    if (action != null) action();
                }
            }
            else
            {
                PopupManager.OpenShop(ShopFocusType.Ruby);
            }
        };
    }
}
