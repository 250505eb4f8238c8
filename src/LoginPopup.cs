/*
 * Shows the preloaded login popup, or runs the caller's action at once when login can't be
 * offered. ShowPopup checks Auth and, when not forced, passes the action to SetOnLogin, whose
 * loginButtons callback closes the popup and runs the action only once Auth.CanLogin() turns
 * false; a forced showing keeps the previous callback.
 */
using UnityEngine;
using System;

public class LoginPopup : IngamePopup 
{
    public LoginButtons loginButtons;
    
    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(LoginPopup));
    }

    protected internal override bool AutofocusSetFromCode()
    {
        return true;
    }

    public static void ShowPopup(Action loginAction = null, bool forced = false)
    {
        // Unless forced, when Auth reports that no login is possible, loginAction runs straight
        // away, so the caller's follow-up still runs without a popup.
        if (!forced && !Auth.CanLogin())
        {
            Debug.LogWarning("Cant show login popup - cannot login");
            if (loginAction != null) loginAction();
            return;
        }

        if (PopupExists())
        {
            // When only Google login is offered, the popup needs a Google button; otherwise the
            // action runs at once and nothing is shown.
            if (!forced && Auth.CanLogin() && (!Auth.CanLoginWithFacebook() && Auth.CanLoginWithGoogle()))
            {
                var popup = PopupManager.GetPopup(typeof(LoginPopup)) as LoginPopup;
                if (popup.loginButtons == null || popup.loginButtons.googleLoginButton == null)
                {
                    Debug.LogWarning("Cant show login popup - cannot login");
                    if (loginAction != null) loginAction();
                    return;
                }
            }

            var loginPopup = PrefabLibrary.GetPreloadedPopup(typeof(LoginPopup)) as LoginPopup;

            if (!forced)
            {
                loginPopup.SetOnLogin(loginAction);
            }

            loginPopup.StartAnimation();
        }
        else
        {
            Debug.LogError("No login popup found - closing!");
        }
    }

    private void SetOnLogin(Action loginAction)
    {
        loginButtons.SetAutoFocus(this);
        loginButtons.callback = () =>
        {
            if (!Auth.CanLogin())
            {
                Close();
                if (loginAction != null) loginAction();
            }
        };
    }
}
