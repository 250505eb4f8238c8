/*
 * Shows star packs bought with rubies and animates them in. Only the even-indexed entries of
 * buyGold are treated as packs. ManualStart labels them from StarsExchangeRates at the same index
 * and AddActions gives them click handlers, while InitButtons fades and slides every entry, odd
 * ones included. Click handlers go on only after the last fade ends. A purchase either shows a
 * star message or runs onConvert and closes; a failed conversion opens the ruby shop.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuyStarsScreenPopup : IngamePopup
{
    public List<GameObject> buyGold;
    public GameObject animButton;

    private float delay = 0.1f;
    private float animTime = 0.3f;
    private UITweener.Method moveMethod = UITweener.Method.EaseOut;
    public System.Action onConvert;

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(BuyStarsScreenPopup));
    }

    public static void ShowPopup(System.Action onClose = null, System.Action onConvert = null)
    {
        if (PopupExists())
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(BuyStarsScreenPopup)) as BuyStarsScreenPopup;
            popup.Prepare();
            popup.StartAnimation();
            popup.onClose = onClose;
            popup.onConvert = onConvert;
        }
        else
        {
            Debug.Log("BuyStarsScreenPopup not found!");
        }
    }

    private void Prepare()
    {
        foreach (GameObject bg in buyGold)
        {
            bg.GetComponent<UIPanel>().alpha = 0;
        }
    }

    protected override void ManualStart()
    {
        // Entries 0, 2, 4 and so on read StarsExchangeRates at the same index, so that list must
        // reach at least the largest even index used.
        for (var index = 0; index < buyGold.Count; index += 2)
        {
            GameObject bg = buyGold[index];
            var starsRate = The.rubySetup.StarsExchangeRates[index];
            NGUITools.SetActiveSelf(bg, false);
            // Key is the stars in the pack and Value its ruby price; the bonus is whatever exceeds
            // the base rate. Example: Key 120, Value 10 and ratio 10 give a bonus of 20 and a main
            // amount of 120 - 20 = 100.
            var starBonus = starsRate.Key - starsRate.Value*The.rubySetup.StarToRubyRatio;
            var starActual = starsRate.Key - (starBonus > 0 ? starBonus : 0);
            // A pack with no surplus is still shown with a bonus of one. Example: Key 100, Value
            // 10 and ratio 10 give bonus 0, so the main amount becomes 100 + 0 - 1 = 99 and the
            // label reads +1.
            if (starBonus <= 0)
            {
                starActual += starBonus - 1;
                starBonus = 1;
            }
            Transform button = bg.transform.Find("BonusButton");
            if (button != null)
            {
                if (starBonus > 0)
                    button.Find("BonusLabel").GetComponent<UILabel>().text = "+" + starBonus + " [star]";
                else
                    NGUITools.SetActiveSelf(button.gameObject, false);
            }
            else
            {
                // Without a BonusButton the bonus is added back into the main figure; for example,
                // 100 + 20 shows 120.
                starActual += starBonus;
            }
            bg.transform.Find("Money").GetComponent<UILabel>().text = starActual + " [star]";
            bg.transform.Find("PriceButton").Find("ButtonLabel").GetComponent<UILabel>().text = starsRate.Value + " [ruby]";
        }


        // This is true in player builds and in editor play mode only, so animButton is not hooked
        // up while editing.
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
            var buyGoldNumber = 0;
            foreach (GameObject bg in buyGold)
            {
                bg.GetComponent<UIPanel>().alpha = 0;
                NGUITools.SetActiveSelf(bg, true);
                // Each entry slides from z = -10 to its laid-out position while fading in, delayed
                // 0.1 s per index; for example, the entry at index 5 starts at 0.5 s and ends at
                // 0.8 s.
                TweenPosition position = TweenPosition.Begin(bg, animTime, bg.transform.localPosition);
                position.from = new Vector3(0, 0, -10);
                position.method = moveMethod;
                position.delay = delay*buyGoldNumber;

                TweenAlpha alpha = TweenAlpha.Begin(bg, animTime, 1);
                alpha.from = 0;
                alpha.delay = delay*buyGoldNumber;
                lastTweenAlpha = alpha;
                ++buyGoldNumber;
            }

            if (lastTweenAlpha != null)
            {
                // The last entry's fade ends last, so click handlers are installed only once every
                // entry is visible. With an empty list none are installed.
                EventDelegate.Set(lastTweenAlpha.onFinished, () =>
                {
                    AddActions();
                }, true);
            }
        }
    }


    private void AddActions()
    {
        for (var index = 0; index < buyGold.Count; index += 2)
        {
            GameObject bg = buyGold[index];
            var starKey = The.rubySetup.StarsExchangeRates[index].Key;
            // starKey is declared inside the loop, so each closure keeps its own pack. Assigning
            // onClick replaces any handler from an earlier replay instead of adding another.
            UIEventListener.Get(bg).onClick = go => BuyStarsForRubies(starKey);
        }
    }

    private void BuyStarsForRubies(int starKey)
    {
        if (Integration.ConvertRubiesToStarsWithBonus(starKey))
        {
            if (onConvert == null)
            {
                // The message reports the pack's full Key, bonus included.
                var message = string.Format(Localization.Get("GotStars"), starKey);
                SmallItemPopup.ShowPopup(Icons.Star, message, Close);
            }
            else
            {
                onConvert();
                Close();
            }
        }
        else
        {
            PopupManager.OpenShop(ShopFocusType.Ruby);
        }
    }
}
