// Stand-in for Unity's coroutine types (Unity isn't on this machine): Coroutine and the yield instructions, run by MonoBehaviour each frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A coroutine steps a stack of enumerators. A yielded enumerator is pushed and run in place,
    /// and any other yield becomes a wait that Ready checks on each pass; end-of-frame waits resume
    /// only in the end-of-frame pass. Timer keeps delayed and repeating actions in a static list,
    /// which EngineLoop.Step runs once per frame.
    /// </summary>
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal readonly MonoBehaviour m_owner;
        internal readonly IEnumerator m_routine;
        internal object m_wait;
        internal int m_waitFrame;
        internal float m_waitUntil;
        internal bool m_done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_routine = routine;
            m_stack.Push(routine);
        }

        // Runs the coroutine as far as it can go now; endOfFrame is true in the end-of-frame pass.
        internal void Tick(bool endOfFrame)
        {
            while (!m_done)
            {
                if (!Ready(endOfFrame)) return;
                m_wait = null;
                var top = m_stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_done = true;
                    return;
                }
                if (!more)
                {
                    m_stack.Pop();
                    if (m_stack.Count == 0) m_done = true;
                    continue;
                }
                var cur = top.Current;
                if (cur is IEnumerator nested)
                {
                    m_stack.Push(nested);
                    continue;
                }
                m_wait = cur ?? s_nextFrame;
                m_waitFrame = Time.frameCount;
                if (cur is WaitForSeconds w) m_waitUntil = Time.time + w.m_seconds;
                if (cur is WaitForEndOfFrame && endOfFrame) m_waitFrame = Time.frameCount; // next frame's end
                else if (cur is WaitForEndOfFrame) m_waitFrame = Time.frameCount - 1;
                return;
            }
        }

        private static readonly object s_nextFrame = new object();

        private bool Ready(bool endOfFrame)
        {
            var w = m_wait;
            if (w == null) return true;
            if (w is WaitForEndOfFrame) return endOfFrame && Time.frameCount > m_waitFrame;
            if (endOfFrame) return false;
            if (Time.frameCount <= m_waitFrame) return false;
            if (w is WaitForSeconds) return Time.time >= m_waitUntil;
            if (w is CustomYieldInstruction c) return !c.keepWaiting;
            if (w is Coroutine co) return co.m_done;
            if (w is AsyncOperation op) return op.isDone;
            return true;
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> m_predicate;
        public WaitUntil(Func<bool> predicate) { m_predicate = predicate; }
        public override bool keepWaiting => !m_predicate();
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private readonly float m_until;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; m_until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting => Time.realtimeSinceStartup < m_until;
    }

    // Delayed calls for Destroy(obj, t) and MonoBehaviour.Invoke, fired by EngineLoop.Step.
    internal static class Timer
    {
        private class Entry { public float at; public float repeat; public Action action; public object owner; public string tag; }
        private static readonly List<Entry> s_entries = new List<Entry>();

        public static void After(float seconds, Action action, object owner = null, string tag = null, float repeat = -1f)
        {
            s_entries.Add(new Entry { at = Time.time + seconds, repeat = repeat, action = action, owner = owner, tag = tag });
        }

        public static void Cancel(object owner, string tag)
        {
            s_entries.RemoveAll(e => e.owner == owner && (tag == null || e.tag == tag));
        }

        public static void Run()
        {
            foreach (var e in s_entries.ToArray())
            {
                if (Time.time < e.at || !s_entries.Contains(e)) continue;
                if (e.repeat > 0f) e.at += e.repeat; else s_entries.Remove(e);
                try { e.action(); } catch (Exception ex) { Debug.LogException(ex); }
            }
        }

        public static void Clear() { s_entries.Clear(); }
    }
}
