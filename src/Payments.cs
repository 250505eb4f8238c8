using System;
using System.Text.RegularExpressions;
using Billing;

/// <summary>
/// Real-money purchases through the store; a product is granted only once the store reports it
/// paid.
/// </summary>
public static class Payments
{
    /// <summary>
    /// The amount in a product's name, e.g. 250 rubies, 500 gold bars or 24 hours of unlimited lives.
    /// </summary>
    static readonly Regex amountInName = new Regex(@"_(\d+)h?_(rubies|goldbars|unlimitedlives)");

    /// <summary>
    /// Asks the store for the product and grants what it gives when paid; false when unpaid.
    /// </summary>
    public static bool Purchase(PurchaseKind kind)
    {
        if (!BillingClient.Purchase(kind.ToString()))
        {
            return false;
        }
        int amount = GetAmount(kind);
        switch (amountInName.Match(kind.ToString()).Groups[2].Value)
        {
            case "rubies":
                The.wealth.AddLocally(WealthType.RUBIES, amount, TransactionType.PurchaseRubies, DateTime.UtcNow);
                break;
            case "goldbars":
                The.progress.AddGold(amount);
                break;
            case "unlimitedlives":
                The.wealth.AddLocally(WealthType.UNLIMITED_LIVES, amount * 3600, TransactionType.PurchaseLives, DateTime.UtcNow);
                break;
            default:
                if (kind == PurchaseKind.no_ads)
                {
                    The.wealth.GiveEnchant(WealthType.NO_ADS);
                }
                else if (kind == PurchaseKind.premium_account || kind == PurchaseKind.premium_account_subscription)
                {
                    The.wealth.GiveEnchant(WealthType.PREMIUM_ACCOUNT);
                }
                break;
        }
        return true;
    }

    /// <summary>
    /// 0 when the name holds no amount.
    /// </summary>
    public static int GetAmount(PurchaseKind kind)
    {
        Match match = amountInName.Match(kind.ToString());
        return match.Success ? int.Parse(match.Groups[1].Value) : 0;
    }
}
