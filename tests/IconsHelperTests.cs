/*
 * Table tests mapping icons, resource, reward and gift types to sprite names through IconsHelper.
 * Values cast from numbers outside the named members show the fallbacks. An unknown size keeps the
 * base name, and an unknown icon or reward type gives an empty string.
 */
using Xunit;

/// <summary>
/// IconsHelper's sprite names by icon and size, and by resource, reward and gift type.
/// </summary>
public class IconsHelperTests
{
    [Theory]
    [InlineData(Icons.Ruby, IconSize.Normal, "icon-ruby")]
    [InlineData(Icons.Ruby, IconSize.Big, "icon-ruby-big")]
    [InlineData(Icons.Gold, IconSize.Small, "icon-gold-16")]
    [InlineData(Icons.Star, IconSize.Font, "star-font")]
    [InlineData(Icons.Warning, (IconSize)9, "icon-warning")]
    [InlineData((Icons)99, IconSize.Big, "")]
    public void IconBySize(Icons icon, IconSize size, string sprite)
    {
        Assert.Equal(sprite, IconsHelper.Get(icon, size));
    }

    [Theory]
    [InlineData(ResourceType.PremiumAccount, "icon-vip")]
    [InlineData(ResourceType.Gold, "icon-gold")]
    [InlineData(ResourceType.Friends, "icon-friend")]
    [InlineData(ResourceType.Campaigns, "star")]
    [InlineData(ResourceType.Mail, "icon-mail")]
    [InlineData(ResourceType.Booster, "")]
    public void ByResource(ResourceType type, string sprite)
    {
        Assert.Equal(sprite, IconsHelper.Convert(type));
    }

    [Theory]
    [InlineData(RewardType.RUBIES, "Joker", "icon-ruby")]
    [InlineData(RewardType.UNLIMITED_LIVES, "", "icon-unlimited")]
    [InlineData(RewardType.NOADS, "", "icon-noads")]
    [InlineData(RewardType.ITEM, "Chest", "Chest")]
    [InlineData(RewardType.BOOSTER, "Joker", "BoosterJoker")]
    [InlineData((RewardType)99, "Joker", "")]
    public void ByRewardAndItem(RewardType type, string item, string sprite)
    {
        Assert.Equal(sprite, IconsHelper.Convert(type, item));
    }

    [Theory]
    [InlineData(RewardType.BOOSTER, "BoosterJoker")]
    [InlineData(RewardType.ITEM, "Crown")]
    [InlineData(RewardType.STARS, "star")]
    public void ByRewardAndKinds(RewardType type, string sprite)
    {
        // Every case passes the same spell and artifact, and the reward type picks which one names
        // the sprite; STARS uses neither.
        Assert.Equal(sprite, IconsHelper.Convert(type, SpellKind.Joker, ArtifactKind.Crown));
    }

    [Theory]
    [InlineData(GiftType.LIFE, "icon-life")]
    [InlineData(GiftType.GIFT, "icon-life")]
    [InlineData(GiftType.REJECT, "reject")]
    [InlineData(GiftType.UNLOCK_ACCEPTED, "icon-key")]
    [InlineData(GiftType.MESSAGE, "icon-mail")]
    [InlineData(GiftType.ITEM_REQUEST, "")]
    public void ByGift(GiftType type, string sprite)
    {
        Assert.Equal(sprite, IconsHelper.Convert(type));
    }
}
