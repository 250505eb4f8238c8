using System.Collections.Generic;
using System.Linq;
using Boomlagoon.JSON;
using UnityEngine;

/// <summary>
/// A special offer: the product sold, the product it stands for, its rewards and its picture.
/// </summary>
public class OfferData
{
    /// <summary>
    /// Picture of a texture offer; null for the others.
    /// </summary>
    public Texture2D Image;
    public PurchaseKind originProductId;
    public PurchaseKind targetProductId;
    public List<Reward> rewards = new List<Reward>();

    public JsonObject SerializeJson()
    {
        JsonObject json = new JsonObject();
        json.Add("originProductId", originProductId.ToString());
        json.Add("targetProductId", targetProductId.ToString());
        json.Add("rewards", string.Join(",", rewards.Select(r => r.rewardType + ":" + r.amount)));
        json.Add("image", Image != null);
        return json;
    }
}
