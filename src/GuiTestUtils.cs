using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Made-up data for trying the GUI without a server or a level: offers, offer durations, a dev
/// level and a game logic.
/// </summary>
public static class GuiTestUtils
{
    public static OfferData GetRandomSpecialOffer()
    {
        return MakeOffer(PurchaseKind.limited_offer_n1, null);
    }

    public static OfferData GetRandomSpecialTextureOffer()
    {
        return MakeOffer(PurchaseKind.limited_offer_s1, new Texture2D(512, 256));
    }

    /// <summary>
    /// Seconds left of an offer lasting a random time, counting down in real time from now.
    /// </summary>
    public static Func<float> GetRandomSpecialOfferDuration()
    {
        float end = Time.realtimeSinceStartup + Random.Range(30f, 3600f);
        return () => Mathf.Max(0, end - Time.realtimeSinceStartup);
    }

    /// <summary>
    /// The first level of the first campaign: 1000, 2000 and 3000 points for the stars in two
    /// minutes.
    /// </summary>
    public static LevelConfigAbstract GetDevLevel()
    {
        var level = new LevelConfig
        {
            starScores = new[] { 1000, 2000, 3000 },
            timeLimit = 120,
            targetText = "1000",
            fullTargetText = "Score 1000 points in 2 minutes"
        };
        level.levelParameters.campaign = Campaign.FirstCampaign;
        level.levelParameters.indexTotal = 1;
        level.levelParameters.rewards.Add(new Reward(RewardType.RUBIES, 5));
        return level;
    }

    /// <summary>
    /// A game logic scored anywhere from nothing to past the dev level's three stars.
    /// </summary>
    public static GameLogicAbstract GenerateRandomGameLogic()
    {
        return new GameLogic { score = Random.Range(0, 3500) };
    }

    /// <summary>
    /// One of the three offers from first on, standing for a ruby pack, with random rubies and gold.
    /// </summary>
    static OfferData MakeOffer(PurchaseKind first, Texture2D image)
    {
        return new OfferData
        {
            Image = image,
            originProductId = first + Random.Range(0, 3),
            targetProductId = PurchaseKind.purchase_120_rubies_playstore + Random.Range(0, 4),
            rewards = new List<Reward>
            {
                new Reward(RewardType.RUBIES, Random.Range(5, 50) * 10),
                new Reward(RewardType.GOLD, Random.Range(1, 20) * 1000)
            }
        };
    }
}
