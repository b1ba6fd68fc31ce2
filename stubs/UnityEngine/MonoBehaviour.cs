// Stand-in for UnityEngine.MonoBehaviour (Unity isn't on this machine): script messages found by reflection, called by EngineLoop.Step; coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal enum Msg { Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy }

        private static readonly Dictionary<Type, MethodInfo[]> s_messages = new Dictionary<Type, MethodInfo[]>();
        private readonly List<Coroutine> m_coroutines = new List<Coroutine>();
        private bool m_awoken;
        private bool m_started;
        private bool m_enableCalled;

        private static MethodInfo[] Messages(Type type)
        {
            if (!s_messages.TryGetValue(type, out var list))
            {
                var names = Enum.GetNames(typeof(Msg));
                list = new MethodInfo[names.Length];
                for (int i = 0; i < names.Length; i++)
                {
                    for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    {
                        var m = t.GetMethod(names[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                        if (m != null) { list[i] = m; break; }
                    }
                }
                s_messages[type] = list;
            }
            return list;
        }

        internal void RunMessage(Msg msg)
        {
            if (msg == Msg.Update || msg == Msg.LateUpdate || msg == Msg.FixedUpdate)
            {
                if (!m_started || !isActiveAndEnabled) return;
            }
            var m = Messages(GetType())[(int)msg];
            if (m == null) return;
            try
            {
                var r = m.Invoke(this, null);
                if (msg == Msg.Start && r is IEnumerator e) StartCoroutine(e);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        // Awake and OnEnable on add, when the object is active.
        internal void OnAdded()
        {
            if (!EngineLoop.Behaviours.Contains(this)) EngineLoop.Behaviours.Add(this);
            if (gameObject.activeInHierarchy) Wake();
        }

        private void Wake()
        {
            if (!m_awoken)
            {
                m_awoken = true;
                RunMessage(Msg.Awake);
            }
            if (enabled && !m_enableCalled && !m_destroyed && gameObject.activeInHierarchy)
            {
                m_enableCalled = true;
                RunMessage(Msg.OnEnable);
            }
        }

        internal void OnHierarchyActive(bool active)
        {
            if (active) Wake();
            else
            {
                StopAllCoroutines();
                if (m_enableCalled) { m_enableCalled = false; RunMessage(Msg.OnDisable); }
            }
        }

        internal override void OnEnabledChanged()
        {
            if (gameObject == null || !gameObject.activeInHierarchy) return;
            if (enabled) Wake();
            else if (m_enableCalled) { m_enableCalled = false; RunMessage(Msg.OnDisable); }
        }

        internal void RunStart()
        {
            if (m_started || !m_awoken || !isActiveAndEnabled) return;
            m_started = true;
            RunMessage(Msg.Start);
        }

        internal void RunCoroutines(bool endOfFrame)
        {
            foreach (var c in m_coroutines.ToArray())
            {
                if (!m_coroutines.Contains(c)) continue;
                c.Tick(endOfFrame);
                if (c.m_done) m_coroutines.Remove(c);
            }
        }

        internal override void DoDestroy()
        {
            if (m_destroyed) return;
            if (m_enableCalled) { m_enableCalled = false; RunMessage(Msg.OnDisable); }
            if (m_awoken) RunMessage(Msg.OnDestroy);
            StopAllCoroutines();
            CancelInvoke();
            EngineLoop.Behaviours.Remove(this);
            base.DoDestroy();
        }

        internal override Component CloneComponent()
        {
            var c = (MonoBehaviour)base.CloneComponent();
            typeof(MonoBehaviour).GetField(nameof(m_coroutines), BindingFlags.Instance | BindingFlags.NonPublic).SetValue(c, new List<Coroutine>());
            c.m_awoken = c.m_started = c.m_enableCalled = false;
            return c;
        }

        internal void CallMethod(string methodName, object value)
        {
            for (var t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != methodName) continue;
                    var ps = m.GetParameters();
                    if (ps.Length == 0) { m.Invoke(this, null); return; }
                    if (ps.Length == 1) { m.Invoke(this, new[] { value }); return; }
                }
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            var c = new Coroutine(this, routine);
            m_coroutines.Add(c);
            c.Tick(false);
            if (c.m_done) m_coroutines.Remove(c);
            return c;
        }

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            // In this stub, a name that matches no method throws a NullReferenceException, while
            // Unity logs an error and returns null.
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine == null) return;
            routine.m_done = true;
            m_coroutines.Remove(routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in m_coroutines.ToArray())
                if (c.m_routine == routine) StopCoroutine(c);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var c in m_coroutines.ToArray())
                if (c.m_routine.GetType().Name.StartsWith("<" + methodName + ">")) StopCoroutine(c);
        }

        public void StopAllCoroutines()
        {
            foreach (var c in m_coroutines) c.m_done = true;
            m_coroutines.Clear();
        }

        public void Invoke(string methodName, float time)
        {
            Timer.After(time, () => { if (this) CallMethod(methodName, null); }, this, methodName);
        }

        public void CancelInvoke() { Timer.Cancel(this, null); }
    }
}
