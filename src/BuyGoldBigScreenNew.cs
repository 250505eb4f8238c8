/*
 * Shows a grid of gold packs bought with rubies and animates them in. ManualStart fills each
 * button's amount, bonus and price labels from the gold exchange rates and hides the button.
 * InitButtons shows the buttons again with staggered slide and fade tweens. Only when the last
 * fade ends does AddActions give each BuyGoldButton its pack and the popup, so a click before then
 * does nothing. After a purchase, the popup's onConvert callback, when set, takes the place of the
 * default gold message.
 */
using System;
using System.Collections.Generic;
using Internal;
using UnityEngine;
using Debug = UnityEngine.Debug;


/// <summary>
/// Each button converts rubies into its assigned pack. On success the result goes either to a
/// message popup or to the parent's onConvert; when the conversion call returns false, the ruby
/// shop opens instead.
/// </summary>
public class BuyGoldButton : SimpleButton
{
    GoldPackConfig pack;

    BuyGoldBigScreenNew parentPopup;

    /// <summary>
    /// Called from the parent's AddActions after the fade-in, so both fields stay null until then.
    /// </summary>
    public void SetPack(BuyGoldBigScreenNew buyGoldBigScreenNew, GoldPackConfig newPack)
    {
        parentPopup = buyGoldBigScreenNew;
        pack = newPack;
    }

    private void OnClick()
    {
        // A null pack means AddActions has not run yet, so clicks during the entrance animation
        // are ignored.
        if (pack != null)
            BuyGoldForRubies(pack.Pack);
    }

    private void BuyGoldForRubies(GoldPack goldKey)
    {
        if (Integration.ConvertRubiesToGold(goldKey))
        {
            if (parentPopup.onConvert == null)
            {
                // The amount shown is looked up again from the exchange rate by pack key, not read
                // from the GoldPackConfig the button holds.
                var message = string.Format(Localization.Get("GotGold"), The.rubySetup.GetGoldExchangeRate(goldKey).Gold);
                SmallItemPopup.ShowPopup(Icons.Gold, message, parentPopup.Close);
            }
            else
            {
                // onConvert runs before Close, so the caller's follow-up happens while the popup
                // is still open.
                parentPopup.onConvert();
                parentPopup.Close();
            }
        }
        else
        {
            PopupManager.OpenShop(ShopFocusType.Ruby);
        }
    }
}

public class BuyGoldBigScreenNew : IngamePopup
{
    public List<BuyGoldButton> buyGold;
    public GameObject animButton;
    public Action onConvert;

    /// <summary>
    /// Stagger between buttons in seconds. Button i starts its tweens at i * 0.1 s and each lasts
    /// animTime (0.3 s), so with four buttons the last one ends at 0.3 + 0.3 = 0.6 s.
    /// </summary>
    private float delay = 0.1f;
    private float animTime = 0.3f;
    private UITweener.Method moveMethod = UITweener.Method.EaseOut;

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(BuyGoldBigScreenNew));
    }

    public static void ShowPopup(Action onClose = null, Action onConvert = null)
    {
        if (PopupExists())
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(BuyGoldBigScreenNew)) as BuyGoldBigScreenNew;
            // Alphas are zeroed before the popup's opening animation so the buttons stay invisible
            // until InitButtons fades them in. onConvert is set after StartAnimation; in this file
            // it is read only when a purchase succeeds.
            popup.Prepare();
            popup.StartAnimation();
            popup.onClose = onClose;
            popup.onConvert = onConvert;
        }
        else
        {
            Debug.Log("BuyGoldBigScreenNew not found!");
        }
    }

    protected override void ManualStart()
    {
        int buyGoldNumber = 0;
        // Rates and buttons are paired by position, so buyGold needs at least as many entries as
        // GoldExchangeRates or the indexer throws. Each button is hidden here and shown again by
        // InitButtons.
        foreach (GoldPackConfig pack in The.rubySetup.GoldExchangeRates)
        {
            var gpb = buyGold[buyGoldNumber];
            NGUITools.SetActiveSelf(gpb.gameObject, false);
            Transform money = gpb.transform.Find("Money");
            money.GetComponent<UILabel>().text = pack.Gold + " [gold]";
            var bonusGold = pack.GetBonusGold();
            // The bonus label is written only for a positive bonus; with zero bonus the
            // BonusButton is left as the prefab has it.
            if (bonusGold > 0)
            {
                Transform button = gpb.transform.Find("BonusButton");
                Transform bonusLabel = button.Find("BonusLabel");
                if (bonusLabel != null)
                    bonusLabel.GetComponent<UILabel>().text = "+" + bonusGold + " [gold]";
                else
                    Debug.LogError("bonusLabel not found! moved?!");
            }


            Transform priceButton = gpb.transform.Find("PriceButton");

            Transform buttonLabel = priceButton.Find("ButtonLabel");
            if (buttonLabel != null)
                buttonLabel.GetComponent<UILabel>().text = pack.Ruby + " [ruby]";
            else
                Debug.LogError("buttonLabel not found! moved?!");
            ++buyGoldNumber;
        }

        // This is true in any player build and in the editor's play mode, so the replay handler on
        // animButton is not hooked up while editing a scene.
        if (Application.isPlaying || !Application.isEditor)
            UIEventListener.Get(animButton).onClick = go => { InitButtons(); };
    }


    protected override void AfterStartAnimation()
    {
        InitButtons();
    }

    private void InitButtons()
    {
        if (Application.isPlaying || !Application.isEditor)
        {
            TweenAlpha lastTweenAlpha = null;
            int buyGoldNumber = 0;
            foreach (BuyGoldButton bg in buyGold)
            {
                bg.GetComponent<UIPanel>().alpha = 0;
                NGUITools.SetActiveSelf(bg.gameObject, true);
                // Begin targets the button's current local position; the start point is then
                // overridden so every button slides in from the origin at z = -10.
                TweenPosition position = TweenPosition.Begin(bg.gameObject, animTime, bg.transform.localPosition);
                position.from = new Vector3(0, 0, -10);
                position.method = moveMethod;
                position.delay = delay * buyGoldNumber;

                TweenAlpha alpha = TweenAlpha.Begin(bg.gameObject, animTime, 1);
                alpha.from = 0;
                alpha.delay = delay * buyGoldNumber;
                lastTweenAlpha = alpha;
                ++buyGoldNumber;
            }

            // With an empty buyGold no tween exists, and no pack is ever assigned.
            if (lastTweenAlpha != null)
            {
                // All tweens share one duration and their delays grow with index, so this last
                // fade is the last to end; packs are handed out only then.
                EventDelegate.Set(lastTweenAlpha.onFinished, () =>
                {
                    AddActions();
                }, true);
            }
        }
    }


    private void AddActions()
    {
        int buyGoldNumber = 0;
        foreach (GoldPackConfig pack in The.rubySetup.GoldExchangeRates)
        {
            buyGold[buyGoldNumber].SetPack(this, pack);
            ++buyGoldNumber;
        }
    }

    private void Prepare()
    {
        foreach (BuyGoldButton bg in buyGold)
            bg.GetComponent<UIPanel>().alpha = 0;
    }
}
