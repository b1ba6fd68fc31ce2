/*
 * Offers a static event hub whose listener calls and triggers all forward to one shared
 * EventController. Each overload turns the EventID into its EventType key before forwarding, so
 * listeners and triggers meet only through that key. The overloads differ only in how many typed
 * arguments, up to four, the handler takes and the trigger passes. A handler should be removed
 * with the same EventID and the same generic argument types it was added with, since the arity and
 * types pick which controller overload is called.
 */
using System;

namespace BrinoVex
{
    public class EventDispatcher
    {
        /// <summary>
        /// Created once with the type and shared by every caller; Clear empties it rather than
        /// replacing it, so the instance is never swapped.
        /// </summary>
        private static EventController _eventController = new EventController();
        /// <summary>
        /// Drops listeners through the shared controller, so every listener registered through any
        /// overload is affected, not only one event.
        /// </summary>
        public static void Clear()
        {
            _eventController.Clear();
        }

        /// <summary>
        /// The handler delegate is what later removal must match, so keep the same delegate when it
        /// is to be removed.
        /// </summary>
        public static void AddEventListener(EventID eventType, Action handler)
        {
            _eventController.AddEventListener(eventType.EventType, handler);
        }
        public static void AddEventListener<T>(EventID eventType, Action<T> handler)
        {
            _eventController.AddEventListener<T>(eventType.EventType, handler);
        }
        public static void AddEventListener<T, TU>(EventID eventType, Action<T, TU> handler)
        {
            _eventController.AddEventListener<T, TU>(eventType.EventType, handler);
        }
        public static void AddEventListener<T, TU, TV>(EventID eventType, Action<T, TU, TV> handler)
        {
            _eventController.AddEventListener<T, TU, TV>(eventType.EventType, handler);
        }
        public static void AddEventListener<T, TU, TV, TW>(EventID eventType, Action<T, TU, TV, TW> handler)
        {
            _eventController.AddEventListener<T, TU, TV, TW>(eventType.EventType, handler);
        }

        /// <summary>
        /// Delegates compare equal by target and method, so a freshly created delegate over the
        /// same method and instance still names the same handler.
        /// </summary>
        public static void RemoveEventListener(EventID eventType, Action handler)
        {
            _eventController.RemoveEventListener(eventType.EventType, handler);
        }
        public static void RemoveEventListener<T>(EventID eventType, Action<T> handler)
        {
            _eventController.RemoveEventListener<T>(eventType.EventType, handler);
        }
        public static void RemoveEventListener<T, TU>(EventID eventType, Action<T, TU> handler)
        {
            _eventController.RemoveEventListener<T, TU>(eventType.EventType, handler);
        }
        public static void RemoveEventListener<T, TU, TV>(EventID eventType, Action<T, TU, TV> handler)
        {
            _eventController.RemoveEventListener<T, TU, TV>(eventType.EventType, handler);
        }
        public static void RemoveEventListener<T, TU, TV, TW>(EventID eventType, Action<T, TU, TV, TW> handler)
        {
            _eventController.RemoveEventListener<T, TU, TV, TW>(eventType.EventType, handler);
        }

        /// <summary>
        /// Arguments are passed straight through; the order given here is the order the handler
        /// receives them, e.g. TriggerEvent(id, a, b) reaches an Action&lt;T, TU&gt; as (a, b).
        /// </summary>
        public static void TriggerEvent(EventID eventType)
        {
            _eventController.TriggerEvent(eventType.EventType);
        }
        public static void TriggerEvent<T>(EventID eventType, T arg1)
        {
            _eventController.TriggerEvent<T>(eventType.EventType, arg1);
        }
        public static void TriggerEvent<T, TU>(EventID eventType, T arg1, TU arg2)
        {
            _eventController.TriggerEvent<T, TU>(eventType.EventType, arg1, arg2);
        }
        public static void TriggerEvent<T, TU, TV>(EventID eventType, T arg1, TU arg2, TV arg3)
        {
            _eventController.TriggerEvent<T, TU, TV>(eventType.EventType, arg1, arg2, arg3);
        }
        public static void TriggerEvent<T, TU, TV, TW>(EventID eventType, T arg1, TU arg2, TV arg3, TW arg4)
        {
            _eventController.TriggerEvent<T, TU, TV, TW>(eventType.EventType, arg1, arg2, arg3, arg4);
        }
    }
}
