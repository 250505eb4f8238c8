/*
 * Builds the reward list of a special offer by cloning one template entry per reward. One more
 * entry for the no-ads reward is always added last, just before the grid repositions.
 */
using Internal;
using JetBrains.Annotations;
using UnityEngine;

public class SpecialOfferViewRewards : MonoBehaviour
{
    [Required] public OfferRewardEntry offerRewardEntryPrefab;
    [Required] public UIGridScaler panel;

    [UsedImplicitly]
    internal void InitOfferData(OfferData activeOffer)
    {
        panel.Clear();

        // rewards should not be active until explicitly added
        NGUITools.SetActiveSelf(offerRewardEntryPrefab.gameObject, false);

        // An offer with no rewards still shows the no-ads entry.
        foreach (var reward in activeOffer.rewards)
        {
            // Each clone becomes a child of the grid object, copying the hidden template. It is
            // registered with the grid and only then activated.
            var rewardEntry =
                NGUITools.AddChild(panel.gameObject, offerRewardEntryPrefab.gameObject).GetComponent<OfferRewardEntry>();
            rewardEntry.SetReward(reward);
            panel.Add(rewardEntry.gameObject);
            NGUITools.SetActiveSelf(rewardEntry.gameObject, true);
        }

        // add fake NOADS reward
        var noAdsReward = new Reward() {rewardType = RewardType.NOADS};
        var noAdsEntry = NGUITools.AddChild(panel.gameObject, offerRewardEntryPrefab.gameObject)
            .GetComponent<OfferRewardEntry>();
        noAdsEntry.SetReward(noAdsReward);
        panel.Add(noAdsEntry.gameObject);
        NGUITools.SetActiveSelf(noAdsEntry.gameObject, true);

        // all added, now sort them
        panel.Reposition();
    }
}
