/*
 * Tests the login popup and the special-offer popups against the sign-in and billing clients used
 * in tests. Each test starts logged out. Login tests set SignIn.fail to force a failure. Offer
 * tests read BillingClient.purchases and the sent analytics hits to see what a Buy tap requested.
 * Purchases go unpaid here, so buying leaves rubies unchanged, and a timed offer closes once its
 * time-left function reaches zero.
 */
using System.Collections.Generic;
using Billing;
using Kakao;
using Social;
using Strobotnik.GUA;
using UnityEngine;
using Xunit;

/// <summary>
/// The login popup through the sign-in stand-in, and the special offers made here,
/// bought through the billing stand-in, which answers unpaid.
/// </summary>
public class LoginAndOfferPopupTests
{
    public LoginAndOfferPopupTests()
    {
        Game.Start();
        Auth.loginData = null;
    }

    static OfferData Offer()
    {
        // Billing is asked for the origin product, while the analytics hit names the target
        // product.
        return new OfferData
        {
            originProductId = PurchaseKind.limited_offer_n1,
            targetProductId = PurchaseKind.purchase_260_rubies_playstore,
            rewards = new List<Reward> { new Reward(RewardType.RUBIES, 260), new Reward(RewardType.GOLD, 5000) }
        };
    }

    [Fact]
    public void LoginClosesThePopupRunsTheActionAndNamesTheUserToStatistics()
    {
        // Cleared so that the check below proves the login set the user id.
        KakaoAnalytics.userId = null;
        int ran = 0;
        LoginPopup.ShowPopup(() => ran++);
        EngineHost.Run(0.3f);
        // Only the Facebook button is offered here; the Google one is absent.
        Assert.Null(Ui.Find("LoginPopup(Clone)/Login/Google"));
        Ui.Tap("LoginPopup(Clone)/Login/Facebook");
        Assert.Null(Ui.Find("LoginPopup(Clone)"));
        Assert.Equal(1, ran);
        Assert.Equal(SignIn.testUserId, KakaoAnalytics.userId);

        // Once logged in, ShowPopup runs the action at once and opens nothing.
        LoginPopup.ShowPopup(() => ran++);
        Assert.Equal(2, ran);
        Assert.Null(Ui.Find("LoginPopup(Clone)"));
    }

    [Fact]
    public void AFailedLoginKeepsThePopupOpen()
    {
        bool ran = false;
        LoginPopup.ShowPopup(() => ran = true);
        EngineHost.Run(0.3f);
        // Reset in finally so that the forced failure does not carry into later tests through
        // SignIn's static flag.
        SignIn.fail = true;
        try
        {
            Ui.Tap("LoginPopup(Clone)/Login/Facebook");
        }
        finally
        {
            SignIn.fail = false;
        }
        Assert.NotNull(Ui.Find("LoginPopup(Clone)"));
        Assert.False(ran);
    }

    [Fact]
    public void OfferShowsItsTimeAndRewardsAndBuyAsksBillingThenCloses()
    {
        int rubies = The.wealth.Get(WealthType.RUBIES);
        bool closed = false;
        // 3725 seconds is 1:02:05, so the timer text starts with 1:02:0 whatever the seconds show
        // after a short run.
        SpecialOfferPopup.ShowPopup(Offer(), () => 3725, () => closed = true);
        EngineHost.Run(0.3f);
        Assert.StartsWith("1:02:0", Ui.Text("SpecialOfferPopup(Clone)/Timer"));
        Assert.Equal("260 rubies", Ui.Text("SpecialOfferPopup(Clone)/Buy/Product"));
        string dump = EngineHost.Dump();
        // The popup also lists a no-ads item with an empty count, though the offer itself lists
        // only rubies and gold.
        Assert.Contains("Icon [UISprite sprite=icon-gold alpha=1]\n          Count [UILabel \"5000\"", dump);
        Assert.Contains("Icon [UISprite sprite=icon-noads alpha=1]\n          Count [UILabel \"\"", dump);

        Ui.Tap("SpecialOfferPopup(Clone)/Buy");
        Assert.Equal("limited_offer_n1", BillingClient.purchases[BillingClient.purchases.Count - 1]);
        Assert.Contains("SpecialSale/purchase_260_rubies_playstore/BuyClick", GoogleUniversalAnalytics.sentHits);
        Assert.Null(Ui.Find("SpecialOfferPopup(Clone)"));
        Assert.True(closed);
        // Billing does not pay here, so rubies stay the same even though the popup closes.
        Assert.Equal(rubies, The.wealth.Get(WealthType.RUBIES));
    }

    [Fact]
    public void OfferClosesWhenItsTimeRunsOutOrItHasNone()
    {
        bool closed = false;
        float end = Time.realtimeSinceStartup + 1;
        // The time left counts down one second of real time: the popup is still open at 0.5 s and
        // gone by 1.5 s.
        SpecialOfferPopup.ShowPopup(Offer(), () => end - Time.realtimeSinceStartup, () => closed = true);
        EngineHost.Run(0.5f);
        Assert.NotNull(Ui.Find("SpecialOfferPopup(Clone)"));
        EngineHost.Run(1);
        Assert.Null(Ui.Find("SpecialOfferPopup(Clone)"));
        Assert.True(closed);

        // With no time function, the popup closes right away.
        SpecialOfferPopup.ShowPopup(Offer());
        EngineHost.Run(0.3f);
        Assert.Null(Ui.Find("SpecialOfferPopup(Clone)"));
        // The random offer duration falls between 30 seconds and one hour.
        Assert.InRange(GuiTestUtils.GetRandomSpecialOfferDuration()(), 30, 3600);
    }

    [Fact]
    public void CloseShutsEitherOfferAndRunsItsCloseAction()
    {
        bool closed = false;
        SpecialOfferPopup.ShowPopup(Offer(), () => 600, () => closed = true);
        EngineHost.Run(0.3f);
        Ui.Tap("SpecialOfferPopup(Clone)/Close");
        Assert.Null(Ui.Find("SpecialOfferPopup(Clone)"));
        Assert.True(closed);

        SpecialOfferTexturePopup.ShowTestPopup();
        EngineHost.Run(0.3f);
        Ui.Tap("SpecialOfferTexturePopup(Clone)/Close");
        Assert.Null(Ui.Find("SpecialOfferTexturePopup(Clone)"));
    }

    [Fact]
    public void TextureOfferShowsItsPictureOrClosesWithoutOne()
    {
        SpecialOfferTexturePopup.ShowTestPopup();
        EngineHost.Run(0.3f);
        // The test popup shows its picture at 512x256, fully opaque.
        UITexture picture = Ui.Find("SpecialOfferTexturePopup(Clone)/Picture").GetComponent<UITexture>();
        Assert.Equal((512, 256, 1f), (picture.width, picture.height, picture.alpha));
        Ui.Tap("SpecialOfferTexturePopup(Clone)/Buy");
        Assert.StartsWith("limited_offer_s", BillingClient.purchases[BillingClient.purchases.Count - 1]);
        Assert.Null(Ui.Find("SpecialOfferTexturePopup(Clone)"));

        bool closed = false;
        // An ordinary offer carries no picture, so the texture popup closes and runs its close
        // action.
        SpecialOfferTexturePopup.ShowPopup(Offer(), () => 600, () => closed = true);
        EngineHost.Run(0.3f);
        Assert.Null(Ui.Find("SpecialOfferTexturePopup(Clone)"));
        Assert.True(closed);
    }
}
