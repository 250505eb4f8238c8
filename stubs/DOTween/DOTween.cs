// Stand-in for DOTween's entry points and extension methods: tweens run by a hidden runner object each frame.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public enum LogBehaviour { Default, ErrorsOnly }

    /// <summary>
    /// Restart jumps back to the start for each loop; Yoyo plays every other loop backwards.
    /// </summary>
    public enum LoopType { Restart, Yoyo }

    public static class DOTween
    {
        /// <summary>
        /// In safe mode a tween that throws (e.g. its target is gone) is killed instead of breaking the frame.
        /// </summary>
        internal static bool useSafeMode = true;
        internal static LogBehaviour logBehaviour;
        static TweenRunner runner;

        /// <summary>
        /// Sets the options and creates the runner; tween recycling does not apply here.
        /// </summary>
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            DOTween.useSafeMode = useSafeMode ?? DOTween.useSafeMode;
            DOTween.logBehaviour = logBehaviour ?? DOTween.logBehaviour;
            Runner();
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return new Tweener(getter, setter, endValue, duration);
        }

        /// <summary>
        /// The runner's list of tweens playing on their own; a new runner (e.g. after a scene reset) starts empty.
        /// </summary>
        internal static List<Tween> Playing()
        {
            return Runner().tweens;
        }

        static TweenRunner Runner()
        {
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<TweenRunner>();
            }
            return runner;
        }
    }

    /// <summary>
    /// Advances every tween playing on its own by the scaled frame time and drops finished ones.
    /// </summary>
    internal sealed class TweenRunner : MonoBehaviour
    {
        internal readonly List<Tween> tweens = new List<Tween>();

        void Update()
        {
            foreach (Tween tween in tweens.ToArray())
            {
                try
                {
                    tween.Goto(tween.elapsed + Time.deltaTime);
                }
                catch (System.Exception e) when (DOTween.useSafeMode)
                {
                    tween.complete = true;
                    if (DOTween.logBehaviour != LogBehaviour.ErrorsOnly)
                    {
                        Debug.LogWarning("DOTween safe mode: a tween was killed after an error: " + e.Message);
                    }
                }
            }
            tweens.RemoveAll(tween => tween.complete);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(() => target.position, value => target.position = value, endValue, duration);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return new Tweener(() => target.position, value => target.position = new Vector3(value.x, target.position.y, target.position.z), new Vector3(endValue, 0f, 0f), duration);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
        {
            return new Tweener(() => target.position, value => target.position = new Vector3(target.position.x, value.y, target.position.z), new Vector3(0f, endValue, 0f), duration);
        }

        /// <summary>
        /// Turns the Euler angles straight from their start to endValue.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(() => target.eulerAngles, value => target.eulerAngles = value, endValue, duration);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return new Tweener(() => target.localScale, value => target.localScale = new Vector3(target.localScale.x, value.y, target.localScale.z), new Vector3(0f, endValue, 0f), duration);
        }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// The end value is taken as an offset from the value the tween starts at.
        /// </summary>
        public static T SetRelative<T>(this T t) where T : Tween
        {
            t.isRelative = true;
            return t;
        }

        /// <summary>
        /// Plays the tween loops times (-1: forever) in the given way.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        /// <summary>
        /// Adds t after the current end of the sequence.
        /// </summary>
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.lastInsertTime = s.duration;
            s.Add(s.duration, t);
            return s;
        }

        /// <summary>
        /// Adds t alongside the tween appended or inserted last.
        /// </summary>
        public static Sequence Join(this Sequence s, Tween t)
        {
            s.Add(s.lastInsertTime, t);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s.lastInsertTime = atPosition;
            s.Add(atPosition, t);
            return s;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>
        /// Length of one loop, or of all loops (infinity when looping forever).
        /// </summary>
        public static float Duration(this Tween t, bool includeLoops = true)
        {
            return includeLoops ? t.FullDuration : t.duration;
        }
    }
}
