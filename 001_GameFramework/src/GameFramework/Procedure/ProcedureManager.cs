/*
 * Wraps one finite state machine whose owner is this manager and whose states are the given
 * procedures. Initialize creates it through the supplied FSM manager, StartProcedure starts it at
 * a named procedure, and Shutdown destroys it.
 */
using GameFramework.Fsm;

namespace GameFramework.Procedure
{
    /// <summary>
    /// 流程管理器。Its low priority shuts it down first, so procedures leave while the other modules still run.
    /// </summary>
    internal sealed class ProcedureManager : GameFrameworkModule, IProcedureManager
    {
        private IFsmManager m_FsmManager = null;
        private IFsm<IProcedureManager> m_ProcedureFsm = null;

        internal override int Priority
        {
            get
            {
                // This is lower than the object pool manager's 90.
                return -10;
            }
        }

        public void Initialize(IFsmManager fsmManager, params ProcedureBase[] procedures)
        {
            if (fsmManager == null)
            {
                throw new GameFrameworkException("FSM manager is invalid.");
            }

            m_FsmManager = fsmManager;
            m_ProcedureFsm = m_FsmManager.CreateFsm<IProcedureManager>(this, procedures);
        }

        public void StartProcedure(string procedureName)
        {
            // Initialize must run first. Shutdown sets the machine back to null, so starting after
            // it throws as well.
            if (m_ProcedureFsm == null)
            {
                throw new GameFrameworkException("You must initialize procedure first.");
            }

            ((Fsm<IProcedureManager>)m_ProcedureFsm).Start(procedureName);
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        }

        internal override void Shutdown()
        {
            // The machine is destroyed only when both fields exist, so a Shutdown before
            // Initialize just clears the fields.
            if (m_FsmManager != null && m_ProcedureFsm != null)
            {
                m_FsmManager.DestroyFsm(m_ProcedureFsm);
            }

            m_ProcedureFsm = null;
            m_FsmManager = null;
        }
    }
}
