// Stand-in for UnityEngine.Transform (Unity isn't on this machine): the parent/child tree with local and world placement.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> m_children = new List<Transform>();
        private Transform m_parent;
        private Vector3 m_localPosition = Vector3.zero;
        private Quaternion m_localRotation = Quaternion.identity;
        private Vector3 m_localScale = Vector3.one;

        internal Transform() { }

        public Transform parent
        {
            get => m_parent;
            set => SetParent(value, true);
        }
        public int childCount => m_children.Count;

        public Vector3 localPosition { get => m_localPosition; set => m_localPosition = value; }
        public Quaternion localRotation { get => m_localRotation; set => m_localRotation = value; }
        public Vector3 localScale { get => m_localScale; set => m_localScale = value; }

        public Vector3 position
        {
            get => m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition);
            set => localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation;
            set => localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value;
        }
        public Vector3 lossyScale => m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale);

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var s = lossyScale;
            var v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x != 0f ? v.x / s.x : 0f, s.y != 0f ? v.y / s.y : 0f, s.z != 0f ? v.z / s.z : 0f);
        }

        public void SetParent(Transform parent) { SetParent(parent, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_parent) return;
            Vector3 wp = position;
            Quaternion wr = rotation;
            bool wasActive = gameObject != null && gameObject.activeInHierarchy;
            m_parent?.m_children.Remove(this);
            m_parent = p;
            p?.m_children.Add(this);
            // Only world position and rotation are restored, and localScale is left as it was,
            // unlike Unity, which also adjusts localScale to keep the world scale.
            if (worldPositionStays) { position = wp; rotation = wr; }
            bool nowActive = gameObject != null && gameObject.activeInHierarchy;
            if (wasActive != nowActive) gameObject.ActiveChanged(nowActive);
        }

        public Transform GetChild(int index) => m_children[index];
        public Transform Find(string n)
        {
            Transform cur = this;
            foreach (var part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform found = null;
                foreach (var c in cur.m_children) if (c.name == part) { found = c; break; }
                if (found == null) return null;
                cur = found;
            }
            return cur;
        }
        public IEnumerator GetEnumerator() => m_children.ToArray().GetEnumerator();

        internal void CopyLocal(Transform src)
        {
            m_localPosition = src.m_localPosition;
            m_localRotation = src.m_localRotation;
            m_localScale = src.m_localScale;
        }

        internal override void DoDestroy()
        {
            // A Transform goes only with its GameObject (which marks it destroyed itself).
            Debug.LogError("Destroying the transform component is not allowed.");
        }
    }
}
