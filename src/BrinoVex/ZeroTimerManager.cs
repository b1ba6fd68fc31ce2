/*
 * Keeps a list of FixedTimer objects, ticked from the ILBridge singleton's update with the frame's
 * delta time, and tracks a server clock. The Start helpers build a timer and call its Start. Add
 * hooks the update event on demand, ignores duplicates and holds the timer until Remove. The
 * server clock stores the last server time with the real time since startup when it arrived, and
 * adds the elapsed time on each read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;

namespace BrinoVex
{
    /// <summary>
    /// Runs the FixedTimers on each frame (hooked on ILBridge's update) and keeps the server clock.
    /// </summary>
    public class ZeroTimerManager : HotSingleton<ZeroTimerManager>
    {
        private readonly List<FixedTimer> m_timers = new List<FixedTimer>();
        private long m_serverMs;
        private float m_serverSetAt;
        private bool m_hasServerTime;
        private ILBridge m_bridge;

        protected override void Init()
        {
            Hook();
        }

        public override void Destroy()
        {
            if (m_bridge != null) m_bridge.onUpdate -= OnUpdate;
            m_bridge = null;
            m_timers.Clear();
        }

        /// <summary>
        /// Runs on ILBridge's update; hooks again when the bridge object was destroyed.
        /// </summary>
        private void Hook()
        {
            if (m_bridge != null) return;
            m_bridge = ASingletonMonoBehaviour<ILBridge>.Ins;
            m_bridge.onUpdate += OnUpdate;
        }

        public FixedTimer StartOnceFixTimer(float delay, Action<FixedTimer> onTriggered)
        {
            var timer = new FixedTimer(delay, 1, onTriggered);
            timer.Start();
            return timer;
        }

        public FixedTimer StartRepeatFixTimer(int repeatCount, float interval, Action<FixedTimer> onTriggered, Action<FixedTimer> onCompleted = null)
        {
            var timer = new FixedTimer(interval, repeatCount, onTriggered, onCompleted);
            timer.Start();
            return timer;
        }

        public void Add(FixedTimer timer)
        {
            Hook();
            if (!m_timers.Contains(timer)) m_timers.Add(timer);
        }

        public void Remove(FixedTimer timer)
        {
            m_timers.Remove(timer);
        }

        private void OnUpdate()
        {
            Update(Time.deltaTime);
        }

        public void Update(float deltaTime)
        {
            // The snapshot lets a timer add or remove timers, itself included, while the loop
            // runs. A timer removed mid-loop still gets this frame's update if it was in the
            // snapshot.
            var list = m_timers.ToArray();
            for (int i = 0; i < list.Length; i++)
            {
                try
                {
                    list[i].Update(deltaTime);
                }
                catch (Exception e)
                {
                    // A timer that throws is logged, and the rest are still updated this frame.
                    Debug.LogException(e);
                }
            }
        }

        /// <summary>
        /// Server clock in seconds; the local clock until the server has sent its time.
        /// </summary>
        public int ServerTime
        {
            // Integer division drops the fraction, so 12345 ms reads as 12 s.
            get { return (int)(ServerTime_Ms / 1000); }
        }

        public long ServerTime_Ms
        {
            get
            {
                if (!m_hasServerTime) return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                // realtimeSinceStartup ignores Time.timeScale, so the clock keeps pace with real
                // time. For example, 5000 ms set when realtime was 10.0 s and read at 12.5 s gives
                // 7500 ms.
                return m_serverMs + (long)((Time.realtimeSinceStartup - m_serverSetAt) * 1000);
            }
        }

        /// <summary>
        /// Server time in seconds.
        /// </summary>
        public void SetServiceTime(long seconds)
        {
            // Seconds become milliseconds, so 12 is stored as 12000.
            SetServiceTimeMs(seconds * 1000);
        }

        public void SetServiceTimeMs(long ms)
        {
            m_serverMs = ms;
            m_serverSetAt = Time.realtimeSinceStartup;
            m_hasServerTime = true;
        }
    }
}
