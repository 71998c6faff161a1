/*
 * Adapts a GameObject to the framework's IUIForm so that the UI manager can drive it. OnInit
 * stores the serial id, asset name, group and pause flag on every call. On a new instance it also
 * finds the UIFormLogic component and caches it in m_UIFormLogic. Each later lifecycle call
 * forwards to that cached logic through Call, which catches any exception so that it never reaches
 * the caller. OnInit must therefore run on a new instance before any other event.
 */
using GameFramework;
using GameFramework.UI;
using System;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 界面。It hands each event to the form logic on the same object; an exception there is logged.
    /// </summary>
    public sealed class UIForm : MonoBehaviour, IUIForm
    {
        /// <summary>
        /// Set only by an OnInit call with isNewInstance true; later OnInit calls with
        /// isNewInstance false keep the component found then.
        /// </summary>
        private UIFormLogic m_UIFormLogic = null;

        /// <summary>
        /// 获取界面序列编号。
        /// </summary>
        public int SerialId
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取界面资源名称。
        /// </summary>
        public string UIFormAssetName
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取界面实例。
        /// </summary>
        public object Handle
        {
            get
            {
                // The GameObject itself is the handle, so every read returns the same object.
                return gameObject;
            }
        }

        /// <summary>
        /// 获取界面所属的界面组。
        /// </summary>
        public IUIGroup UIGroup
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取是否暂停被覆盖的界面。
        /// </summary>
        public bool PauseCoveredUIForm
        {
            get;
            private set;
        }

        /// <summary>
        /// 初始化界面。The form logic is initialized only for a new instance.
        /// </summary>
        public void OnInit(int serialId, string uiFormAssetName, IUIGroup uiGroup, bool pauseCoveredUIForm, bool isNewInstance, object userData)
        {
            SerialId = serialId;
            UIFormAssetName = uiFormAssetName;
            UIGroup = uiGroup;
            PauseCoveredUIForm = pauseCoveredUIForm;
            // The fields above are refreshed even for a reused instance, so a reused form reports
            // its new serial id and group.
            if (!isNewInstance)
            {
                return;
            }

            // Matches any UIFormLogic subclass on this GameObject, since UIFormLogic is abstract.
            m_UIFormLogic = GetComponent<UIFormLogic>();
            if (m_UIFormLogic == null)
            {
                Log.Error(string.Format("UI form '{0}' can not get UI form logic.", uiFormAssetName));
                // m_UIFormLogic stays null here, so each later event throws inside Call and is
                // logged rather than forwarded.
                return;
            }

            // Initialization also goes through Call, so an exception thrown by the logic is logged
            // and OnInit still returns normally.
            Call("OnInit", () => m_UIFormLogic.OnInit(userData));
        }

        public void OnOpen(object userData)
        {
            Call("OnOpen", () => m_UIFormLogic.OnOpen(userData));
        }

        public void OnClose(object userData)
        {
            Call("OnClose", () => m_UIFormLogic.OnClose(userData));
        }

        public void OnPause()
        {
            Call("OnPause", () => m_UIFormLogic.OnPause());
        }

        public void OnResume()
        {
            Call("OnResume", () => m_UIFormLogic.OnResume());
        }

        public void OnCover()
        {
            Call("OnCover", () => m_UIFormLogic.OnCover());
        }

        public void OnReveal()
        {
            Call("OnReveal", () => m_UIFormLogic.OnReveal());
        }

        public void OnRefocus(object userData)
        {
            Call("OnRefocus", () => m_UIFormLogic.OnRefocus(userData));
        }

        public void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
            Call("OnUpdate", () => m_UIFormLogic.OnUpdate(elapseSeconds, realElapseSeconds));
        }

        public void OnDepthChanged(int uiGroupDepth, int depthInUIGroup)
        {
            Call("OnDepthChanged", () => m_UIFormLogic.OnDepthChanged(uiGroupDepth, depthInUIGroup));
        }

        /// <summary>
        /// eventName only labels the log line. For example, a throw in OnUpdate of form 7 from
        /// asset 'Menu' logs "UI form '[7]Menu' OnUpdate with exception '...'".
        /// </summary>
        private void Call(string eventName, Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                // The exception goes through string.Format, which uses its ToString, so the log
                // carries its type, message and stack trace.
                Log.Error(string.Format("UI form '[{0}]{1}' {2} with exception '{3}'.", SerialId, UIFormAssetName, eventName, exception));
            }
        }
    }
}
