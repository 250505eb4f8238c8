/*
 * Offers a single ruby-to-gold exchange sized to cover a gold shortfall. ShowPopup stores
 * onConvert first, then SetGold works out the rubies needed. SetRubies then writes both amounts
 * and picks the button caption, so onConvert must already be set for the caption to match.
 * SetDescrKey sizes the window for an optional description. The click handler installed in
 * ManualStart converts the stored ruby amount, then either shows a gold message or runs onConvert
 * and closes.
 */
using System;
using Internal;
using UnityEngine;

public class BuyGoldScreenNew : IngamePopup
{
    public GameObject exchangeButton;
    public UILabel rubyCount;
    public UILabel goldCount;
    public UIWidget window;
    public UILabel descr;
    public UILabel ButtonLabel;
    public UISprite ButtonBack;
    public Action onConvert;

    /// <summary>
    /// SetRubies keeps these in step: goldExchange equals rubiesExchange times RubiesToGoldRatio.
    /// </summary>
    private int rubiesExchange;
    private int goldExchange;

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(BuyGoldScreenNew));
    }

    public static void ShowPopup(int gold = 1, string descrKey = null, Action onClose = null, Action onConvert = null)
    {
        if (PopupExists())
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(BuyGoldScreenNew)) as BuyGoldScreenNew;
            popup.onConvert = onConvert;
            popup.SetGold(gold);
            popup.SetDescrKey(descrKey);
            popup.StartAnimation();
            popup.onClose = onClose;
        }
        else
        {
            Debug.Log("BuyGoldScreenNew not found!");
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
        // Without onConvert the caption offers a plain exchange; with it, exchange-and-buy, since
        // the callback goes on to the purchase.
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
        // Only whether the key is empty matters. Any non-empty key shows the same localized
        // description in a 500-high window; otherwise the window is 280 high.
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
        // At least one gold is always requested, so a player who already has enough still gets a
        // one-ruby offer. Example: price 250, current gold 100 and ratio 20 give a shortfall of
        // 150; 150 / 20 = 7.5, rounded up to 8 rubies, which yield 160 gold.
        var missingGold = Math.Max(1, goldPrice - The.progress.GetCurrentGold());
        SetRubies((int) Mathf.Ceil(missingGold*1f/The.rubySetup.RubiesToGoldRatio));
    }

    /// <summary>
    /// ManualStart passes no argument, so action is null in the handler it installs.
    /// </summary>
    private void InitButtons(Action action = null)
    {
        UIEventListener.Get(exchangeButton).onClick = go =>
        {
            if (Integration.ConvertRubies(rubiesExchange))
            {
                if (onConvert == null)
                {
                    // The reported gold is recomputed from the rubies at the current ratio, which
                    // matches goldExchange.
                    var message = string.Format(Localization.Get("GotGold"),
                                  rubiesExchange * The.rubySetup.RubiesToGoldRatio);
                    SmallItemPopup.ShowPopup(Icons.Gold, message, () =>
                    {
                        Close();
                        if (action != null) action();
                    });
                }
                else
                {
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
