/*
 * Covers the popups that spend currency: exchanging rubies for gold or stars, buying lives, spells
 * and VIP, and which popup PopupManager.OpenShop opens for each focus. Each test calls Game.Start,
 * seeds wealth through Give and acts by tapping. It then checks rubies, gold and stars in their
 * stores and the text of the SmallItemPopup confirmation. Ruby purchases go to BillingClient,
 * which records product ids and credits rubies only while BillingClient.paid is set.
 */
using System;
using System.Linq;
using Billing;
using UnityEngine;
using Xunit;

/// <summary>
/// The gold and star exchanges, the shops PopupManager.OpenShop opens, the spell shop,
/// VIP and the plain popups; conversions move rubies, gold and stars in the wealth store.
/// </summary>
public class ShopPopupTests
{
    static void Give(int rubies, int gold = 0)
    {
        // Rubies go into the wealth store as bonus income and gold into progress, which are the
        // places the asserts read from.
        The.wealth.AddLocally(WealthType.RUBIES, rubies, TransactionType.BonusIncome, DateTime.UtcNow);
        The.progress.AddGold(gold);
    }

    static int Rubies
    {
        get { return The.wealth.Get(WealthType.RUBIES); }
    }

    static BuyScreenItemButton[] ShopItems()
    {
        return Ui.Find("ShopPopup(Clone)/Items").GetComponentsInChildren<BuyScreenItemButton>();
    }

    [Fact]
    public void GoldExchangeCoversTheShortfall()
    {
        Game.Start();
        Give(3, 100);
        bool closed = false;
        // Needing 250 with 100 held leaves a 150 shortfall, which rounds up to 2 rubies for 200
        // gold, so rubies go from 3 to 1 and gold from 100 to 300.
        BuyGoldScreenNew.ShowPopup(250, "descr", () => closed = true);
        EngineHost.Run(0.5f);
        Assert.Equal("2 [ruby]", Ui.Text("BuyGoldScreenNew(Clone)/Rubies"));
        Assert.Equal("200 [gold]", Ui.Text("BuyGoldScreenNew(Clone)/Gold"));
        Assert.Equal("Exchange", Ui.Text("BuyGoldScreenNew(Clone)/Exchange/Label"));
        Assert.Equal("You need more gold. Exchange rubies for it!", Ui.Text("BuyGoldScreenNew(Clone)/Descr"));
        Ui.Tap("BuyGoldScreenNew(Clone)/Exchange");
        Assert.Equal((1, 300), (Rubies, The.progress.GetCurrentGold()));
        Assert.Equal("You got 200 [gold]!", Ui.Text("SmallItemPopup(Clone)/Descr"));
        Ui.Tap("SmallItemPopup(Clone)/Buttons/Cancel");
        Assert.Null(Ui.Find("BuyGoldScreenNew(Clone)"));
        Assert.True(closed);
    }

    [Fact]
    public void RubiesNeededAreAtLeastOneAndRoundUp()
    {
        Game.Start();
        Give(0, 100);
        // With 100 gold held, a need of 50 has no shortfall yet still costs the 1-ruby minimum. A
        // need of 301 leaves a shortfall of 201, which rounds up to 3. With no description passed,
        // Descr is left out.
        BuyGoldScreenNew.ShowPopup(50);
        Assert.Equal("1 [ruby]", Ui.Text("BuyGoldScreenNew(Clone)/Rubies"));
        Assert.Null(Ui.Find("BuyGoldScreenNew(Clone)/Descr"));
        BuyGoldScreenNew.ShowPopup(301);
        Assert.Equal("3 [ruby]", Ui.Text("BuyGoldScreenNew(Clone)/Rubies"));
    }

