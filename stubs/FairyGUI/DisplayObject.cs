// Stands in for FairyGUI's display list (DisplayObject, Container): kept as plain nodes, nothing is drawn.
using UnityEngine;

namespace FairyGUI
{
    public class DisplayObject : EventSender
    {
        public string name;
        public bool perspective;
        public int layer;
        public GObject gOwner;
        private GameObject m_gameObject;
        private EventListener m_onMouseWheel;

        public DisplayObject() { }
        public DisplayObject(GObject owner) { gOwner = owner; }

        /// <summary>Made only when asked for.</summary>
        public GameObject gameObject => m_gameObject ?? (m_gameObject = new GameObject(name ?? GetType().Name));
        /// <summary>
        /// Read through gOwner, so an unowned object gives null; in FairyGUI it is the container
        /// the object was added to.
        /// </summary>
        public Container parent => gOwner?.parent?.displayObject as Container;
        public EventListener onMouseWheel => m_onMouseWheel ?? (m_onMouseWheel = new EventListener(this, "onMouseWheel"));

        public virtual void Dispose()
        {
            if (m_gameObject != null)
                Object.Destroy(m_gameObject);
            m_gameObject = null;
        }
    }

    public class Container : DisplayObject
    {
        public Container() { }
        public Container(GObject owner) : base(owner) { }
        public UnityEngine.RenderMode renderMode;
    }
}
