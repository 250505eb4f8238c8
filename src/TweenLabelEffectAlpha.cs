using UnityEngine;

/// <summary>
/// Fades the alpha of the object's label effect (its outline or shadow).
/// </summary>
public class TweenLabelEffectAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        var label = GetComponent<UILabel>();
        label.effectColor = UIUtils.SetColorAlpha(label.effectColor, Mathf.LerpUnclamped(from, to, factor));
    }

    public static TweenLabelEffectAlpha Begin(GameObject go, float duration, float alpha)
    {
        var tween = Begin<TweenLabelEffectAlpha>(go, duration);
        tween.from = go.GetComponent<UILabel>().effectColor.a;
        tween.to = alpha;
        tween.EndIfInstant();
        return tween;
    }
}
