/*
 * Queues fired events and delivers them on the next Update to the handlers subscribed for each
 * event's Id. The handlers for one Id are combined into a single multicast delegate. Fire locks
 * the queue, while subscription changes and dispatch use the dictionary without a lock. Priority
 * 100 makes this module update before default-priority modules and shut down after them.
 */
using System;
using System.Collections.Generic;

namespace GameFramework.Event
{
    /// <summary>
    /// 事件管理器。Fired events wait in a queue and are dispatched by the next Update.
    /// </summary>
    internal sealed class EventManager : GameFrameworkModule, IEventManager
    {
        private readonly Dictionary<int, EventHandler<GameEventArgs>> m_EventHandlers = new Dictionary<int, EventHandler<GameEventArgs>>();
        private readonly Queue<KeyValuePair<object, GameEventArgs>> m_Events = new Queue<KeyValuePair<object, GameEventArgs>>();

        internal override int Priority
        {
            get
            {
                return 100;
            }
        }

        public void Subscribe(int id, EventHandler<GameEventArgs> handler)
        {
            if (handler == null)
            {
                throw new GameFrameworkException("Event handler is invalid.");
            }

            // A missing id yields null, and null plus handler is just the handler, so the first
            // subscription creates the entry. Subscribing the same handler twice makes it run
            // twice.
            m_EventHandlers.TryGetValue(id, out EventHandler<GameEventArgs> handlers);
            m_EventHandlers[id] = handlers + handler;
        }

        public void Unsubscribe(int id, EventHandler<GameEventArgs> handler)
        {
            if (handler == null)
            {
                throw new GameFrameworkException("Event handler is invalid.");
            }

            if (m_EventHandlers.TryGetValue(id, out EventHandler<GameEventArgs> handlers))
            {
                // Removing the last handler leaves a null entry, which Update skips.
                m_EventHandlers[id] = handlers - handler;
            }
        }

        public void Fire(object sender, GameEventArgs e)
        {
            lock (m_Events)
            {
                m_Events.Enqueue(new KeyValuePair<object, GameEventArgs>(sender, e));
            }
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            KeyValuePair<object, GameEventArgs>[] events;
            lock (m_Events)
            {
                // The queue is copied and cleared under the lock, then dispatched outside it.
                // Events fired by handlers during dispatch therefore wait for the next Update.
                events = m_Events.ToArray();
                m_Events.Clear();
            }

            foreach (KeyValuePair<object, GameEventArgs> e in events)
            {
                if (m_EventHandlers.TryGetValue(e.Value.Id, out EventHandler<GameEventArgs> handlers) && handlers != null)
                {
                    handlers(e.Key, e.Value);
                }
            }
        }

        internal override void Shutdown()
        {
            lock (m_Events)
            {
                m_Events.Clear();
            }

            m_EventHandlers.Clear();
        }
    }
}
