/*
 * Keeps subscriptions for one argument type both in add order and keyed by their delegate. Add
 * creates the subscription and returns it so the caller can mark it, and Remove looks it up by the
 * same delegate.
 */
using System;
using System.Collections.Generic;

namespace BrinoVex
{
    public sealed class EventSubscribeCollection<T> where T : class
    {
        public readonly List<EventSubscribe<T>> Subscribes = new List<EventSubscribe<T>>();
        
        /// <summary>
        /// Lets Remove find the subscription by delegate without scanning Subscribes.
        /// </summary>
        public readonly Dictionary<Action<T>, EventSubscribe<T>> Action2Subscribes = new Dictionary<Action<T>, EventSubscribe<T>>();

        public EventSubscribe<T> Add(Action<T> action)
        {
            EventSubscribe<T> subscribe = new EventSubscribe<T>();
            subscribe.EventAction = action;
            this.Subscribes.Add(subscribe);
            // Dictionary.Add throws if this delegate is already subscribed, so each delegate can
            // be added once.
            this.Action2Subscribes.Add(action, subscribe);
            return subscribe;
        }

        public void Remove(Action<T> action)
        {
            // The indexer throws KeyNotFoundException when the delegate was never added.
            this.Subscribes.Remove(this.Action2Subscribes[action]);
            this.Action2Subscribes.Remove(action);
        }
    }

    public sealed class EventSubscribe<T>
    {
        public Action<T> EventAction;
        
        public bool Coroutine;

        /// <summary>
        /// Returns nothing, so call it on the subscription returned by Add.
        /// </summary>
        public void AsCoroutine()
        {
            this.Coroutine = true;
        }
    }
}
