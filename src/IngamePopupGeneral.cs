using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every popup: it opens on top of the UI root with a short scale tween and closes with a
/// statistics event and its one-shot close callback; the back key closes the top popup.
/// </summary>
public class IngamePopupGeneral : MonoBehaviour
{
    const float OpenTime = 0.2f;

    /// <summary>
    /// Popups opened by StartAnimation, the top one last.
    /// </summary>
    static readonly List<IngamePopupGeneral> openPopups = new List<IngamePopupGeneral>();
    /// <summary>
    /// The frame in which the back key last closed a popup, so one press closes one popup.
    /// </summary>
    static int backFrame = -1;

    /// <summary>
    /// Runs once when the popup closes through Close or the back key; cleared before it runs.
    /// </summary>
    public Action onClose;
    internal WindowBackgroundCloserGeneral windowBackgroundCloser;

    void Awake()
    {
        ManualAwake();
        if (GetVersion() < GetMinVersion())
        {
            Debug.LogError(name + ": view version " + GetVersion() + " is below the minimum " + GetMinVersion());
        }
    }

    void Start()
    {
        ManualStart();
    }

    protected void Update()
    {
        if (!Input.GetKeyDown(KeyCode.Escape) || backFrame == Time.frameCount)
        {
            return;
        }
        openPopups.RemoveAll(p => p == null || !p.gameObject.activeInHierarchy);
        if (openPopups.Count > 0 && openPopups[openPopups.Count - 1] == this)
        {
            backFrame = Time.frameCount;
            Hide(ClosePopupReason.Back, true);
        }
    }

    /// <summary>
    /// Shows the popup as the last child of the UI root, scaling it in from 0.8; AfterStartAnimation
    /// runs when the tween ends.
    /// </summary>
    public void StartAnimation()
    {
        if (GuiBase.uiRoot != null)
        {
            // Re-parenting makes it the root's last child, drawn over the others.
            transform.SetParent(null, false);
            transform.SetParent(GuiBase.uiRoot, false);
        }
        openPopups.Remove(this);
        openPopups.Add(this);
        transform.localScale = Vector3.one * 0.8f;
        NGUITools.SetActiveSelf(gameObject, true);
        if (windowBackgroundCloser != null)
        {
            windowBackgroundCloser.StartAnimation();
        }
        if (!AutofocusSetFromCode())
        {
            var button = GetComponentInChildren<UIButton>();
            if (button != null)
            {
                AutoFocusButton.Set(button.gameObject);
            }
        }
        EventDelegate.Set(TweenScale.Begin(gameObject, OpenTime, Vector3.one).onFinished, AfterStartAnimation, true);
        OpenPopup.CollectOpenPopup(GetType().Name);
    }

    /// <summary>
    /// Hides the popup, then runs onClose (reported as closed with X, the close button).
    /// </summary>
    public void Close()
    {
        Hide(ClosePopupReason.X, true);
    }

    /// <summary>
    /// Hides the popup without running onClose (reported as closed by a button of the popup).
    /// </summary>
    public void Cancel()
    {
        Hide(ClosePopupReason.Button, false);
    }

    void Hide(ClosePopupReason reason, bool runOnClose)
    {
        openPopups.Remove(this);
        NGUITools.SetActiveSelf(gameObject, false);
        ClosePopup.CollectClosePopup(GetType().Name, reason);
        Action action = onClose;
        onClose = null;
        if (runOnClose && action != null)
        {
            action();
        }
    }

    /// <summary>
    /// Hook run from Awake.
    /// </summary>
    protected virtual void ManualAwake()
    {
    }

    /// <summary>
    /// Hook run from Start.
    /// </summary>
    protected virtual void ManualStart()
    {
    }

    /// <summary>
    /// Hook run when the opening tween ends.
    /// </summary>
    protected virtual void AfterStartAnimation()
    {
    }

    /// <summary>
    /// True when the popup focuses its button itself; otherwise opening focuses its first button.
    /// </summary>
    protected internal virtual bool AutofocusSetFromCode()
    {
        return false;
    }

    /// <summary>
    /// The least view version this code needs; a view below it logs an error on Awake.
    /// </summary>
    protected internal virtual int GetMinVersion()
    {
        return 0;
    }

    protected internal virtual int GetVersion()
    {
        return 0;
    }
}
