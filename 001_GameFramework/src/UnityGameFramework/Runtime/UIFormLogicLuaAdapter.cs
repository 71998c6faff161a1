/*
 * Forwards a UI form's lifecycle callbacks to a Lua module table. OnInit adds or reuses a
 * CanvasGroup and replaces each non-empty Text under the form with its localized string. OnOpen
 * takes the Lua table from userData, gives it this form through setUIFormLogic, and caches the
 * table's OnUpdate function. Each later callback looks up the Lua function of the same name on
 * that table and calls it with the table as first argument, so OnOpen must run before any of them.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

namespace UnityGameFramework.Runtime
{

    /// <summary>
    /// ui 生命周期回调函数
    /// </summary>
    public class UIFormLogicLuaAdapter : UIFormLogic
    {
        /// <summary>
        /// 画布组
        /// </summary>
        public CanvasGroup m_CanvasGroup
        {
            get;
            set;
        }

        /// <summary>
        /// 局部刷新函数。可以知道更新时间
        /// </summary>
        private LuaFunction updateLuaFunction;
        /// <summary>
        /// Scratch slot for the most recently looked-up lifecycle function; every callback
        /// overwrites it.
        /// </summary>
        private LuaFunction luaFunction;

        /// <summary>
        /// Set in OnOpen and read by every later callback.
        /// </summary>
        private LuaInterface.LuaTable luaModule;

        /// <summary>
        /// 加载ui的处理
        /// </summary>
        protected internal override void OnInit(object userData)
        {
            base.OnInit(userData);

            m_CanvasGroup = gameObject.GetOrAddComponent<CanvasGroup>();

            #region 本地化文字
            LocalizationComponent localizationComponent = GameEntry.GetComponent<LocalizationComponent>();
            if (localizationComponent != null)
            {
                // Passing true includes inactive children, so hidden texts are localized as well.
                Text[] texts = GetComponentsInChildren<Text>(true);
                for (int i = 0; i < texts.Length; ++i)
                {
                    // Empty texts are skipped; a non-empty text is used as a localization key, so
                    // a Text reading UI.Title gets the string stored under that key.
                    if (string.IsNullOrEmpty(texts[i].text)) continue;

                        // The key is overwritten with its result, so running this again would look
                        // up the translated text as a key.
                        texts[i].text = localizationComponent.GetString(texts[i].text);
                }
            }
            #endregion
        }


        /// <summary>
        /// ui 已打开
        /// </summary>
        protected internal override void OnOpen(object userData)
        {
            //设置参数
            base.OnOpen(userData);

            // userData must be a LuaTable; any other value gives null here, and the next call then
            // throws.
            luaModule = userData as LuaInterface.LuaTable;

            // Calls the Lua method setUIFormLogic with the table as self and this form as
            // argument, so the Lua side can reach the C# form.
            luaModule.Call<LuaInterface.LuaTable, UIFormLogic>("setUIFormLogic", luaModule, this);

            //更新函数
            updateLuaFunction = luaModule.GetLuaFunction("OnUpdate");
            //打开函数
            luaFunction = luaModule.GetLuaFunction("OnOpen");
            //如果打开函数不为空就执行
            if (luaFunction != null) luaFunction.Call(luaModule, userData);
        }

        /// <summary>
        /// ui接口关闭
        /// </summary>
        protected internal override void OnClose(object userData)
        {
            base.OnClose(userData);
            // The function is fetched fresh each time, so a Lua module that replaces OnClose after
            // opening still gets the new one.
            luaFunction = luaModule.GetLuaFunction("OnClose");
            if (luaFunction != null) luaFunction.Call(luaModule, userData);
        }

        /// <summary>
        /// ui暂停
        /// </summary>
        protected internal override void OnPause()
        {
            base.OnPause();
            luaFunction = luaModule.GetLuaFunction("OnPause");
            if (luaFunction != null) luaFunction.Call(luaModule);
        }

        /// <summary>
        /// ui恢复
        /// </summary>
        protected internal override void OnResume()
        {
            base.OnResume();
            luaFunction = luaModule.GetLuaFunction("OnResume");
            if (luaFunction != null) luaFunction.Call(luaModule);
        }

        /// <summary>
        /// ui覆盖覆盖状态
        /// </summary>
        protected internal override void OnCover()
        {
            base.OnCover();
            luaFunction = luaModule.GetLuaFunction("OnCover");
            if (luaFunction != null) luaFunction.Call(luaModule);
        }

        /// <summary>
        /// 揭开ui之后
        /// </summary>
        protected internal override void OnReveal()
        {
            base.OnReveal();
            luaFunction = luaModule.GetLuaFunction("OnReveal");
            if (luaFunction != null) luaFunction.Call(luaModule);
        }

        /// <summary>
        /// ui 重新获取焦点
        /// </summary>
        protected internal override void OnRefocus(object userData)
        {
            base.OnRefocus(userData);
            luaFunction = luaModule.GetLuaFunction("OnRefocus");
            if (luaFunction != null) luaFunction.Call(luaModule, userData);
        }

        /// <summary>
        /// ui 深度变化
        /// </summary>
        protected internal override void OnDepthChanged(int uiGroupDepth, int depthInUIGroup)
        {
            base.OnDepthChanged(uiGroupDepth, depthInUIGroup);
            luaFunction = luaModule.GetLuaFunction("OnDepthChanged");
            // Both depth values are passed after the table, in the order group depth, then depth
            // within the group.
            if (luaFunction != null) luaFunction.Call(luaModule, uiGroupDepth, depthInUIGroup);
        }

        /// <summary>
        /// UI每帧更新时执行的方法
        /// </summary>
        protected internal override void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            base.OnUpdate(elapseSeconds, realElapseSeconds);

            //注意同时方法多参数之间用","隔开
            //参数传入方法是Push(参数）用Call调用会报错
            if (updateLuaFunction != null)
            {
                // The pushes fix Lua's argument order as table, elapseSeconds, realElapseSeconds;
                // BeginPCall and EndPCall must bracket PCall.
                updateLuaFunction.BeginPCall();
                updateLuaFunction.Push(luaModule);
                // The floats are widened to double to become Lua numbers.
                updateLuaFunction.Push((double)elapseSeconds);
                updateLuaFunction.Push((double)realElapseSeconds);
                updateLuaFunction.PCall();
                updateLuaFunction.EndPCall();
            }
        }
    }
}
