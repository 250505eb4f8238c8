namespace Plugins.MatchThree
{
    /// <summary>
    /// Group of a product: bought for money, for rubies, or for rubies and money; Stock is a
    /// special offer.
    /// </summary>
    public enum PurchaseType
    {
        Money,
        Rubies,
        RubiesAndMoney,
        Stock
    }
}
