// Stand-in for NGUI's IgnoreTimeScale: a behaviour that measures real time, whatever the time scale.
using UnityEngine;

public class IgnoreTimeScale : MonoBehaviour
{
    float mLastTime;

    protected virtual void OnEnable()
    {
        mLastTime = Time.realtimeSinceStartup;
    }

    /// <summary>Real seconds since the last call (or since the behaviour was enabled).</summary>
    protected float UpdateRealTimeDelta()
    {
        float now = Time.realtimeSinceStartup;
        float delta = Mathf.Max(0f, now - mLastTime);
        mLastTime = now;
        return delta;
    }
}