    [Fact]
    public void GoldExchangeWithTooFewRubiesOpensTheRubyShopThenRunsOnConvert()
    {
        Game.Start();
        bool converted = false;
        // A need of 1000 gold with no rubies costs 10. The first tap opens the ruby shop; once
        // rubies arrive, a second tap converts all 10, runs the convert action and closes both
        // popups.
        BuyGoldScreenNew.ShowPopup(1000, null, null, () => converted = true);
        EngineHost.Run(0.5f);
        Assert.Equal("Exchange and buy", Ui.Text("BuyGoldScreenNew(Clone)/Exchange/Label"));
        Ui.Tap("BuyGoldScreenNew(Clone)/Exchange");
        Assert.Equal("25 rubies", ShopItems()[0].headerLabel.text);
        Assert.False(converted);
        Give(10);
        Ui.Tap("BuyGoldScreenNew(Clone)/Exchange");
        Assert.True(converted);
        Assert.Equal((0, 1000), (Rubies, The.progress.GetCurrentGold()));
        Assert.Null(Ui.Find("BuyGoldScreenNew(Clone)"));
        Assert.Null(Ui.Find("SmallItemPopup(Clone)"));
    }

    [Fact]
    public void ConversionsTakeNothingWhenRubiesAreShort()
    {
        Game.Start();
        Give(9);
        // Each conversion fails with 9 rubies, and all three balances stay untouched.
        Assert.False(Integration.ConvertRubies(10));
        Assert.False(Integration.ConvertRubiesToGold(GoldPack.Pack25));
        Assert.False(Integration.ConvertRubiesToStars(10));
        Assert.False(Integration.ConvertRubiesToStarsWithBonus(20));
        Assert.Equal((9, 0, 0), (Rubies, The.progress.GetCurrentGold(), The.progress.GetBoughtStars()));
    }

    [Fact]
    public void GoldPacksFadeInThenEachConvertsItsPack()
    {
        Game.Start();
        Give(60);
        BuyGoldBigScreenNew.ShowPopup();
        // One frame in, the packs are not shown yet; they appear as the screen fades in.
        EngineHost.Step();
        Assert.Null(Ui.Find("BuyGoldBigScreenNew(Clone)/Packs/Pack1"));
        EngineHost.Run(0.3f);
        Assert.Equal("5200 [gold]", Ui.Text("BuyGoldBigScreenNew(Clone)/Packs/Pack2/Money"));
        Assert.Equal("+200 [gold]", Ui.Text("BuyGoldBigScreenNew(Clone)/Packs/Pack2/BonusButton/BonusLabel"));
        Assert.Equal("50 [ruby]", Ui.Text("BuyGoldBigScreenNew(Clone)/Packs/Pack2/PriceButton/ButtonLabel"));
        // A tap during the fade-in is ignored. After it, Pack2 takes 50 rubies and grants the 5200
        // gold shown.
        Ui.Tap("BuyGoldBigScreenNew(Clone)/Packs/Pack2");
        Assert.Equal(60, Rubies);
        EngineHost.Run(1f);
        Ui.Tap("BuyGoldBigScreenNew(Clone)/Packs/Pack2");
        Assert.Equal((10, 5200), (Rubies, The.progress.GetCurrentGold()));
        Assert.Equal("You got 5200 [gold]!", Ui.Text("SmallItemPopup(Clone)/Descr"));
        Ui.Tap("SmallItemPopup(Clone)/Buttons/Cancel");
        Assert.Null(Ui.Find("BuyGoldBigScreenNew(Clone)"));
        // Opened through OpenShop with only 10 rubies, Pack2 cannot be paid, so the ruby shop
        // opens instead and no rubies are spent.
        PopupManager.OpenShop(ShopFocusType.Gold);
        EngineHost.Run(1.5f);
        Ui.Tap("BuyGoldBigScreenNew(Clone)/Packs/Pack2");
        Assert.Equal(10, Rubies);
        Assert.NotNull(Ui.Find("ShopPopup(Clone)"));
    }

