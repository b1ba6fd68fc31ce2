// Stands in for FairyGUI's tweens (GTween, GTweener, TweenValue, EaseType): values run linearly over game time, advanced on UnityEngine.EngineLoop's frame.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public enum EaseType
    {
        Linear, SineIn, SineOut, SineInOut, QuadIn, QuadOut, QuadInOut, CubicIn, CubicOut, CubicInOut,
        QuartIn, QuartOut, QuartInOut, QuintIn, QuintOut, QuintInOut, ExpoIn, ExpoOut, ExpoInOut,
        CircIn, CircOut, CircInOut, ElasticIn, ElasticOut, ElasticInOut, BackIn, BackOut, BackInOut,
        BounceIn, BounceOut, BounceInOut, Custom
    }

    public delegate void GTweenCallback();
    public delegate void GTweenCallback1(GTweener tweener);

    public class TweenValue
    {
        public float x, y;
        public double d;

        public Vector2 vec2 { get => new Vector2(x, y); set { x = value.x; y = value.y; } }

        internal void Set(TweenValue v) { x = v.x; y = v.y; d = v.d; }
    }

    public static class GTween
    {
        private static readonly List<GTweener> s_active = new List<GTweener>();

        public static GTweener To(float startValue, float endValue, float duration)
        {
            return Start(duration, s => s.x = startValue, e => e.x = endValue);
        }

        public static GTweener To(Vector2 startValue, Vector2 endValue, float duration)
        {
            return Start(duration, s => s.vec2 = startValue, e => e.vec2 = endValue);
        }

        public static GTweener ToDouble(double startValue, double endValue, float duration)
        {
            return Start(duration, s => s.d = startValue, e => e.d = endValue);
        }

        public static GTweener DelayedCall(float delay)
        {
            return Start(0, s => { }, e => { }).SetDelay(delay);
        }

        private static GTweener Start(float duration, System.Action<TweenValue> start, System.Action<TweenValue> end)
        {
            var tweener = new GTweener(duration);
            start(tweener.startValue);
            end(tweener.endValue);
            tweener.value.Set(tweener.startValue);
            s_active.Add(tweener);
            // Subscribed again each time, since EngineLoop.Reset drops all handlers.
            EngineLoop.OnFrame -= Tick;
            EngineLoop.OnFrame += Tick;
            return tweener;
        }

        public static bool IsTweening(object target)
        {
            return target != null && s_active.Exists(t => t.target == target && !t.killed);
        }

        public static void Kill(object target, bool complete = false)
        {
            if (target == null)
                return;
            foreach (GTweener t in s_active.ToArray())
                if (t.target == target)
                    t.Kill(complete);
        }

        private static void Tick()
        {
            foreach (GTweener t in s_active.ToArray())
            {
                if (!t.killed)
                    t.Advance();
            }
            s_active.RemoveAll(t => t.killed);
        }
    }

    public class GTweener
    {
        public readonly TweenValue startValue = new TweenValue();
        public readonly TweenValue endValue = new TweenValue();
        public readonly TweenValue value = new TweenValue();
        public readonly TweenValue deltaValue = new TweenValue();
        public object target { get; private set; }
        public object userData { get; private set; }
        public float delay { get; private set; }
        public float duration { get; private set; }
        public int repeat { get; private set; }
        public float normalizedTime { get; private set; }
        public bool completed { get; private set; }
        internal bool killed;

        private float m_elapsed;
        private bool m_started;
        private bool m_yoyo;
        private System.Action<GTweener> m_apply;
        private GTweenCallback m_onStart, m_onUpdate, m_onComplete;
        private GTweenCallback1 m_onStart1, m_onUpdate1, m_onComplete1;

        internal GTweener(float duration) { this.duration = duration; }

        public GTweener SetDelay(float value) { delay = value; return this; }
        /// <summary>
        /// The ease is ignored here and every tween runs linearly, unlike FairyGUI, where the
        /// chosen EaseType shapes how the value moves between its start and end.
        /// </summary>
        public GTweener SetEase(EaseType value) { return this; }
        public GTweener SetRepeat(int times, bool yoyo = false) { repeat = times; m_yoyo = yoyo; return this; }
        public GTweener SetTarget(object value) { target = value; return this; }
        public GTweener SetUserData(object value) { userData = value; return this; }
        // The unused optional parameters make a parameterless `delegate { }` pick the GTweenCallback1 overloads.
        public GTweener OnStart(GTweenCallback callback, bool _ = false) { m_onStart = callback; return this; }
        public GTweener OnStart(GTweenCallback1 callback) { m_onStart1 = callback; return this; }
        public GTweener OnUpdate(GTweenCallback callback, bool _ = false) { m_onUpdate = callback; return this; }
        public GTweener OnUpdate(GTweenCallback1 callback) { m_onUpdate1 = callback; return this; }
        public GTweener OnComplete(GTweenCallback callback, bool _ = false) { m_onComplete = callback; return this; }
        public GTweener OnComplete(GTweenCallback1 callback) { m_onComplete1 = callback; return this; }

        /// <summary>How the value reaches its target object (GObject.TweenMove and the like).</summary>
        internal GTweener OnApply(System.Action<GTweener> apply) { m_apply = apply; return this; }

        public void Kill(bool complete = false)
        {
            if (killed)
                return;
            killed = true;
            if (complete)
            {
                if (!m_started)
                    CallStart();
                Seek(duration, repeat > 0 && m_yoyo && repeat % 2 == 1);
                Finish();
            }
        }

        internal void Advance()
        {
            float dt = Time.deltaTime;
            m_elapsed += dt;
            if (m_elapsed < delay)
                return;
            if (!m_started)
                CallStart();
            float t = m_elapsed - delay;
            if (repeat >= 0 && t >= duration * (repeat + 1))
            {
                killed = true;
                Seek(duration, m_yoyo && repeat % 2 == 1);
                Finish();
                return;
            }
            int round = duration > 0 ? (int)(t / duration) : 0;
            Seek(duration > 0 ? t - round * duration : 0, m_yoyo && round % 2 == 1);
            CallUpdate();
        }

        private void CallStart()
        {
            m_started = true;
            m_onStart?.Invoke();
            m_onStart1?.Invoke(this);
        }

        private void CallUpdate()
        {
            m_onUpdate?.Invoke();
            m_onUpdate1?.Invoke(this);
        }

        private void Finish()
        {
            completed = true;
            CallUpdate();
            m_onComplete?.Invoke();
            m_onComplete1?.Invoke(this);
        }

        private void Seek(float time, bool reversed)
        {
            float k = duration > 0 ? time / duration : 1f;
            if (reversed)
                k = 1 - k;
            normalizedTime = k;
            float ox = value.x, oy = value.y;
            double od = value.d;
            value.x = startValue.x + (endValue.x - startValue.x) * k;
            value.y = startValue.y + (endValue.y - startValue.y) * k;
            value.d = startValue.d + (endValue.d - startValue.d) * k;
            deltaValue.x = value.x - ox;
            deltaValue.y = value.y - oy;
            deltaValue.d = value.d - od;
            m_apply?.Invoke(this);
        }
    }
}
