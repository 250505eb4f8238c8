// Stand-in for NGUI's EventDelegate: a serialized target.method or a runtime callback, run from lists.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    public bool oneShot;
    [NonSerialized] Callback mCallback;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    /// <summary>Calls the parameterless method of any access named methodName on target (as a prefab's click target).</summary>
    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    public void Execute()
    {
        if ((object)mTarget != null)
        {
            if (mTarget == null)
            {
                return; // the target was destroyed
            }
            if (mCallback == null)
            {
                mCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), mTarget, FindMethod(mTarget.GetType(), mMethodName));
            }
        }
        if (mCallback != null)
        {
            mCallback();
        }
    }

    static MethodInfo FindMethod(Type type, string name)
    {
        for (var t = type; t != null; t = t.BaseType)
        {
            var m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m != null)
            {
                return m;
            }
        }
        throw new MissingMethodException(type.Name, name);
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        return Set(list, callback, false);
    }

    /// <summary>Replaces the list contents with one delegate for callback.</summary>
    public static EventDelegate Set(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        list.Clear();
        return Add(list, callback, oneShot);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    /// <summary>A callback already in the list is not added again; its delegate is returned.</summary>
    static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        var del = list.Find(d => d != null && d.mCallback == callback);
        if (del == null)
        {
            del = new EventDelegate(callback) { oneShot = oneShot };
            list.Add(del);
        }
        return del;
    }

    /// <summary>Runs each delegate still in the list; one-shot ones are removed before they run.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        foreach (var del in list.ToArray())
        {
            if (del == null || !list.Contains(del))
            {
                continue;
            }
            if (del.oneShot)
            {
                list.Remove(del);
            }
            del.Execute();
        }
    }
}
