using System;
using System.Collections.Generic;

/// <summary>
/// One shop entry: a ruby pack bought with money through Payments, or lives bought with rubies.
/// </summary>
public class BuyItemObject
{
    static readonly PurchaseKind[] rubyPacks =
    {
        PurchaseKind.purchase_25_rubies_playstore,
        PurchaseKind.purchase_55_rubies_playstore,
        PurchaseKind.purchase_120_rubies_playstore,
        PurchaseKind.purchase_260_rubies_playstore,
        PurchaseKind.purchase_700_rubies_playstore,
        PurchaseKind.purchase_1500_rubies_playstore
    };

    readonly RewardType rewardType;
    readonly int count;
    /// <summary>
    /// Rubies it costs; 0 for a product paid with money.
    /// </summary>
    readonly int price;
    readonly PurchaseKind product;

    BuyItemObject(RewardType rewardType, int count, int price, PurchaseKind product)
    {
        this.rewardType = rewardType;
        this.count = count;
        this.price = price;
        this.product = product;
    }

    /// <summary>
    /// Life: 1 and 5 lives for rubies; any other focus: the ruby packs.
    /// </summary>
    public static List<BuyItemObject> GetItems(ShopFocusType focus)
    {
        var items = new List<BuyItemObject>();
        if (focus == ShopFocusType.Life)
        {
            items.Add(new BuyItemObject(RewardType.LIFE, 1, 10, PurchaseKind.None));
            items.Add(new BuyItemObject(RewardType.LIFE, 5, 40, PurchaseKind.None));
        }
        else
        {
            foreach (PurchaseKind pack in rubyPacks)
            {
                items.Add(new BuyItemObject(RewardType.RUBIES, Payments.GetAmount(pack), 0, pack));
            }
        }
        return items;
    }

    /// <summary>
    /// A paid ruby pack runs onSuccess; lives bought run onClose; with rubies short the ruby shop
    /// opens.
    /// </summary>
    public void Buy(Action onSuccess, Action onClose)
    {
        if (price == 0)
        {
            if (Payments.Purchase(product))
            {
                onSuccess();
            }
        }
        else if (The.wealth.Consume(WealthType.RUBIES, price, TransactionType.PurchaseLives))
        {
            The.wealth.AddLocally(WealthType.LIVES, count, TransactionType.PurchaseLives, DateTime.UtcNow);
            onClose();
        }
        else
        {
            PopupManager.OpenShop(ShopFocusType.Ruby);
        }
    }

    public string GetCount()
    {
        return count.ToString();
    }

    public string GetCountText()
    {
        return count + (rewardType == RewardType.RUBIES ? " [ruby]" : " [life]");
    }

    public void GetHeader(UILabel label)
    {
        label.text = RewardHelper.GetRewardName(new BonusResponse(new Reward(rewardType, count)), true);
    }

    public void GetDescr(UILabel label)
    {
        label.text = Localization.Get("BuyDescr" + rewardType);
    }

    public int GetPrice()
    {
        return price;
    }

    public string GetPriceText()
    {
        return price > 0 ? price + " [ruby]" : Localization.Get("Buy");
    }

    /// <summary>
    /// Shows the reward's icon on the sprite and hides the other two images.
    /// </summary>
    public void SetImage(UISprite icon, UI2DSprite icon2D, UITexture iconTexture)
    {
        icon.spriteName = IconsHelper.Convert(rewardType);
        if (icon2D != null)
        {
            NGUITools.SetActiveSelf(icon2D.gameObject, false);
        }
        if (iconTexture != null)
        {
            NGUITools.SetActiveSelf(iconTexture.gameObject, false);
        }
    }
}
