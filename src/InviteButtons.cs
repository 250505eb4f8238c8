using UnityEngine;

/// <summary>
/// A popup's invite button, wired to the popup's invite action.
/// </summary>
public class InviteButtons : MonoBehaviour
{
    public UIButton inviteButton;

    /// <summary>
    /// For prefabs that only have a plain button: adds the component to go and wires the button.
    /// </summary>
    public static InviteButtons Generate(GameObject go, UIButton button, EventDelegate.Callback callback)
    {
        InviteButtons inviteButtons = go.AddComponent<InviteButtons>();
        inviteButtons.inviteButton = button;
        inviteButtons.SyncInviteButton(callback);
        return inviteButtons;
    }

    public void SyncInviteButton(EventDelegate.Callback callback)
    {
        EventDelegate.Set(inviteButton.onClick, callback);
    }

    /// <summary>
    /// Focuses the invite button when the popup leaves its focus to code.
    /// </summary>
    public void SetAutoFocus(IngamePopup popup)
    {
        if (popup.AutofocusSetFromCode())
        {
            AutoFocusButton.Set(inviteButton.gameObject);
        }
    }
}
