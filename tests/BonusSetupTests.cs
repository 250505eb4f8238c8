/*
 * Checks BonusSetup.GetBonus for each of its three kinds: the bonus type, its id, and rewards that
 * are all rubies with the listed amounts. The same bonus object comes back from two separate
 * setups. An unlisted kind throws, and GetHiddenBonus gives null for every id tried.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// BonusSetup's three bonuses, shared by every setup, and no hidden bonus.
/// </summary>
public class BonusSetupTests
{
    [Theory]
    [InlineData(BonusKind.VipBonusRubies, typeof(VipBonus), "vipBonusRubies", "100")]
    [InlineData(BonusKind.ChainedBonus, typeof(ChainedBonus), "chainedBonus", "5,10,15,20,25,30,50")]
    [InlineData(BonusKind.RegistrationBonus, typeof(OneTimeBonus), "registrationBonus", "10")]
    public void KindGivesItsBonus(BonusKind kind, Type type, string id, string rubies)
    {
        Bonus bonus = new BonusSetup().GetBonus(kind);
        Assert.IsType(type, bonus);
        Assert.Equal(id, bonus.id);
        Assert.All(bonus.rewards, reward => Assert.Equal(RewardType.RUBIES, reward.rewardType));
        Assert.Equal(rubies, string.Join(",", bonus.rewards.Select(reward => reward.amount)));
        // Two separate setups return the very same instance, so bonus objects are shared rather
        // than built per setup.
        Assert.Same(bonus, new BonusSetup().GetBonus(kind));
    }

    [Fact]
    public void ChainLastsSevenDays()
    {
        // The chained bonus has seven steps, matching the seven ruby amounts 5 to 50 checked
        // above.
        Assert.Equal(7, ((ChainedBonus)new BonusSetup().GetBonus(BonusKind.ChainedBonus)).count);
    }

    [Fact]
    public void UnlistedKindThrows()
    {
        // Kind 99 is in no table, and the lookup throws KeyNotFoundException instead of returning
        // null.
        Assert.Throws<KeyNotFoundException>(() => new BonusSetup().GetBonus((BonusKind)99));
    }

    [Theory]
    [InlineData("registrationBonus")]
    [InlineData("")]
    [InlineData(null)]
    public void NoHiddenBonus(string id)
    {
        Assert.Null(new BonusSetup().GetHiddenBonus(id));
    }
}
