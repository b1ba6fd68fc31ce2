// Stands in for FairyGUI's GComponent: children by index and name, controllers and transitions; nothing is drawn.
using System;
using System.Collections.Generic;
using FairyGUI.Utils;

namespace FairyGUI
{
    public class GComponent : GObject
    {
        internal readonly List<GObject> m_children = new List<GObject>();
        internal readonly List<Controller> m_controllers = new List<Controller>();
        internal readonly List<Transition> m_transitions = new List<Transition>();
        private ScrollPane m_scrollPane;
        public bool opaque;
        public bool fairyBatching;

        protected override DisplayObject CreateDisplayObject() { return new Container(this); }

        public int numChildren => m_children.Count;
        public List<Controller> Controllers => m_controllers;
        public List<Transition> Transitions => m_transitions;

        /// <summary>Kept for every component, since the package descriptions do not say which ones scroll.</summary>
        public ScrollPane scrollPane => m_scrollPane ?? (m_scrollPane = new ScrollPane(this));

        public virtual GObject AddChild(GObject child)
        {
            return AddChildAt(child, m_children.Count);
        }

        public virtual GObject AddChildAt(GObject child, int index)
        {
            // Bad indices throw ArgumentOutOfRangeException here and in RemoveChildAt and
            // GetChildAt. FairyGUI throws a plain Exception with the same text, so a catch of the
            // narrower type only works in this stub.
            if (index < 0 || index > m_children.Count)
                throw new ArgumentOutOfRangeException(nameof(index), "Invalid child index: " + index + ">" + m_children.Count);
            if (child.parent == this)
            {
                SetChildIndex(child, index);
                return child;
            }
            child.RemoveFromParent();
            m_children.Insert(index, child);
            child.parent = this;
            return child;
        }

        public GObject RemoveChild(GObject child, bool dispose = false)
        {
            int index = m_children.IndexOf(child);
            if (index != -1)
                RemoveChildAt(index, dispose);
            return child;
        }

        public virtual GObject RemoveChildAt(int index, bool dispose = false)
        {
            if (index < 0 || index >= m_children.Count)
                throw new ArgumentOutOfRangeException(nameof(index), "Invalid child index: " + index + ">" + m_children.Count);
            GObject child = m_children[index];
            bool wasOnStage = child.onStage;
            m_children.RemoveAt(index);
            child.parent = null;
            if (wasOnStage)
                child.onRemovedFromStage.Call();
            if (dispose)
                child.Dispose();
            return child;
        }

        public void RemoveChildren() { RemoveChildren(0, -1, false); }

        public void RemoveChildren(int beginIndex, int endIndex, bool dispose)
        {
            if (endIndex < 0 || endIndex >= m_children.Count)
                endIndex = m_children.Count - 1;
            for (int i = beginIndex; i <= endIndex; ++i)
                RemoveChildAt(beginIndex, dispose);
        }

        public GObject GetChildAt(int index)
        {
            if (index < 0 || index >= m_children.Count)
                throw new ArgumentOutOfRangeException(nameof(index), "Invalid child index: " + index + ">" + m_children.Count);
            return m_children[index];
        }

        public GObject GetChild(string name)
        {
            foreach (GObject child in m_children)
                if (child.name == name)
                    return child;
            return null;
        }

        /// <summary>Names joined by dots, each looked up in the component found before it.</summary>
        public GObject GetChildByPath(string path)
        {
            GComponent gcom = this;
            GObject obj = null;
            foreach (string part in path.Split('.'))
            {
                if (gcom == null)
                    return null;
                obj = gcom.GetChild(part);
                gcom = obj as GComponent;
                if (obj == null)
                    return null;
            }
            return obj;
        }

        public GObject[] GetChildren() { return m_children.ToArray(); }
        public int GetChildIndex(GObject child) { return m_children.IndexOf(child); }

        public void SetChildIndex(GObject child, int index)
        {
            int old = m_children.IndexOf(child);
            if (old == -1)
                throw new ArgumentException("Not a child of this container");
            m_children.RemoveAt(old);
            m_children.Insert(Math.Min(Math.Max(index, 0), m_children.Count), child);
        }

        public void AddController(Controller controller)
        {
            controller.parent = this;
            m_controllers.Add(controller);
        }

        public Controller GetController(string name)
        {
            foreach (Controller c in m_controllers)
                if (c.name == name)
                    return c;
            return null;
        }

        public Controller GetControllerAt(int index) { return m_controllers[index]; }

        public Transition GetTransition(string name)
        {
            foreach (Transition t in m_transitions)
                if (t.name == name)
                    return t;
            return null;
        }

        public Transition GetTransitionAt(int index) { return m_transitions[index]; }

        /// <summary>
        /// Does nothing here; FairyGUI recomputes the component's bounds when its children have
        /// changed.
        /// </summary>
        public void EnsureBoundsCorrect() { }

        /// <summary>The generated bindings override this to pick up their children after the description built them.</summary>
        public virtual void ConstructFromXML(XML xml) { }

        public override void Dispose()
        {
            if (isDisposed)
                return;
            foreach (Transition t in m_transitions)
                t.Stop(false, false);
            foreach (GObject child in m_children.ToArray())
                child.Dispose();
            base.Dispose();
        }
    }
}
