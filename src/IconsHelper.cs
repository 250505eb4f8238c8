/*
 * Turns game enums into sprite-name strings for UI icons. The icons table gives each Icons value a
 * base sprite name, and Get adds a suffix for the requested IconSize. The Convert overloads map
 * ResourceType, RewardType and GiftType values onto Icons values and pass them through Get at
 * normal size. Item and booster rewards instead build the name from a string that is passed in.
 * fontIcons separately maps bracketed text tags to sprite names. Unhandled values give an empty
 * string rather than an error.
 */
using System.Collections.Generic;

public class IconsHelper
{

    /// <summary>
    /// Keys include the square brackets, so lookups must use the whole tag: "[gold]" maps to
    /// "icon-gold-font".
    /// </summary>
    public static Dictionary<string, string> fontIcons = new Dictionary<string, string>
    {
        {"[addlife]", "icon-addlife-font"},
        {"[cup]", "icon-cup-font"},
        {"[fbicon]", "icon-facebook-font"},
        {"[friend]", "icon-friends-font"},
        {"[gift]", "icon-gift-font"},
        {"[gold]", "icon-gold-font"},
        {"[goldsmall]", "icon-goldsmall-font"},
        {"[googleicon]", "icon-google-font"},
        {"[kakaoicon]", "icon-kakao-font"},
        {"[key]", "icon-key-font"},
        {"[life]", "icon-life-font"},
        {"[lifebroken]", "icon-life-broken-font"},
        {"[okicon]", "icon-ok-font"},
        {"[reload]", "reload"},
        {"[right]", "icon-arrow-font"},
        {"[ruby]", "icon-ruby-font"},
        {"[rubysmall]", "icon-rubysmall-font"},
        {"[star]", "icon-star-font"},
        {"[time]", "icon-time-font"},
        {"[unlimited]", "icon-unlimited-font"},
        {"[video]", "icon-video-font"},
        {"[vip]", "icon-vip-font"},
        {"[noads]", "icon-noads-font"},

    };

    /// <summary>
    /// Holds base names only, and Get derives the sized variants from them. Note that Star, Accept
    /// and Reject lack the "icon-" prefix the other entries use.
    /// </summary>
    public static Dictionary<Icons, string> icons = new Dictionary<Icons, string>
    {
        {Icons.VIP, "icon-vip"},
        {Icons.Friend, "icon-friend"},
        {Icons.AddLife,"icon-addlife"},
        {Icons.Life, "icon-life"},
        {Icons.Gold, "icon-gold"},
        {Icons.Ruby, "icon-ruby"},
        {Icons.RubyBig, "icon-ruby-big"},
        {Icons.NoAds, "icon-noads"},
        {Icons.Gift, "icon-gift"},
        {Icons.Key, "icon-key"},
        {Icons.Time,"icon-time"},
        {Icons.LifeBroken, "icon-life-broken"},
        {Icons.LifeUnlimited, "icon-unlimited"},
        {Icons.Star, "star"},
        {Icons.Mail, "icon-mail"},
        {Icons.Accept, "accept"},
        {Icons.Reject, "reject"},
        {Icons.Warning, "icon-warning"}
        
    };

    public static string Get(Icons icon, IconSize size = IconSize.Normal)
    {
        // An Icons value with no entry here makes Get return an empty string instead of throwing.
        if (icons.ContainsKey(icon))
        {
            string i = icons[icon];
            // The suffix is added to the base name: Icons.Ruby gives "icon-ruby" at Normal,
            // "icon-ruby-big" at Big, "icon-ruby-16" at Small and "icon-ruby-font" at Font.
            // Icons.RubyBig at Big gives "icon-ruby-big-big".
            switch (size)
            {
                case IconSize.Normal:
                    break;
                case IconSize.Big:
                    i = i + "-big";
                    break;
                case IconSize.Small:
                    i = i + "-16";
                    break;
                case IconSize.Font:
                    i = i + "-font";
                    break;
            }
            return i;
        }
        return string.Empty;
    }

