// Stand-in for NGUI's TweenRotation: turns the object's local rotation between two sets of Euler angles.
using UnityEngine;

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        var e = Vector3.LerpUnclamped(from, to, factor);
        transform.localRotation = Quaternion.Euler(e.x, e.y, e.z);
    }

    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        var tween = Begin<TweenRotation>(go, duration);
        tween.from = go.transform.localRotation.eulerAngles;
        tween.to = rot.eulerAngles;
        tween.EndIfInstant();
        return tween;
    }
}
