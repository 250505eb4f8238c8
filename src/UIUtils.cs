using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Small interface helpers: ghost animations, localized labels, button states, timeouts and lists
/// copied from a template.
/// </summary>
public static class UIUtils
{
    /// <summary>
    /// The latest timeout id per name.
    /// </summary>
    static readonly Dictionary<string, int> timeouts = new Dictionary<string, int>();

    /// <summary>
    /// A copy of go grows to scale times its size and fades out over time, then goes.
    /// </summary>
    public static void AnimateGhost(GameObject go, float scale, float time)
    {
        GameObject ghost = NGUITools.AddChild(go.transform.parent.gameObject, go);
        ghost.transform.localPosition = go.transform.localPosition;
        TweenScale.Begin(ghost, time, go.transform.localScale * scale);
        EventDelegate.Set(TweenAlpha.Begin(ghost, time, 0f).onFinished, () => UnityEngine.Object.Destroy(ghost));
    }

    /// <summary>
    /// go starts sizeTween percent larger and posTween higher and tweens back to its place over
    /// time, then onFinished runs.
    /// </summary>
    public static void AnimateGhostBack(GameObject go, float sizeTween, float posTween, float time, Action onFinished)
    {
        Transform t = go.transform;
        Vector3 position = t.localPosition, scale = t.localScale;
        t.localPosition = position + new Vector3(0f, posTween, 0f);
        t.localScale = scale * (1f + sizeTween / 100f);
        TweenPosition.Begin(go, time, position);
        EventDelegate.Set(TweenScale.Begin(go, time, scale).onFinished, () =>
        {
            if (onFinished != null)
            {
                onFinished();
            }
        }, true);
    }

    public static void Localize(UILabel label, string key)
    {
        label.text = Localization.Get(key);
    }

    public static Color SetColorAlpha(Color color, float alpha)
    {
        color.a = alpha;
        return color;
    }

    /// <summary>
    /// Enables or disables every button under t.
    /// </summary>
    public static void SetEnabled(Transform t, bool enabled)
    {
        foreach (UIButton button in t.GetComponentsInChildren<UIButton>(true))
        {
            button.isEnabled = enabled;
        }
    }

    /// <summary>
    /// Runs action after milliseconds, of real time when realtime is set; a later timeout of the
    /// same name replaces a pending one.
    /// </summary>
    public static void SetTimeout(Action action, int milliseconds, string name, bool realtime)
    {
        int id;
        timeouts.TryGetValue(name, out id);
        timeouts[name] = ++id;
        Integration.StartCoroutine(RunTimeout(action, milliseconds / 1000f, name, id, realtime));
    }

    static IEnumerator RunTimeout(Action action, float seconds, string name, int id, bool realtime)
    {
        if (realtime)
        {
            var timer = new Timer(seconds);
            while (!timer.IsEnded())
            {
                yield return null;
            }
        }
        else
        {
            yield return new WaitForSeconds(seconds);
        }
        if (timeouts[name] == id)
        {
            action();
        }
    }

    /// <summary>
    /// Replaces entries with one copy of the template per item, beside it, each set up by init
    /// before it shows; the template itself stays hidden and a UIGrid holding them is laid out.
    /// </summary>
    internal static void Fill<T, TItem>(List<T> entries, T template, IEnumerable<TItem> items, Action<T, TItem> init) where T : Component
    {
        foreach (T entry in entries)
        {
            NGUITools.SetActive(entry.gameObject, false);
            UnityEngine.Object.Destroy(entry.gameObject);
        }
        entries.Clear();
        NGUITools.SetActiveSelf(template.gameObject, false);
        GameObject parent = template.transform.parent.gameObject;
        foreach (TItem item in items)
        {
            T entry = NGUITools.AddChild(parent, template.gameObject).GetComponent<T>();
            init(entry, item);
            NGUITools.SetActiveSelf(entry.gameObject, true);
            entries.Add(entry);
        }
        var grid = parent.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
    }
}
