using System;
using UnityEngine;

/// <summary>
/// A buy button with a price and a text; its UIButton runs the action.
/// </summary>
public class PriceButton : MonoBehaviour
{
    public UILabel priceLabel;
    public UILabel textLabel;

    /// <summary>
    /// Shows e.g. "30 [ruby]" or, for gold, "30 [gold]".
    /// </summary>
    public void SetPrice(int price, RewardType currency)
    {
        priceLabel.text = price + (currency == RewardType.GOLD ? " [gold]" : " [ruby]");
    }

    public void SetText(string text)
    {
        if (textLabel != null)
        {
            textLabel.text = text;
        }
    }

    public void SetAction(Action action)
    {
        EventDelegate.Set(GetComponent<UIButton>().onClick, action.Invoke);
    }
}
