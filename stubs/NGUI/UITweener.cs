// Stand-in for NGUI's UITweener: a tween advanced each frame that samples eased values and runs onFinished at its end.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }

    public Method method = Method.Linear;
    public float delay;
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    [SerializeField] float mFactor;
    [SerializeField] float mWaited;

    public void AddOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Add(onFinished, del);
    }

    void Update()
    {
        float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (mWaited < delay)
        {
            mWaited += dt;
            if (mWaited < delay)
            {
                return;
            }
            dt = mWaited - delay;
        }
        mFactor = duration > 0f ? Mathf.Min(1f, mFactor + dt / duration) : 1f;
        if (mFactor < 1f)
        {
            Sample(mFactor, false);
            return;
        }
        Sample(1f, true);
        enabled = false;
        EventDelegate.Execute(onFinished);
    }

    /// <summary>Applies the tween at factor (0..1) after easing it by method.</summary>
    public void Sample(float factor, bool isFinished)
    {
        float f = Mathf.Clamp01(factor);
        switch (method)
        {
            case Method.EaseIn: f = 1f - Mathf.Cos(f * Mathf.PI * 0.5f); break;
            case Method.EaseOut: f = Mathf.Sin(f * Mathf.PI * 0.5f); break;
            case Method.EaseInOut: f = 0.5f - 0.5f * Mathf.Cos(f * Mathf.PI); break;
            case Method.BounceIn: f = 1f - Bounce(1f - f); break;
            case Method.BounceOut: f = Bounce(f); break;
        }
        OnUpdate(f, isFinished);
    }

    /// <summary>Bounce easing out: reaches 1 in ever smaller bounces.</summary>
    static float Bounce(float f)
    {
        const float k = 7.5625f, s = 2.75f;
        if (f < 1f / s) return k * f * f;
        if (f < 2f / s) { f -= 1.5f / s; return k * f * f + 0.75f; }
        if (f < 2.5f / s) { f -= 2.25f / s; return k * f * f + 0.9375f; }
        f -= 2.625f / s;
        return k * f * f + 0.984375f;
    }

    /// <summary>Sets the tweened value for the eased factor.</summary>
    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>The tween of type T on go (added when missing), restarted from factor 0 over duration.</summary>
    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        var tween = go.GetComponent<T>();
        if (tween == null)
        {
            tween = go.AddComponent<T>();
        }
        tween.duration = duration;
        tween.mFactor = 0f;
        tween.mWaited = 0f;
        tween.enabled = true;
        return tween;
    }

    /// <summary>Called by each Begin once from/to are set: a zero duration shows the end at once and stops.</summary>
    protected void EndIfInstant()
    {
        if (duration <= 0f)
        {
            Sample(1f, true);
            enabled = false;
        }
    }
}
