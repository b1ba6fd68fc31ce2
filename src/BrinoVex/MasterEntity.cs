/*
 * Holds one root entity that keeps a flat list of all components and drives their fixed update.
 * Create returns the shared instance, building it on first use, and OnDestroy clears it so the
 * next Create builds a fresh one.
 */
using System;
using System.Collections.Generic;
using ILGame;
using Zero;

namespace BrinoVex
{
    public sealed class MasterEntity : EntityBase
    {
        public static MasterEntity Instance;

        /// <summary>
        /// 所有实体
        /// </summary>
        public Dictionary<Type, List<EntityBase>> Entities { get; private set; } =
            new Dictionary<Type, List<EntityBase>>();

        /// <summary>
        /// 所有组件(扁平，子组件也会添加进来)
        /// </summary>
        public List<ComponentBase> AllComponents { get; private set; } = new List<ComponentBase>();

        private MasterEntity()
        {
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Without this Create would keep returning the destroyed instance.
            Instance = null;
        }

        /// <summary>
        /// 创建主框架
        /// </summary>
        /// <returns></returns>
        public static MasterEntity Create()
        {
            if (Instance == null)
            {
                Instance = new MasterEntity();
            }

            return Instance;
        }

        public void FixedUpdate()
        {
            if (AllComponents.Count == 0) return;
            // Walking backwards lets RemoveAt drop items without skipping the next one; components
            // appended during the loop are not reached until the next call.
            for (int i = AllComponents.Count - 1; i >= 0; i--)
            {
                ComponentBase component = AllComponents[i];
                if (component.IsDisposed)
                {
                    // Disposed components are pruned here rather than when disposed.
                    AllComponents.RemoveAt(i);
                    continue;
                }

                // Disabled components stay in the list and are just skipped this tick.
                if (component.Disable) continue;
                component.FixedUpdate();
            }
        }
    }
}
