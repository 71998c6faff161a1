/*
 * Keeps every machine it creates in a list, updates them in creation order each tick, and shuts
 * them down newest first.
 */
using System.Collections.Generic;

namespace GameFramework.Fsm
{
    /// <summary>
    /// 有限状态机管理器。
    /// </summary>
    internal sealed class FsmManager : GameFrameworkModule, IFsmManager
    {
        private readonly List<FsmBase> m_Fsms = new List<FsmBase>();

        internal override int Priority
        {
            get
            {
                return 60;
            }
        }

        public IFsm<T> CreateFsm<T>(T owner, params FsmState<T>[] states) where T : class
        {
            Fsm<T> fsm = new Fsm<T>(owner, states);
            m_Fsms.Add(fsm);
            return fsm;
        }

        public bool DestroyFsm<T>(IFsm<T> fsm) where T : class
        {
            // A machine that is not an FsmBase or is not in this list returns false and is not
            // shut down.
            FsmBase fsmBase = fsm as FsmBase;
            if (fsmBase == null || !m_Fsms.Remove(fsmBase))
            {
                return false;
            }

            fsmBase.Shutdown();
            return true;
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            // Iterating a copy lets a state create or destroy machines during its update; a
            // machine destroyed mid-pass is still visited but has no current state, so nothing
            // runs.
            foreach (FsmBase fsm in m_Fsms.ToArray())
            {
                fsm.Update(elapseSeconds, realElapseSeconds);
            }
        }

        internal override void Shutdown()
        {
            // Walking backwards shuts down the newest machines first.
            for (int i = m_Fsms.Count - 1; i >= 0; i--)
            {
                m_Fsms[i].Shutdown();
            }

            m_Fsms.Clear();
        }
    }
}
