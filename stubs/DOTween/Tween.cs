// Stand-in for DOTween's Tween, Tweener and Sequence: timelines with loops that set values through getters and setters.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool isRelative;
        /// <summary>
        /// Time played so far, loops included.
        /// </summary>
        internal float elapsed;
        internal bool started;
        internal bool complete;
        /// <summary>
        /// Start of this tween on the timeline of the sequence holding it.
        /// </summary>
        internal float sequenceTime;

        internal Tween()
        {
            DOTween.Playing().Add(this);
        }

        internal float FullDuration
        {
            get { return loops < 0 ? float.PositiveInfinity : duration * loops; }
        }

        /// <summary>
        /// Moves the tween to time (loops included, clamped to its length) and applies its state there.
        /// </summary>
        internal void Goto(float time)
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            elapsed = Mathf.Clamp(time, 0f, FullDuration);
            complete = elapsed >= FullDuration;
            int loop = duration > 0f ? (int)(elapsed / duration) : 0;
            float local = elapsed - loop * duration;
            if (complete && loops > 0)
            {
                loop = loops - 1;
                local = duration;
            }
            Apply(loopType == LoopType.Yoyo && loop % 2 == 1 ? duration - local : local);
        }

        /// <summary>
        /// Captures the start state the first time the tween plays.
        /// </summary>
        internal abstract void Startup();

        /// <summary>
        /// Applies the state at local time (0..duration) within one loop.
        /// </summary>
        internal abstract void Apply(float local);
    }

    /// <summary>
    /// Tweens a Vector3 value from its start to the end value with an out-quad ease.
    /// </summary>
    public sealed class Tweener : Tween
    {
        readonly DOGetter<Vector3> getter;
        readonly DOSetter<Vector3> setter;
        readonly Vector3 endValue;
        Vector3 from;
        Vector3 to;

        internal Tweener(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
        }

        internal override void Startup()
        {
            from = getter();
            to = isRelative ? from + endValue : endValue;
        }

        internal override void Apply(float local)
        {
            float t = duration > 0f ? local / duration : 1f;
            setter(Vector3.LerpUnclamped(from, to, t * (2f - t)));
        }
    }

    /// <summary>
    /// Plays its tweens on its own linear timeline and loops as a whole.
    /// </summary>
    public sealed class Sequence : Tween
    {
        /// <summary>
        /// The tweens, ordered by their start on the timeline.
        /// </summary>
        readonly List<Tween> tweens = new List<Tween>();
        internal float lastInsertTime;
        float position;

        internal Sequence() { }

        /// <summary>
        /// Takes t off the runner and places it at atPosition on this timeline.
        /// </summary>
        internal void Add(float atPosition, Tween t)
        {
            DOTween.Playing().Remove(t);
            t.sequenceTime = atPosition;
            tweens.Insert(tweens.FindLastIndex(other => other.sequenceTime <= atPosition) + 1, t);
            duration = Mathf.Max(duration, atPosition + t.FullDuration);
        }

        internal override void Startup() { }

        /// <summary>
        /// Moving forwards updates tweens in timeline order, backwards in reverse, so the earliest state wins
        /// where tweens touch the same value; tweens not reached yet keep waiting, played ones rewind to their start.
        /// </summary>
        internal override void Apply(float local)
        {
            bool backwards = local < position;
            position = local;
            for (int i = 0; i < tweens.Count; i++)
            {
                Tween t = tweens[backwards ? tweens.Count - 1 - i : i];
                if (local >= t.sequenceTime)
                {
                    t.Goto(local - t.sequenceTime);
                }
                else if (t.started)
                {
                    t.Goto(0f);
                }
            }
        }
    }
}
