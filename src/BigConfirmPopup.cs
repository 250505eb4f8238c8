using UnityEngine;
using System;


public class BigConfirmPopup : IngamePopup
{
    public UILabel Header;
    public UIButton ConfirmButton;
    public UILabel ConfirmLabel;


	public static void ShowPopup (string headerText)
	{
		ShowPopup (headerText, string.Empty, null);
	}

	public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(BigConfirmPopup));
    }

    public static void ShowPopup(string headerText, string secondButtonText, Action secondButtonAction)
    {
        if (PopupExists())
        {
            BigConfirmPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(BigConfirmPopup)) as BigConfirmPopup;
            popup.Init(headerText, secondButtonText, secondButtonAction);
            popup.StartAnimation();
        }
        else
        {
            Debug.LogError("No popup bigconfirmpopup found!");
            ConfirmPopup.ShowPopup(headerText, secondButtonText, secondButtonAction);
        }
    }

    Action secondButtonAction;
    Vector3? closeButtonPosition;

    void Init(string headerText, string secondButtonText, Action secondButtonAction)
    {
        Header.text = headerText;
        if (closeButtonPosition == null) closeButtonPosition = CloseButton.transform.localPosition;

        // The second button needs both a text and an action; otherwise it is hidden and the close
        // button is centred horizontally, keeping its height. A later showing with both puts the
        // second button back and the close button where the view has it.
        if (String.IsNullOrEmpty(secondButtonText) || secondButtonAction == null)
        {
            NGUITools.SetActiveSelf(ConfirmButton.gameObject, false);
            CloseButton.transform.localPosition = new Vector2(0, CloseButton.transform.localPosition.y);
        }
        else
        {
            NGUITools.SetActiveSelf(ConfirmButton.gameObject, true);
            CloseButton.transform.localPosition = closeButtonPosition.Value;
            ConfirmLabel.text = secondButtonText;
            this.secondButtonAction = secondButtonAction;
            // EventDelegate.Set replaces earlier listeners, so reusing the popup does not stack
            // click handlers. Cancel runs before the action, which is read from the field at click
            // time.
            EventDelegate.Set(ConfirmButton.onClick, () => {
                Cancel();
                if (this.secondButtonAction != null)
                    this.secondButtonAction();
            });
        }
    }
}
