using System;
using Social;
using UnityEngine;

/// <summary>
/// The login buttons of a popup or panel: each shows when its sign-in is possible and logs in
/// through Auth, then runs callback.
/// </summary>
public class LoginButtons : MonoBehaviour
{
    public UIButton facebookLoginButton;
    public UIButton googleLoginButton;
    /// <summary>
    /// Runs after each login attempt, whether it worked or not.
    /// </summary>
    public Action callback;
    /// <summary>
    /// The level the buttons are shown for, if any; named in the login log.
    /// </summary>
    LevelConfigAbstract level;

    void OnEnable()
    {
        Sync(facebookLoginButton, Auth.CanLoginWithFacebook(), () => Login(SignInProvider.Facebook));
        Sync(googleLoginButton, Auth.CanLoginWithGoogle(), () => Login(SignInProvider.Google));
    }

    static void Sync(UIButton button, bool canLogin, EventDelegate.Callback login)
    {
        if (button != null)
        {
            NGUITools.SetActive(button.gameObject, canLogin);
            EventDelegate.Set(button.onClick, login);
        }
    }

    void Login(SignInProvider provider)
    {
        Debug.Log("Login with " + provider + (level != null ? " at level " + level.levelParameters.indexTotal : ""));
        Auth.Login(provider, () =>
        {
            if (callback != null)
            {
                callback();
            }
        });
    }

    /// <summary>
    /// Focuses the button of the possible sign-in when the popup leaves its focus to code.
    /// </summary>
    public void SetAutoFocus(IngamePopup popup)
    {
        UIButton button = Auth.CanLoginWithGoogle() ? googleLoginButton : facebookLoginButton;
        if (button != null && popup.AutofocusSetFromCode())
        {
            AutoFocusButton.Set(button.gameObject);
        }
    }

    public void SetLevelConfig(LevelConfigAbstract level)
    {
        this.level = level;
    }
}