    /// <summary>
    /// Every icon here is at normal size. Campaigns shares the star icon, and any ResourceType not
    /// listed returns the empty string.
    /// </summary>
    public static string Convert(ResourceType rewardType)
    {
        string icon = string.Empty;

        switch (rewardType)
        {
            case ResourceType.Ruby:
                icon = Get(Icons.Ruby);
                break;
            case ResourceType.Life:
                icon = Get(Icons.Life);
                break;
            case ResourceType.PremiumAccount:
                icon = Get(Icons.VIP);
                break;
            case ResourceType.NoAds:
                icon = Get(Icons.NoAds);
                break;
            case ResourceType.Gift:
                icon = Get(Icons.Gift);
                break;
            case ResourceType.Star:
                icon = Get(Icons.Star);
                break;
			case ResourceType.Gold:
				icon = Get(Icons.Gold);
				break;
            case ResourceType.Friends:
                icon = Get(Icons.Friend);
                break;
            case ResourceType.Campaigns:
                icon = Get(Icons.Star);
                break;
            case ResourceType.Mail:
                icon = Get(Icons.Mail);
                break;
        }

        return icon;
    }

    /// <summary>
    /// BOOSTER uses the spell kind's enum name and ITEM uses the artifact kind's name. Every other
    /// reward type ignores both kinds and falls through to the plain mapping.
    /// </summary>
    public static string Convert(RewardType rewardType, SpellKind spellKind, ArtifactKind artifactKind)
    {
        if (rewardType == RewardType.BOOSTER)
        {
            return Convert(rewardType, spellKind.ToString());
        }
        if (rewardType == RewardType.ITEM)
        {
            return Convert(rewardType, artifactKind.ToString());
        }
        return Convert(rewardType);
    }

    /// <summary>
    /// item is only read by ITEM and BOOSTER. With the default empty item, ITEM returns an empty
    /// string and BOOSTER returns just "Booster".
    /// </summary>
    public static string Convert(RewardType rewardType, string item = "")
    {
        string icon = string.Empty;

        switch (rewardType)
        {
            case RewardType.RUBIES:
                icon = Get(Icons.Ruby);
                break;
            case RewardType.GOLD:
                icon = Get(Icons.Gold);
                break;
            case RewardType.ITEM:
                // Here the item string is the sprite name itself, not passed through Get.
                icon = item;
                break;
            case RewardType.LIFE:
                icon = Get(Icons.Life);
                break;
            case RewardType.STARS:
                icon = Get(Icons.Star);
                break;
            case RewardType.UNLIMITED_LIVES:
                icon = Get(Icons.LifeUnlimited);
                break;
            case RewardType.NOADS:
                icon = Get(Icons.NoAds);
                break;
            case RewardType.BOOSTER:
                // A spell kind value named S becomes "BoosterS". No size suffix is added.
                icon = "Booster" + item;
                break;
        }

        return icon;
    }

    /// <summary>
    /// LIFE and GIFT share the life icon, and both UNLOCK states share the key icon. Any other
    /// GiftType returns an empty string.
    /// </summary>
    public static string Convert(GiftType type)
    {
        string icon = string.Empty;

        switch (type)
        {
            case GiftType.LIFE:
            case GiftType.GIFT:
                icon = Get(Icons.Life);
                break;
            case GiftType.ACCEPT:
                icon = Get(Icons.Accept);
                break;
            case GiftType.REJECT:
                icon = Get(Icons.Reject);
                break;
            case GiftType.UNLOCK:
            case GiftType.UNLOCK_ACCEPTED:
                icon = Get(Icons.Key);
                break;
            case GiftType.MESSAGE:
                icon = Get(Icons.Mail);
                break;
        }

        return icon;
    }

    public static string FontLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyzАБВГДЕЖЗИКЛМНОПРСТУФХЦЧШЭЯабвгдеёжзийклмнопрстуфхцчшщьыъэюяñäÖöüßéäüíèöïóáßàÖçúêņëÊû¡ÁñÚî\"\\=+()%&#%∞€[]., ?!$/':_{}-–…0123456789";
}
