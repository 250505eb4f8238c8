// Stand-in for NGUI's TweenAlpha: fades the object's widget or panel, or else every widget under it.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    float value
    {
        get
        {
            var rect = GetComponent<UIRect>();
            if (rect != null)
            {
                return rect.alpha;
            }
            var widget = GetComponentInChildren<UIWidget>();
            return widget != null ? widget.alpha : 1f;
        }
        set
        {
            var rect = GetComponent<UIRect>();
            if (rect != null)
            {
                rect.alpha = value;
                return;
            }
            foreach (var widget in GetComponentsInChildren<UIWidget>())
            {
                widget.alpha = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.LerpUnclamped(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        var tween = Begin<TweenAlpha>(go, duration);
        tween.from = tween.value;
        tween.to = alpha;
        tween.EndIfInstant();
        return tween;
    }
}
