/*
 * Routes events by int id to listeners, keeping one multicast delegate per id built with
 * Delegate.Combine. Add refuses a handler whose delegate type differs from the one the id already
 * holds. Remove drops the id once its last handler is gone, and Get casts the stored delegate to
 * the type the trigger asks for. The public overloads only choose that delegate type from their
 * type arguments, so a trigger must use exactly the listeners' type arguments, or it logs an error
 * and calls nothing.
 */
using System;
using System.Collections.Generic;

namespace BrinoVex
{
    /// <summary>
    /// Listeners keyed by an int id; each id holds one combined delegate of a single signature.
    /// </summary>
    public class EventController
    {
        private readonly Dictionary<int, Delegate> m_router = new Dictionary<int, Delegate>();

        public void Clear()
        {
            m_router.Clear();
        }

        private void Add(int eventType, Delegate handler)
        {
            Delegate d;
            m_router.TryGetValue(eventType, out d);
            // Types must match exactly: an Action<int> listener added to an id that holds
            // Action<long> is logged and dropped, never combined.
            if (d != null && d.GetType() != handler.GetType())
            {
                UnityEngine.Debug.LogError(string.Format("Event {0}: listener {1} does not match {2}", eventType, handler.GetType(), d.GetType()));
                return;
            }
            // Combine with a null first argument returns the handler itself, so the first listener
            // needs no special case. Adding the same handler twice stores it twice, and a trigger
            // then calls it twice.
            m_router[eventType] = Delegate.Combine(d, handler);
        }

        private void Remove(int eventType, Delegate handler)
        {
            Delegate d;
            if (!m_router.TryGetValue(eventType, out d)) return;
            // Delegate.Remove takes off only the last matching occurrence, so a handler added
            // twice needs two removals.
            d = Delegate.Remove(d, handler);
            // Deleting the key when nothing is left lets a later Add start fresh with any delegate
            // type.
            if (d == null) m_router.Remove(eventType);
            else m_router[eventType] = d;
        }

        private T Get<T>(int eventType) where T : class
        {
            Delegate d;
            if (!m_router.TryGetValue(eventType, out d)) return null;
            T t = d as T;
            if (t == null)
                UnityEngine.Debug.LogError(string.Format("Event {0}: triggered as {1}, listeners are {2}", eventType, typeof(T), d.GetType()));
            return t;
        }

        public void AddEventListener(int eventType, Action handler) { Add(eventType, handler); }
        public void AddEventListener<T>(int eventType, Action<T> handler) { Add(eventType, handler); }
        public void AddEventListener<T, TU>(int eventType, Action<T, TU> handler) { Add(eventType, handler); }
        public void AddEventListener<T, TU, TV>(int eventType, Action<T, TU, TV> handler) { Add(eventType, handler); }
        public void AddEventListener<T, TU, TV, TW>(int eventType, Action<T, TU, TV, TW> handler) { Add(eventType, handler); }

        /// <summary>
        /// Drops every listener of the id.
        /// </summary>
        public void RemoveEventListener(int eventType)
        {
            m_router.Remove(eventType);
        }

        public void RemoveEventListener(int eventType, Action handler) { Remove(eventType, handler); }
        public void RemoveEventListener<T>(int eventType, Action<T> handler) { Remove(eventType, handler); }
        public void RemoveEventListener<T, TU>(int eventType, Action<T, TU> handler) { Remove(eventType, handler); }
        public void RemoveEventListener<T, TU, TV>(int eventType, Action<T, TU, TV> handler) { Remove(eventType, handler); }
        public void RemoveEventListener<T, TU, TV, TW>(int eventType, Action<T, TU, TV, TW> handler) { Remove(eventType, handler); }

        public void TriggerEvent(int eventType)
        {
            // An id with no listeners gives null and nothing is called. An exception thrown by one
            // listener stops the listeners after it in the chain.
            Get<Action>(eventType)?.Invoke();
        }

        public void TriggerEvent<T>(int eventType, T arg1)
        {
            Get<Action<T>>(eventType)?.Invoke(arg1);
        }

        public void TriggerEvent<T, TU>(int eventType, T arg1, TU arg2)
        {
            Get<Action<T, TU>>(eventType)?.Invoke(arg1, arg2);
        }

        public void TriggerEvent<T, TU, TV>(int eventType, T arg1, TU arg2, TV arg3)
        {
            Get<Action<T, TU, TV>>(eventType)?.Invoke(arg1, arg2, arg3);
        }

        public void TriggerEvent<T, TU, TV, TW>(int eventType, T arg1, TU arg2, TV arg3, TW arg4)
        {
            Get<Action<T, TU, TV, TW>>(eventType)?.Invoke(arg1, arg2, arg3, arg4);
        }
    }
}
