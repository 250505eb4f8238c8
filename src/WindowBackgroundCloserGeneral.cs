/*
 * Manages a full-screen background behind a window: Awake resets its transform, Start finds the
 * parent's controller, registers with a popup, sizes itself and fades in. Close hands off to the
 * first controller found, or destroys the parent if there is none. Subclasses supply the actual
 * widget through GetWidgetObject, GetWidgetColor, SetSample and Disable, and record originalAlpha
 * when they first fetch it. The base returns no widget, so the fades here do nothing on their own.
 */
using UnityEngine;

public class WindowBackgroundCloserGeneral : ScreenSizeListener
{
    /// <summary>
    /// Background size relative to the UI root, used by subclasses when resizing: with a 1280x720
    /// root the background becomes 3840x2160, covering the screen with margin.
    /// </summary>
    public const float BackgroundScale = 3f;
    public bool closeOnClick = false;
    public bool ignoreGuiSettings;
    internal IngamePopupGeneral ingamePopup;
    TextAnimation textAnimation;
    internal ConfigPanel configPanel;
    /// <summary>
    /// Alpha the fade-in tweens towards; it stays 0 until a subclass fetches its widget and stores
    /// that widget's alpha here.
    /// </summary>
    internal float originalAlpha;

    void Awake()
    {
        base.Awake();

        // Apply the settings, because we can't wait for another Awake() to be called
        ApplyGuiSettings(GuiSettings.GetInstance());

        // Reset rotation and scale
        transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        transform.localScale = Vector3.one;
    }

    internal protected virtual void GetNeededComponents()
    {
        // Re-registers with a popup that an earlier call already found, before the lookups below
        // refresh the fields.
        if (ingamePopup != null)
        {
            ingamePopup.windowBackgroundCloser = this;
        }
        // Controllers are looked up only on the parent, and only when one exists.
        if (transform.parent != null)
        {
            ingamePopup = transform.parent.GetComponent<IngamePopupGeneral>();
            textAnimation = transform.parent.GetComponent<TextAnimation>();
            configPanel = transform.parent.GetComponent<ConfigPanel>();
        }

        // Called for its side effect: subclasses fetch their widget here and store originalAlpha,
        // which StartAnimation reads.
        GetWidgetObject();
    }

    void Start()
    {
        // Runs first so the popup registration, sizing and fade-in below work on the found
        // components and the stored alpha.
        GetNeededComponents();

        if (ingamePopup != null)
        {
            ingamePopup.windowBackgroundCloser = this;
        }

        OnResize();

        StartAnimation();
    }

    internal void StartAnimation(float duration = 0.5f, bool forced = false)
    {
        if (Application.isPlaying)
        {
            // forced skips the GuiSettings check; outside play mode nothing runs at all.
            if (GuiSettings.HasBackgroundAlphaAnimation() || forced)
            {
                if (GetWidgetObject() != null)
                {
                    // Begin tweens towards originalAlpha; from 0, Sample(0) then shows alpha 0 at
                    // once, so there is no flash at full alpha on the first frame.
                    TweenAlpha tweenAlpha = TweenAlpha.Begin(gameObject, duration, originalAlpha);
                    tweenAlpha.from = 0f;
                    tweenAlpha.Sample(0f, false);
                    tweenAlpha.method = UITweener.Method.EaseOut;
                    
                    NGUITools.SetActiveSelf(gameObject, true);
                }
            }
        }
    }

    internal void EndAnimation(float showHideTime)
    {
        if (!ignoreGuiSettings)
        {
            if (GuiSettings.HasBackgroundAlphaAnimation() && Application.isPlaying)
            {
                if (GetWidgetObject() != null)
                {
                    // The fade-out is skipped when ignoreGuiSettings is set, when settings turn
                    // off alpha animation, or when no widget exists.
                    TweenAlpha.Begin(gameObject, showHideTime, 0f);

                    TweenPosition[] tweenPositions;
                    tweenPositions = GetComponentsInChildren<TweenPosition>();

                    // Each child position tween is restarted back toward its from value over the
                    // same time, reversing any slide-in.
                    foreach (TweenPosition tweenPosition in tweenPositions)
                    {
                        TweenPosition tween = TweenPosition.Begin(tweenPosition.gameObject, showHideTime, tweenPosition.from);
                        tween.method = UITweener.Method.EaseInOut;
                    }
                }
            }
        }
    }

    protected override void OnResize()
    {
        // Keeps the background centred on its parent at unit scale; subclasses set the size after
        // this.
        transform.localScale = Vector3.one;
        transform.localPosition = Vector3.zero;
    }

    void Close(GameObject go)
    {
        Close();
    }

    // Public in case someone wants to set it externally (usually no closeOnClick)
    public void Close()
    {
        // Controllers are tried in order: popup, then text animation, then config panel, so only
        // the first one found is closed.
        if (ingamePopup != null)
        {
            ingamePopup.Close();
        }
        else if (textAnimation != null)
        {
            textAnimation.Close();
        }
        else if (configPanel != null)
        {
            configPanel.HideSecondLevel(false);
        }
        else
        {
            // No specific script. Just destroy the parent.
            NGUITools.DestroyImmediate(transform.parent.gameObject);
        }
    }

    public void ApplyGuiSettings(GuiSettings guiSettings)
    {

    }

    internal protected virtual void DestroyColliderClones()
    {
    }

    internal protected virtual void Disable()
    {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    public void SlowHide(float timeToAnimate)
    {
        // Fades to 0 from the current alpha, unlike EndAnimation, which also rewinds child
        // position tweens.
        TweenAlpha tweenAlpha = TweenAlpha.Begin(gameObject, timeToAnimate, 0f);
        // The final argument registers Disable as one-shot, so it runs once when the fade ends and
        // deactivates the object.
        EventDelegate.Set(tweenAlpha.onFinished, Disable, true);
    }

    internal protected virtual Color GetWidgetColor()
    {
        return Color.black;
    }

    internal protected virtual void SetSample (WindowBackgroundCloserGeneral windowBackgroundCloser)
    {
    }

    /// <summary>
    /// No widget in the base class, so the alpha animations above skip their tweens.
    /// </summary>
    internal protected virtual GameObject GetWidgetObject()
    {
        return null;
    }
}