    [Fact]
    public void StarPacksShowTheirBonusAndConvert()
    {
        Game.Start();
        Give(50);
        PopupManager.OpenShop(ShopFocusType.Star);
        EngineHost.Run(1.5f);
        // Pack2 shows 90 stars plus a 10 bonus and grants 100 for 45 rubies, so 50 rubies drop to
        // 5.
        Assert.Equal("19 [star]", Ui.Text("BuyStarsScreenPopup(Clone)/Packs/Pack1/Money"));
        Assert.Equal("+1 [star]", Ui.Text("BuyStarsScreenPopup(Clone)/Packs/Pack1/BonusButton/BonusLabel"));
        Assert.Equal("90 [star]", Ui.Text("BuyStarsScreenPopup(Clone)/Packs/Pack2/Money"));
        Assert.Equal("+10 [star]", Ui.Text("BuyStarsScreenPopup(Clone)/Packs/Pack2/BonusButton/BonusLabel"));
        Assert.Equal("45 [ruby]", Ui.Text("BuyStarsScreenPopup(Clone)/Packs/Pack2/PriceButton/ButtonLabel"));
        Ui.Tap("BuyStarsScreenPopup(Clone)/Packs/Pack2");
        Assert.Equal((5, 100), (Rubies, The.progress.GetBoughtStars()));
        Assert.Equal("You got 100 [star]!", Ui.Text("SmallItemPopup(Clone)/Descr"));
    }

    [Fact]
    public void StarExchangeConvertsItsRubiesAtTheStarRate()
    {
        Game.Start();
        Give(20);
        BuyStarsPopup.ShowPopup();
        var popup = (BuyStarsPopup)PrefabLibrary.GetPreloadedPopup(typeof(BuyStarsPopup));
        // SetRubies on the preloaded instance sets the amount to exchange: 10 rubies give 20
        // stars, two per ruby.
        popup.SetRubies(10);
        EngineHost.Run(0.5f);
        Assert.Equal("10 [ruby]", Ui.Text("BuyStarsPopup(Clone)/Rubies"));
        Ui.Tap("BuyStarsPopup(Clone)/Exchange");
        Assert.Equal((10, 20), (Rubies, The.progress.GetBoughtStars()));
        Assert.Equal("You got 20 [star]!", Ui.Text("SmallItemPopup(Clone)/Descr"));
        Assert.Equal("star", Ui.Sprite("SmallItemPopup(Clone)/Item"));
    }

    [Theory]
    [InlineData(ShopFocusType.Ruby, "ShopPopup")]
    [InlineData(ShopFocusType.PremiumAccount, "VipPopup")]
    [InlineData(ShopFocusType.Star, "BuyStarsScreenPopup")]
    [InlineData(ShopFocusType.Gold, "BuyGoldBigScreenNew")]
    [InlineData(ShopFocusType.RemoveAds, null)]
    public void OpenShopByFocus(ShopFocusType focus, string popup)
    {
        Game.Start();
        PopupManager.OpenShop(focus);
        // Gathers every popup under UI Root, so exactly the expected clone, and nothing else, may
        // be open.
        IngamePopupGeneral[] open = EngineHost.Find("UI Root").GetComponentsInChildren<IngamePopupGeneral>();
        Assert.Equal(popup == null ? new string[0] : new[] { popup + "(Clone)" }, open.Select(p => p.name));
    }

    [Fact]
    public void LifeShopSellsLivesForRubiesAndRubyPacksOnlyWhenPaid()
    {
        Game.Start();
        Give(15);
        bool closed = false;
        // The first item sells 1 life for 10 rubies; buying it closes the shop, runs the close
        // action and adds one life to the starting count.
        PopupManager.OpenShop(ShopFocusType.Life, () => closed = true);
        EngineHost.Step();
        BuyScreenItemButton[] items = ShopItems();
        Assert.Equal(new[] { "1 lives", "5 lives" }, items.Select(i => i.headerLabel.text));
        Assert.Equal("Play on right away.", items[0].descrLabel.text);
        Assert.Equal("1 [life]", items[0].itemCountDescr.text);
        Assert.Equal("icon-life", items[0].icon.spriteName);
        Assert.Equal("10 [ruby]", items[0].buyButton.priceLabel.text);
        EngineHost.Tap(items[0].buyButton.gameObject);
        Assert.True(closed);
        Assert.Equal((5, WealthStore.StartLives + 1), (Rubies, The.wealth.Get(WealthType.LIVES)));
        PopupManager.OpenShop(ShopFocusType.Life);
        // With 5 rubies left, tapping the 5-lives item turns the list into ruby packs sold through
        // billing.
        EngineHost.Tap(ShopItems()[1].buyButton.gameObject);
        items = ShopItems();
        Assert.Equal("Buy", items[0].buyButton.priceLabel.text);
        EngineHost.Tap(items[0].buyButton.gameObject);
        Assert.Equal(5, Rubies);
        Assert.Equal("purchase_25_rubies_playstore", BillingClient.purchases.Last());
        // Billing credits the 25 rubies only while paid is set, so 5 becomes 30. It is reset in
        // finally to keep later tests unpaid.
        BillingClient.paid = true;
        try
        {
            EngineHost.Tap(items[0].buyButton.gameObject);
        }
        finally
        {
            BillingClient.paid = false;
        }
        Assert.Equal(30, Rubies);
    }

