using UnityEngine;

/// <summary>
/// A settings panel with a second level of options.
/// </summary>
public class ConfigPanel : MonoBehaviour
{
    public GameObject secondLevel;

    /// <summary>
    /// Hides the second level at once, or after a short fade that is then undone for the next show.
    /// </summary>
    public void HideSecondLevel(bool instant)
    {
        if (instant)
        {
            NGUITools.SetActiveSelf(secondLevel, false);
            return;
        }
        TweenAlpha fade = TweenAlpha.Begin(secondLevel, 0.2f, 0f);
        EventDelegate.Set(fade.onFinished, () =>
        {
            NGUITools.SetActiveSelf(secondLevel, false);
            fade.Sample(0f, false);
        }, true);
    }
}
