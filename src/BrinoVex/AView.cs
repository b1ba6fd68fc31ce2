/*
 * Wraps a GameObject in a lifecycle that subclasses fill in through virtual hooks. SetGameObject
 * stores the object and runs OnInit with the caller's data. It then runs OnEnable only if the
 * object is active in the hierarchy. Destroy runs OnDisable and OnDestroy once, then destroys the
 * object. Coroutines run on the ILBridge singleton, which is handed this view with the routine.
 */
using System.Collections;
using UnityEngine;
using Zero;

namespace BrinoVex
{
    /// <summary>
    /// A view over a GameObject made from a prefab (see ViewFactory).
    /// </summary>
    public abstract class AView
    {
        public GameObject gameObject { get; private set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public void SetGameObject(GameObject go, object data)
        {
            gameObject = go;
            OnInit(data);
            if (gameObject != null && gameObject.activeInHierarchy)
                OnEnable();
        }

        protected virtual void OnInit(object data)
        {
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        private bool m_destroyed;

        public void Destroy()
        {
            // The flag makes a second Destroy do nothing, so the hooks never run twice for one
            // view.
            if (m_destroyed) return;
            m_destroyed = true;
            // OnDisable runs here even when OnEnable never ran because the object was inactive, so
            // overrides must cope with that.
            OnDisable();
            OnDestroy();
            if (gameObject != null) Object.Destroy(gameObject);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(this, routine);
        }

        /// <summary>
        /// Component T on the child at path, e.g. "BG/Text".
        /// </summary>
        public T GetChildComponent<T>(string path)
        {
            var child = gameObject.transform.Find(path);
            // When no child matches the path, the result is default(T), which is null for
            // reference types.
            return child == null ? default(T) : child.GetComponent<T>();
        }
    }
}
