using UnityEngine;

/// <summary>
/// Buys the premium account, then closes the VIP popup.
/// </summary>
public class BuyVipButton : MonoBehaviour
{
    VipPopup popup;

    public void SetPopup(VipPopup newPopup)
    {
        popup = newPopup;
    }

    void OnClick()
    {
        Payments.Purchase(PurchaseKind.premium_account);
        if (popup != null)
        {
            popup.Close();
        }
    }
}
