using UnityEngine;

/// <summary>
/// Buys one spell for gold.
/// </summary>
public class BuySpellPopup : IngamePopup
{
    public UILabel spellLabel;
    [Required]
    public PriceButton buyButton;
    public int goldPrice = 100;
    SpellKind spellKind;

    public static void ShowPopup(SpellKind spellKind)
    {
        if (!PopupManager.PopupExists(typeof(BuySpellPopup)))
        {
            Debug.LogWarning("BuySpellPopup not found!");
            return;
        }
        var popup = PrefabLibrary.GetPreloadedPopup(typeof(BuySpellPopup)) as BuySpellPopup;
        popup.spellKind = spellKind;
        popup.spellLabel.text = Localization.Get(spellKind.ToString());
        popup.buyButton.SetPrice(popup.goldPrice, RewardType.GOLD);
        popup.buyButton.SetAction(popup.Buy);
        popup.StartAnimation();
    }

    void Buy()
    {
        if (BuySpell(spellKind, goldPrice))
        {
            Close();
        }
    }

    /// <summary>
    /// Adds one spell for goldPrice gold; with too little gold the gold shop opens and it returns
    /// false.
    /// </summary>
    internal static bool BuySpell(SpellKind spellKind, int goldPrice)
    {
        if (The.progress.SpendGold(goldPrice))
        {
            The.progress.AddSpell(spellKind, 1);
            return true;
        }
        PopupManager.OpenShop(ShopFocusType.Gold);
        return false;
    }
}
