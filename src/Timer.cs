using UnityEngine;

/// <summary>
/// Ends a number of seconds of real (unscaled) time after it is made.
/// </summary>
public class Timer
{
    private readonly float endTime;

    public Timer(float seconds)
    {
        endTime = Time.realtimeSinceStartup + seconds;
    }

    public bool IsEnded()
    {
        return Time.realtimeSinceStartup >= endTime;
    }
}
