using System.Collections.Generic;
using UnityEngine;
using WelbeVel.MoreGames;

/// <summary>
/// More games: one banner per bundle id in the settings, linking to its store page.
/// </summary>
public class ZenmerexPopupMoreGames5 : IngamePopup
{
    /// <summary>
    /// Inactive banner under the list that each game's banner is copied from.
    /// </summary>
    [Required]
    public BannerItem bannerTemplate;
    readonly List<BannerItem> banners = new List<BannerItem>();

    public static void ShowPopup()
    {
        if (!PopupManager.PopupExists(typeof(ZenmerexPopupMoreGames5)))
        {
            Debug.LogWarning("ZenmerexPopupMoreGames5 not found!");
            return;
        }
        var popup = PrefabLibrary.GetPreloadedPopup(typeof(ZenmerexPopupMoreGames5)) as ZenmerexPopupMoreGames5;
        UIUtils.Fill(popup.banners, popup.bannerTemplate, The.config.moreGames, (banner, bundleId) =>
        {
            banner.bundleID = bundleId;
            banner.GameURL = "https://play.google.com/store/apps/details?id=" + bundleId;
            if (banner.NameField != null)
            {
                banner.NameField.text = bundleId;
            }
        });
        popup.StartAnimation();
    }
}
