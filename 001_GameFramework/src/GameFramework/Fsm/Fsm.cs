/*
 * Holds one owner and a set of states keyed by name, runs at most one current state, and passes
 * each update on to it. Construction calls OnInit on each state in array order. Start enters one
 * named state. Shutdown makes the current state leave with isShutdown true, then calls OnDestroy
 * on every state and empties the table, so a later Start finds no states.
 */
using System.Collections.Generic;

namespace GameFramework.Fsm
{
    /// <summary>
    /// 有限状态机。States are kept by their StateName, so several states may share one class.
    /// </summary>
    /// <typeparam name="T">有限状态机持有者类型。</typeparam>
    internal sealed class Fsm<T> : FsmBase, IFsm<T> where T : class
    {
        private readonly Dictionary<string, FsmState<T>> m_States = new Dictionary<string, FsmState<T>>();

        public Fsm(T owner, FsmState<T>[] states)
        {
            Owner = owner;
            foreach (FsmState<T> state in states)
            {
                // A null state or an already used name throws; a null name is stored under the
                // empty string, so two unnamed states collide. States earlier in the array have
                // already had OnInit called by then.
                if (state == null || m_States.ContainsKey(state.StateName ?? string.Empty))
                {
                    throw new GameFrameworkException("FSM states are invalid.");
                }

                m_States.Add(state.StateName ?? string.Empty, state);
                state.OnInit(this);
            }
        }

        public T Owner
        {
            get;
            private set;
        }

        public FsmState<T> CurrentState
        {
            get;
            private set;
        }

        /// <summary>
        /// 开始有限状态机。
        /// </summary>
        /// <param name="stateName">要开始的有限状态机状态名称。</param>
        public void Start(string stateName)
        {
            // Start works only while no state is current.
            if (CurrentState != null)
            {
                throw new GameFrameworkException("FSM is running, can not start again.");
            }

            // Unnamed states are reached with an empty string; a null stateName makes the
            // dictionary lookup throw.
            if (!m_States.TryGetValue(stateName, out FsmState<T> state))
            {
                throw new GameFrameworkException(string.Format("FSM can not start state '{0}' which is not exist.", stateName));
            }

            // CurrentState is set before OnEnter, so the entering state already sees itself as
            // current.
            CurrentState = state;
            state.OnEnter(this);
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            if (CurrentState != null)
            {
                CurrentState.OnUpdate(this, elapseSeconds, realElapseSeconds);
            }
        }

        internal override void Shutdown()
        {
            if (CurrentState != null)
            {
                // The state leaves and CurrentState is cleared before any state is destroyed.
                CurrentState.OnLeave(this, true);
                CurrentState = null;
            }

            foreach (FsmState<T> state in m_States.Values)
            {
                state.OnDestroy(this);
            }

            m_States.Clear();
        }
    }
}
