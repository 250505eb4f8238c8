using Social;
using UnityEngine;

/// <summary>
/// The interface root popups open under and what is read from it.
/// </summary>
public static class GuiBase
{
    public static DifficultySelectorPopup DifficultySelectorPopup;
    /// <summary>
    /// Set by the start.
    /// </summary>
    public static Transform uiRoot;

    /// <summary>
    /// The camera under the UI root.
    /// </summary>
    public static Camera GuiCamera
    {
        get { return uiRoot != null ? uiRoot.GetComponentInChildren<Camera>() : null; }
    }

    public static float GetUIRootWidth()
    {
        return Screen.width;
    }

    public static float GetUIRootHeight()
    {
        return Screen.height;
    }

    /// <summary>
    /// Sends the friend a message app request, then confirms it was sent.
    /// </summary>
    public static void MessagePopup(FriendInfo friendInfo)
    {
        AppRequests.Send(GiftType.MESSAGE.ToString(), new[] { friendInfo.id }, string.Empty,
            () => ConfirmPopup.ShowPopup(string.Format(Localization.Get("MessageSent"), friendInfo.GetFullName())));
    }
}
