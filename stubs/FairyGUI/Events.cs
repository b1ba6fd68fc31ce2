// Stands in for FairyGUI's events (EventContext, EventListener, InputEvent, callbacks): no input device, the host calls the listeners.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public delegate void EventCallback0();
    public delegate void EventCallback1(EventContext context);

    public class InputEvent
    {
        public float x;
        public float y;
        public bool isDoubleClick;
        public float mouseWheelDelta;
        public Vector2 position => new Vector2(x, y);
    }

    /// <summary>What sends events: objects, display objects, controllers and gestures (FairyGUI's
    /// dispatcher base, under another name since the game has its own EventDispatcher). Handlers read
    /// the sender's data.</summary>
    public class EventSender
    {
        public object data;
    }

    public class EventContext
    {
        public EventSender sender;
        public object data;
        public InputEvent inputEvent = new InputEvent();
        internal bool m_stopped;
        internal bool m_defaultPrevented;

        public void PreventDefault() { m_defaultPrevented = true; }
        public void StopPropagation() { m_stopped = true; }
    }

    /// <summary>Listeners of one event type on one owner; Call runs them in the order they were added.</summary>
    public class EventListener
    {
        private readonly EventSender m_owner;
        private readonly string m_type;
        private readonly List<Delegate> m_callbacks = new List<Delegate>();
        // Behaviour of the object itself (a button toggling, ...): runs on a full click, before the listeners, and Clear keeps it.
        internal EventCallback1 builtIn;

        public EventListener(EventSender owner, string type)
        {
            m_owner = owner;
            m_type = type;
        }

        public bool isEmpty => m_callbacks.Count == 0;

        // The unused optional parameter makes a parameterless `delegate { }` pick the EventCallback1 overload instead of being ambiguous.
        public void Add(EventCallback0 callback, bool _ = false) { AddDelegate(callback); }
        public void Add(EventCallback1 callback) { AddDelegate(callback); }
        public void Remove(EventCallback0 callback) { m_callbacks.Remove(callback); }
        public void Remove(EventCallback1 callback) { m_callbacks.Remove(callback); }
        public void Set(EventCallback0 callback, bool _ = false) { m_callbacks.Clear(); AddDelegate(callback); }
        public void Set(EventCallback1 callback) { m_callbacks.Clear(); AddDelegate(callback); }
        public void Clear() { m_callbacks.Clear(); }

        private void AddDelegate(Delegate callback)
        {
            if (callback != null && !m_callbacks.Contains(callback))
                m_callbacks.Add(callback);
        }

        /// <summary>Runs this owner's listeners only (no bubbling), like FairyGUI's Call.</summary>
        public bool Call() { return Call(null); }

        public bool Call(object data)
        {
            var context = new EventContext { sender = m_owner, data = data };
            Invoke(context);
            return context.m_defaultPrevented;
        }

        /// <summary>A full user action (what the host calls for a click): the owner's own behaviour (a check button toggles),
        /// its listeners, then the same event on each parent and, on stage, on Stage.inst.</summary>
        public bool BubbleCall() { return BubbleCall(null); }

        public bool BubbleCall(object data)
        {
            var context = new EventContext { sender = m_owner, data = data };
            if (m_owner is GObject target && GRoot.s_inst != null)
            {
                GRoot.s_inst.touchTarget = target;
                GRoot.s_inst.HidePopupsOutside(target);
            }
            builtIn?.Invoke(context);
            Invoke(context);
            GObject obj = m_owner as GObject, top = obj;
            for (obj = obj?.parent; obj != null && !context.m_stopped; obj = obj.parent)
            {
                top = obj;
                EventListener listener = obj.GetListener(m_type);
                if (listener != null)
                {
                    context.sender = obj;
                    listener.Invoke(context);
                }
            }
            // On stage, the stage hears it last.
            if (top is GRoot && !context.m_stopped)
            {
                EventListener listener = Stage.inst.GetListener(m_type);
                if (listener != null)
                {
                    context.sender = Stage.inst;
                    listener.Invoke(context);
                }
            }
            return context.m_defaultPrevented;
        }

        internal void Invoke(EventContext context)
        {
            if (m_callbacks.Count == 0)
                return;
            foreach (Delegate d in m_callbacks.ToArray())
            {
                if (d is EventCallback1 c1)
                    c1(context);
                else
                    ((EventCallback0)d)();
            }
        }
    }
}
