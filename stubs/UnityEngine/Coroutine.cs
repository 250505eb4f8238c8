// Stand-in for Unity's coroutines: Coroutine and the yield instructions the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// A running routine: nested routines run on its stack; it resumes when what it last yielded
    /// is ready, never earlier than the next frame.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        object waitFor;
        int resumeFrame;
        float resumeTime;
        bool realtime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal void Tick()
        {
            if (done || owner.destroyed || !IsReady())
            {
                return;
            }
            Advance();
        }

        bool IsReady()
        {
            if (Time.frameCount < resumeFrame)
            {
                return false;
            }
            if (waitFor is WWW www)
            {
                return www.isDone;
            }
            if (waitFor is Coroutine other)
            {
                return other.done;
            }
            return (realtime ? Time.realtimeSinceStartup : Time.time) >= resumeTime;
        }

        internal void Advance()
        {
            while (!done && stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (!moved)
                {
                    stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                waitFor = current;
                resumeFrame = Time.frameCount + 1;
                realtime = current is WaitForSecondsRealtime;
                resumeTime = current is WaitForSeconds wait ? Time.time + wait.seconds
                    : current is WaitForSecondsRealtime real ? Time.realtimeSinceStartup + real.seconds : 0;
                return;
            }
            done = true;
        }
    }
}
