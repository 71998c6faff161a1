// Stand-in for the Unity engine's UnityEngine.Events: UnityAction delegates and the UnityEvent
// listener lists that UI controls raise.
using System;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
    }

    /// <summary>
    /// Holds only runtime listeners, as one delegate chain; Unity's UnityEvent also keeps
    /// persistent listeners set in the Inspector, which this stub lacks.
    /// </summary>
    public class UnityEvent : UnityEventBase
    {
        private UnityAction m_Calls;

        public void AddListener(UnityAction call)
        {
            m_Calls += call;
        }

        public void RemoveListener(UnityAction call)
        {
            m_Calls -= call;
        }

        public void RemoveAllListeners()
        {
            m_Calls = null;
        }

        public void Invoke()
        {
            m_Calls?.Invoke();
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private UnityAction<T0> m_Calls;

        public void AddListener(UnityAction<T0> call)
        {
            m_Calls += call;
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            m_Calls -= call;
        }

        public void RemoveAllListeners()
        {
            m_Calls = null;
        }

        public void Invoke(T0 arg0)
        {
            m_Calls?.Invoke(arg0);
        }
    }
}
