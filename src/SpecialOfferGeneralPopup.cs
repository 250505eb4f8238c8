/*
 * A timed special-offer popup. Init stores a function that gives the seconds left, and ReSyncTimer
 * pushes that value into the countdown. It also registers itself as the countdown's sync action
 * and Close as its finish handler. InitOfferData hands the offer to a child rewards view. BuySale
 * starts the purchase, sends a statistics hit for the offer's product and closes.
 */
using System;
using JetBrains.Annotations;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class SpecialOfferGeneralPopup : IngamePopup
{
    public CountDown remainingTimer;
    public ParticleSystem starParticleSystem;
    internal OfferData activeOffer;

    internal Func<float> getTimerFunction;

    protected override void ManualAwake()
    {
        // The particles stay off through the opening animation and start in AfterStartAnimation.
        if (starParticleSystem != null)
        {
            starParticleSystem.Stop();
            var emission = starParticleSystem.emission;
            emission.enabled = false;
        }
    }

    protected override void AfterStartAnimation()
    {
        if (starParticleSystem != null)
        {
            starParticleSystem.Play();
            var emission = starParticleSystem.emission;
            emission.enabled = true;
        }
    }

    internal float GetTimerLeft()
    {
        if (getTimerFunction != null)
            return getTimerFunction();
        else
            return 0f;
    }

    /// <summary>
    /// With no timer function the time left is 0, so the popup closes at once. Without a countdown
    /// widget the method does nothing, even after the offer has expired.
    /// </summary>
    internal void ReSyncTimer()
    {
        var leftTimer = GetTimerLeft();
        if (remainingTimer != null)
        {
            if (leftTimer > 0)
            {
                remainingTimer.SetTimer(leftTimer);
                // Registering itself lets the countdown ask for a fresh value from
                // getTimerFunction instead of relying only on its own ticking.
                remainingTimer.SetSyncAction(ReSyncTimer);
                remainingTimer.onTimerFinished = Close;
            }
            else
            {
                // removing this popup if timer expired
                Close();
            }
        }
    }

    [UsedImplicitly]
    internal void InitOfferData(OfferData newActiveOffer)
    {
        activeOffer = newActiveOffer;
        // The true argument also finds a rewards view on an inactive child.
        var rewardsView = GetComponentInChildren<SpecialOfferViewRewards>(true);
        if (rewardsView != null) rewardsView.InitOfferData(newActiveOffer);
    }

    internal void Init(Func<float> getUpdatedTimer = null)
    {
        getTimerFunction = getUpdatedTimer;
        ReSyncTimer();
    }

    protected internal override bool AutofocusSetFromCode()
    {
        return true;
    }

    /// <summary>
    /// activeOffer must already be set by InitOfferData, because its product id is read for the
    /// statistics event.
    /// </summary>
    internal void BuySale(PurchaseKind type)
    {
        Debug.Log("BUYING @ SPECIAL OFFER: purchase type " + type);
        Payments.Purchase(type);
        StatisticCollector.SendEventHit("SpecialSale", activeOffer.targetProductId.ToString(),
            "BuyClick");
        Close();
    }
}
