/*
 * Lets a procedure's logic live in a Lua module. The constructor loads the module through the
 * LuaComponent, builds a Lua instance by calling its New with this adapter, and names the state
 * after the module. Each lifecycle override looks up the Lua function with the same name and calls
 * it with that instance and the state machine owner. A missing Lua function is skipped.
 */
using LuaInterface;
using UnityGameFramework.Runtime;

namespace GameFramework.Procedure
{
    public class ProcedureLuaAdapter : ProcedureBase
    {

        private LuaComponent luaComponent;
        private LuaFunction updateLuaFunction;
        private LuaFunction luaFunction;
        private LuaTable luaModule;

        public ProcedureLuaAdapter(string luaModuleName)
        {

            luaComponent = GameEntry.GetComponent<LuaComponent>();
            if (luaComponent == null)
            {
                throw new GameFrameworkException("not load lua componment");
            }

            LuaTable module = luaComponent.Require<LuaTable>(luaModuleName);
            // The module table serves only as a factory. The table returned by New is the one
            // kept, and it is passed first to every Lua hook.
            luaModule = module.Invoke<ProcedureBase, LuaTable>("New", this);
            StateName = luaModuleName;
            // OnUpdate is fetched once here and reused every frame, while the other hooks are
            // looked up on each call. If the instance has no OnUpdate, this stays null and updates
            // never reach Lua.
            updateLuaFunction = luaModule.GetLuaFunction("OnUpdate");

        }


        protected internal override void OnInit(GameFramework.Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnInit(procedureOwner);

            luaFunction = luaModule.GetLuaFunction("OnInit");

            if (luaFunction != null)
            {
                luaFunction.Call<LuaTable, GameFramework.Fsm.IFsm<IProcedureManager>>(luaModule, procedureOwner);
            }

        }

        protected internal override void OnDestroy(GameFramework.Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnDestroy(procedureOwner);

            luaFunction = luaModule.GetLuaFunction("OnDestroy");

            if (luaFunction != null)
            {
                luaFunction.Call<LuaTable, GameFramework.Fsm.IFsm<IProcedureManager>>(luaModule, procedureOwner);
            }
        }

        protected internal override void OnEnter(GameFramework.Fsm.IFsm<IProcedureManager> procedureOwner)
        {
            base.OnEnter(procedureOwner);

            luaFunction = luaModule.GetLuaFunction("OnEnter");

            if (luaFunction != null)
            {
                luaFunction.Call<LuaTable, GameFramework.Fsm.IFsm<IProcedureManager>>(luaModule, procedureOwner);
            }
        }

        protected internal override void OnLeave(GameFramework.Fsm.IFsm<IProcedureManager> procedureOwner, bool isShutdown)
        {

            // Lua OnLeave runs before the base OnLeave, the reverse of the other hooks. isShutdown
            // is not passed to Lua.
            luaFunction = luaModule.GetLuaFunction("OnLeave");

            if (luaFunction != null)
            {
                luaFunction.Call<LuaTable, GameFramework.Fsm.IFsm<IProcedureManager>>(luaModule, procedureOwner);
            }

            base.OnLeave(procedureOwner, isShutdown);
        }

        protected internal override void OnUpdate(GameFramework.Fsm.IFsm<IProcedureManager> procedureOwner, float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(procedureOwner, elapseSeconds, realElapseSeconds);

            if (updateLuaFunction != null)
            {
                // Pushes the instance, the owner and both elapsed times, then runs a protected
                // call instead of the generic Call the other hooks use.
                updateLuaFunction.BeginPCall();
                updateLuaFunction.Push(luaModule);
                updateLuaFunction.Push(procedureOwner);
                updateLuaFunction.Push(elapseSeconds);
                updateLuaFunction.Push(realElapseSeconds);
                updateLuaFunction.PCall();
                updateLuaFunction.EndPCall();
            }

        }
    }
}
