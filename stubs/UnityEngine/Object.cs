// Stand-in for UnityEngine.Object (Unity isn't on this machine): names, Unity-style null for destroyed objects, Destroy/Instantiate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private static int s_nextId = 1;
        private static readonly List<Object> s_pendingDestroy = new List<Object>();
        private readonly int m_id = s_nextId++;
        private string m_name = "";
        internal bool m_destroyed;

        public virtual string name { get => m_name; set => m_name = value; }

        public static implicit operator bool(Object exists) => !IsNull(exists);
        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public override bool Equals(object other) => other is Object o ? this == o : (other == null && IsNull(this));
        public override int GetHashCode() => m_id;
        public override string ToString() => name + " (" + GetType().FullName + ")";
        private static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_destroyed;

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (t > 0f) { Timer.After(t, () => Destroy(obj)); return; }
            if (!s_pendingDestroy.Contains(obj)) s_pendingDestroy.Add(obj);
        }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DoDestroy(); }
        /// <summary>
        /// This stub ignores allowDestroyingAssets, while Unity refuses to destroy an asset unless
        /// it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
        /// <summary>
        /// This stub does nothing here, while Unity keeps the target alive when a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        internal static void FlushDestroyed()
        {
            while (s_pendingDestroy.Count > 0)
            {
                var o = s_pendingDestroy[0];
                s_pendingDestroy.RemoveAt(0);
                if (!IsNull(o)) o.DoDestroy();
            }
        }
        internal static void ResetAll() { s_pendingDestroy.Clear(); }

        internal virtual void DoDestroy() { m_destroyed = true; }

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Instantiate((Object)original, parent, worldPositionStays);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);
        public static Object Instantiate(Object original) => Instantiate(original, null, false);
        public static Object Instantiate(Object original, Transform parent) => Instantiate(original, parent, false);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Instantiate(original, position, rotation, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            var o = Instantiate(original, parent, false);
            Transform t = o is GameObject g ? g.transform : (o as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return o;
        }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return go.CloneTree(parent, instantiateInWorldSpace);
            if (original is Component c)
            {
                var src = c.gameObject;
                var copy = src.CloneTree(parent, instantiateInWorldSpace);
                int i = src.m_components.IndexOf(c);
                return copy.m_components[i];
            }
            var clone = (Object)original.MemberwiseClone();
            clone.m_destroyed = false;
            clone.name = original.name + "(Clone)";
            return clone;
        }
    }
}
