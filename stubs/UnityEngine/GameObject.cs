// Stand-in for UnityEngine.GameObject (Unity isn't on this machine): a named node holding components, active state and a Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Game objects keep their components in a list with the Transform first, and register in a
    /// static list that Find scans. Activation changes pass down to children that are active
    /// themselves. Destroying and cloning both walk the Transform tree, and a clone wakes its
    /// MonoBehaviours only after the whole copy is built.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_all = new List<GameObject>();
        internal readonly List<Component> m_components = new List<Component>();
        private bool m_activeSelf = true;
        private Transform m_transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = components != null && Array.IndexOf(components, typeof(RectTransform)) >= 0;
            m_transform = rect ? new RectTransform() : new Transform();
            Attach(m_transform);
            s_all.Add(this);
            if (components != null)
                foreach (var t in components)
                    if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public Transform transform => m_transform;
        public GameObject gameObject => this;
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => m_activeSelf;
        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed || !m_activeSelf) return false;
                var p = m_transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            bool was = activeInHierarchy;
            m_activeSelf = value;
            bool now = activeInHierarchy;
            if (was != now) ActiveChanged(now);
        }

        internal void ActiveChanged(bool now)
        {
            foreach (var c in m_components.ToArray())
                if (c is MonoBehaviour mb) mb.OnHierarchyActive(now);
            foreach (var child in m_transform.m_children.ToArray())
                if (child.gameObject.m_activeSelf) child.gameObject.ActiveChanged(now);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (c is MonoBehaviour mb) mb.OnAdded();
            return c;
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
        }

        internal void Detach(Component c) { m_components.Remove(c); }

        public T GetComponent<T>()
        {
            foreach (var c in m_components) if (c is T t) return t;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            foreach (var c in m_components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in m_components) if (c.GetType().Name == type || c.GetType().FullName == type) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in m_components) if (c is T t) list.Add(t);
            return list.ToArray();
        }
        public Component[] GetComponents(Type type)
        {
            var list = new List<Component>();
            foreach (var c in m_components) if (type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public Component GetComponentInChildren(Type type)
        {
            foreach (var c in GetComponentsInChildren<Component>(false)) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            Collect(this, includeInactive, results);
        }
        private static void Collect<T>(GameObject g, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !g.activeInHierarchy) return;
            foreach (var c in g.m_components) if (c is T t) list.Add(t);
            foreach (var child in g.m_transform.m_children) Collect(child.gameObject, includeInactive, list);
        }
        public T GetComponentInParent<T>()
        {
            for (var t = m_transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }
        /// <summary>
        /// includeInactive is ignored in this stub, and GetComponentInParent also searches inactive
        /// parents; in Unity both skip inactive objects unless inactive ones are asked for.
        /// </summary>
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            for (var t = m_transform; t != null; t = t.parent) list.AddRange(t.gameObject.GetComponents<T>());
            return list.ToArray();
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int i = path.IndexOf('/');
                string root = path.Substring(0, i);
                foreach (var g in s_all)
                    if (g.name == root && g.transform.parent == null && g.activeInHierarchy)
                    {
                        var t = g.transform.Find(path.Substring(i + 1));
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            foreach (var g in s_all) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }

        internal override void DoDestroy()
        {
            if (m_destroyed) return;
            foreach (var child in m_transform.m_children.ToArray()) child.gameObject.DoDestroy();
            foreach (var c in m_components.ToArray()) if (!(c is Transform)) c.DoDestroy();
            m_transform.SetParent(null, false);
            s_all.Remove(this);
            m_destroyed = true;
            m_transform.m_destroyed = true;
        }

        // Copies this object and its children: Transforms by value, other components shallowly.
        internal GameObject CloneTree(Transform parent, bool worldPositionStays)
        {
            var copy = CloneNode(this, parent);
            copy.name = name + "(Clone)";
            if (worldPositionStays)
            {
                copy.transform.position = transform.position;
                copy.transform.rotation = transform.rotation;
            }
            copy.AwakeTree();
            return copy;
        }

        private static GameObject CloneNode(GameObject src, Transform parent)
        {
            var g = new GameObject(src.name);
            g.layer = src.layer;
            g.tag = src.tag;
            g.m_activeSelf = src.m_activeSelf;
            if (src.m_transform is RectTransform srt)
            {
                var rt = new RectTransform();
                g.m_components.Remove(g.m_transform);
                g.m_transform = rt;
                g.Attach(rt);
                rt.CopyRect(srt);
            }
            g.m_transform.CopyLocal(src.m_transform);
            g.m_transform.SetParent(parent, false);
            foreach (var c in src.m_components)
            {
                if (c is Transform) continue;
                // The copy is shallow, so any field that pointed into the source tree still points
                // there; Unity's Instantiate remaps such references to the matching objects in the
                // copy.
                var cc = c.CloneComponent();
                g.Attach(cc);
            }
            foreach (var child in src.m_transform.m_children) CloneNode(child.gameObject, g.m_transform);
            return g;
        }

        private void AwakeTree()
        {
            foreach (var c in m_components.ToArray()) if (c is MonoBehaviour mb) mb.OnAdded();
            foreach (var child in m_transform.m_children.ToArray()) child.gameObject.AwakeTree();
        }
    }
}
