// Stand-in for Unity's player loop (Unity isn't on this machine): the host and tests step frames through it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each step advances time and runs posted actions, then Start, the fixed steps, Update,
    /// coroutines, timers and LateUpdate, then the end-of-frame coroutines and pending destroys.
    /// Reset clears all engine state between runs.
    /// </summary>
    public static class EngineLoop
    {
        public static string AssetsRoot = "assets";
        public static string PersistentRoot;
        public static string StreamingRoot;
        public static string DataRoot;

        public static event Action OnFrame;

        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        private static float s_fixedAcc;
        private static readonly System.Collections.Concurrent.ConcurrentQueue<Action> s_mainThread = new System.Collections.Concurrent.ConcurrentQueue<Action>();

        // Runs an action on the next frame step (for results that arrive on other threads).
        internal static void Post(Action action) { s_mainThread.Enqueue(action); }

        public static void Step(float deltaTime)
        {
            Time.Advance(deltaTime);
            while (s_mainThread.TryDequeue(out var posted))
            {
                try { posted(); } catch (Exception e) { Debug.LogException(e); }
            }
            var list = Behaviours.ToArray();
            foreach (var b in list) b.RunStart();
            s_fixedAcc += deltaTime;
            while (s_fixedAcc >= Time.fixedDeltaTime)
            {
                s_fixedAcc -= Time.fixedDeltaTime;
                foreach (var b in list) b.RunMessage(MonoBehaviour.Msg.FixedUpdate);
            }
            foreach (var b in list) b.RunMessage(MonoBehaviour.Msg.Update);
            foreach (var b in list) b.RunCoroutines(false);
            Timer.Run();
            foreach (var b in list) b.RunMessage(MonoBehaviour.Msg.LateUpdate);
            OnFrame?.Invoke();
            foreach (var b in Behaviours.ToArray()) b.RunCoroutines(true);
            Object.FlushDestroyed();
        }

        public static void Reset()
        {
            Behaviours.Clear();
            foreach (var g in GameObject.s_all)
            {
                g.m_destroyed = true;
                foreach (var c in g.m_components) c.m_destroyed = true;
            }
            GameObject.s_all.Clear();
            Object.ResetAll();
            Timer.Clear();
            OnFrame = null;
            while (s_mainThread.TryDequeue(out _)) { }
            AssetStore.Clear();
            s_fixedAcc = 0f;
            Time.Reset();
        }
    }
}