    [Fact]
    public void SpellShopSellsASpellForGold()
    {
        Game.Start();
        Give(0, 150);
        bool closed = false;
        SpellShopPopup.ShowPopup(SpellKind.Joker, () => closed = true);
        EngineHost.Step();
        // Joker is the third button; buying it takes 100 of the 150 gold, leaving 50, and adds one
        // Joker.
        PriceButton[] spells = Ui.Find("SpellShopPopup(Clone)/Spells").GetComponentsInChildren<PriceButton>();
        Assert.Equal("Joker", spells[2].textLabel.text);
        Assert.Equal("100 [gold]", spells[2].priceLabel.text);
        EngineHost.Tap(spells[2].gameObject);
        Assert.True(closed);
        Assert.Equal((50, 1), (The.progress.GetCurrentGold(), The.progress.GetSpellCount(SpellKind.Joker)));
    }

    [Fact]
    public void WithoutSpellShopViewOneSpellIsOfferedAndShortGoldOpensTheGoldShop()
    {
        Game.Start();
        // Without the spell-shop view, a BuySpellPopup offers the one spell. With no gold, Buy
        // adds no spell and opens the gold shop on top of it.
        using (Ui.Without("SpellShopPopup"))
        {
            SpellShopPopup.ShowPopup(SpellKind.Joker);
            Assert.Equal("Joker", Ui.Text("BuySpellPopup(Clone)/Spell"));
            Assert.Equal("100 [gold]", Ui.Text("BuySpellPopup(Clone)/Buy/Price"));
            Ui.Tap("BuySpellPopup(Clone)/Buy");
            Assert.Equal(0, The.progress.GetSpellCount(SpellKind.Joker));
            Assert.NotNull(Ui.Find("BuyGoldBigScreenNew(Clone)"));
            Assert.NotNull(Ui.Find("BuySpellPopup(Clone)"));
        }
    }

    [Fact]
    public void VipPopupAsksBillingAndNeedsItsFlag()
    {
        Game.Start();
        bool closed = false;
        PopupManager.OpenShop(ShopFocusType.PremiumAccount, () => closed = true);
        EngineHost.Step();
        Ui.Tap("VipPopup(Clone)/Buy");
        Assert.Equal("premium_account", BillingClient.purchases.Last());
        // Unpaid billing grants no premium, yet the popup still closes and runs its close action.
        Assert.False(The.wealth.HasEnchant(WealthType.PREMIUM_ACCOUNT));
        Assert.True(closed);
        // Removing VIP_ENABLED makes PopupExists false, and OpenShop then opens nothing.
        The.config.flags.Remove(Flag.VIP_ENABLED);
        Assert.False(VipPopup.PopupExists());
        PopupManager.OpenShop(ShopFocusType.PremiumAccount);
        Assert.Null(Ui.Find("VipPopup(Clone)"));
    }

    [Fact]
    public void NotEnoughGoldAndKeyboardSettingsOpenAndClose()
    {
        Game.Start();
        bool closed = false;
        NotEnoughGoldPopup.ShowPopup(() => closed = true);
        // The two popups stack, and each Close shuts only its own; closing the gold popup runs its
        // close action.
        KeyboardSettingsPopup.ShowPopup();
        Ui.Tap("KeyboardSettingsPopup(Clone)/Close");
        Ui.Tap("NotEnoughGoldPopup(Clone)/Close");
        Assert.True(closed);
        Assert.Null(Ui.Find("NotEnoughGoldPopup(Clone)"));
    }
}
