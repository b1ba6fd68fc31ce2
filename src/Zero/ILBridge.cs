using System;
using System.Collections;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Gives the hot-update code Unity's frame messages and coroutines.
    /// </summary>
    public class ILBridge : ASingletonMonoBehaviour<ILBridge>
    {
        public event Action onUpdate;
        public event Action onLateUpdate;
        public event Action onFixedUpdate;

        void Update()
        {
            onUpdate?.Invoke();
        }

        void LateUpdate()
        {
            onLateUpdate?.Invoke();
        }

        void FixedUpdate()
        {
            onFixedUpdate?.Invoke();
        }

        /// <summary>
        /// Runs a coroutine on behalf of an object that is not a MonoBehaviour.
        /// </summary>
        public Coroutine StartCoroutine(object owner, IEnumerator routine)
        {
            return StartCoroutine(routine);
        }

        public void StopCoroutine(object owner, Coroutine routine)
        {
            StopCoroutine(routine);
        }
    }
}
