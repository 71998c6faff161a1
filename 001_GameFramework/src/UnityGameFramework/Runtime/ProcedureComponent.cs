/*
 * Sets up the game's procedures. Awake registers the component and fetches the procedure manager.
 * Start wraps each configured name in a ProcedureLuaAdapter, gives the array and the FSM manager
 * to the procedure manager, then starts the entrance procedure.
 */
using GameFramework;
using GameFramework.Fsm;
using GameFramework.Procedure;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 流程组件。Each available procedure is a Lua module run through a ProcedureLuaAdapter; the
    /// procedure manager starts on the entrance one.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class ProcedureComponent : GameFrameworkComponent
    {
        private IProcedureManager m_ProcedureManager = null;

        [SerializeField]
        private string[] m_AvailableProcedureNames = null;

        [SerializeField]
        private string m_EntranceProcedureName = null;

        protected override void Awake()
        {
            base.Awake();
            m_ProcedureManager = GameFrameworkEntry.GetModule<IProcedureManager>();
            if (m_ProcedureManager == null)
            {
                Log.Fatal("Procedure manager is invalid.");
            }
        }

        private void Start()
        {
            // Builds one procedure per configured name, in the same order; the array must be
            // assigned in the inspector, because reading Length on a null array throws here.
            ProcedureBase[] procedures = new ProcedureBase[m_AvailableProcedureNames.Length];
            for (int i = 0; i < m_AvailableProcedureNames.Length; i++)
            {
                procedures[i] = new ProcedureLuaAdapter(m_AvailableProcedureNames[i]);
            }

            m_ProcedureManager.Initialize(GameFrameworkEntry.GetModule<IFsmManager>(), procedures);
            // Must come after Initialize, which gives the manager the procedures it can start.
            m_ProcedureManager.StartProcedure(m_EntranceProcedureName);
        }
    }
}
