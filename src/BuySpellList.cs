using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The spell shop's list: one price button per spell on sale, each buying that spell for gold.
/// </summary>
public class BuySpellList : MonoBehaviour
{
    public List<SpellKind> spells = new List<SpellKind>();
    public int goldPrice = 100;
    /// <summary>
    /// Inactive entry under the list that each spell's entry is copied from.
    /// </summary>
    [Required]
    public PriceButton entryTemplate;
    readonly List<PriceButton> entries = new List<PriceButton>();

    /// <summary>
    /// Lists the spells; buying one runs onClose.
    /// </summary>
    public void Init(Action onClose)
    {
        UIUtils.Fill(entries, entryTemplate, spells, (entry, spell) =>
        {
            entry.SetText(Localization.Get(spell.ToString()));
            entry.SetPrice(goldPrice, RewardType.GOLD);
            entry.SetAction(() =>
            {
                if (BuySpellPopup.BuySpell(spell, goldPrice))
                {
                    onClose();
                }
            });
        });
    }
}
