/*
 * Drives every added ILogic from the ILBridge singleton's update, late update and fixed update
 * events, passing the frame time in whole milliseconds. Hook subscribes only while no bridge is
 * stored and is called again from AddLogic. As a result, adding a logic after Destroy subscribes
 * afresh. Destroy unsubscribes and empties the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;

namespace BrinoVex
{
    /// <summary>
    /// Runs the added logics on ILBridge's update, late update and fixed update.
    /// </summary>
    public class LogicManager : HotSingleton<LogicManager>
    {
        private readonly List<ILogic> m_logics = new List<ILogic>();
        private ILBridge m_bridge;

        protected override void Init()
        {
            Hook();
        }

        public override void Destroy()
        {
            if (m_bridge != null)
            {
                m_bridge.onUpdate -= OnUpdate;
                m_bridge.onLateUpdate -= OnLateUpdate;
                m_bridge.onFixedUpdate -= OnFixedUpdate;
            }
            m_bridge = null;
            m_logics.Clear();
        }

        /// <summary>
        /// Runs on ILBridge's messages; hooks again when the bridge object was destroyed.
        /// </summary>
        private void Hook()
        {
            if (m_bridge != null) return;
            m_bridge = ASingletonMonoBehaviour<ILBridge>.Ins;
            m_bridge.onUpdate += OnUpdate;
            m_bridge.onLateUpdate += OnLateUpdate;
            m_bridge.onFixedUpdate += OnFixedUpdate;
        }

        public void AddLogic(ILogic logic)
        {
            Hook();
            // Duplicates are ignored, so a logic runs once per event however often it is added.
            if (!m_logics.Contains(logic)) m_logics.Add(logic);
        }

        private void Run(Action<ILogic, int> call, float seconds)
        {
            // The cast truncates: a frame of 0.0167 s passes 16, not 17.
            int ms = (int)(seconds * 1000);
            // Iterating a copy lets a logic call AddLogic during its own update without breaking
            // the loop; a logic added that way first runs on the next event.
            foreach (var logic in m_logics.ToArray())
            {
                try
                {
                    call(logic, ms);
                }
                catch (Exception e)
                {
                    // A logic that throws is logged, and the remaining logics still run in this
                    // pass.
                    Debug.LogException(e);
                }
            }
        }

        private void OnUpdate()
        {
            Run((l, ms) => l.OnUpdate(ms), Time.deltaTime);
        }

        private void OnLateUpdate()
        {
            Run((l, ms) => l.OnLateUpdate(ms), Time.deltaTime);
        }

        private void OnFixedUpdate()
        {
            Run((l, ms) => l.OnFixedUpdate(ms), Time.fixedDeltaTime);
        }
    }
}
