/*
 * Exposes the UI manager module to Unity scenes as a component; almost every public member
 * forwards straight to the IUIManager fetched in Awake, casting returned forms to the runtime
 * UIForm type. Awake gets the manager, hands it the object pool manager and subscribes to its
 * close-complete event. Start runs after every component's Awake and supplies the resource
 * manager, the form helper and the inspector's pool settings. AddUIGroup is the one member with
 * its own logic: it builds a group helper object under the instance root before registering the
 * group. Close completions come back from the manager and are re-fired as events through the event
 * component.
 */
using GameFramework;
using GameFramework.ObjectPool;
using GameFramework.Resource;
using GameFramework.UI;
using System;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 界面组件。Each group is a helper object under the instance root; forms are placed under their group.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class UIComponent : GameFrameworkComponent
    {
        /// <summary>
        /// Fetched in Awake; every other member dereferences it without a check, so the component
        /// depends on that lookup succeeding.
        /// </summary>
        private IUIManager m_UIManager = null;
        /// <summary>
        /// Assigned in Start and used only to re-fire close-complete events; it stays null until
        /// Start has run.
        /// </summary>
        private EventComponent m_EventComponent = null;

        /// <summary>
        /// These serialized pool settings are pushed into the manager at the end of Start, and the
        /// matching properties keep field and manager in step afterwards.
        /// </summary>
        [SerializeField]
        private float m_InstanceAutoReleaseInterval = 60f;

        [SerializeField]
        private int m_InstanceCapacity = 16;

        [SerializeField]
        private float m_InstanceExpireTime = 60f;

        [SerializeField]
        private int m_InstancePriority = 0;

        /// <summary>
        /// Parent of every group helper object; when left unassigned in the inspector, Start
        /// creates one under this component's object.
        /// </summary>
        [SerializeField]
        private Transform m_InstanceRoot = null;

        /// <summary>
        /// Helper type used by AddUIGroup whenever the caller gives a null or empty helper name.
        /// </summary>
        [SerializeField]
        private string m_UIGroupHelperTypeName = "UnityGameFramework.Runtime.CanvasUIGroupHelper";

        /// <summary>
        /// 获取界面组数量。
        /// </summary>
        public int UIGroupCount
        {
            get
            {
                return m_UIManager.UIGroupCount;
            }
        }

        /// <summary>
        /// 获取或设置界面实例对象池自动释放可释放对象的间隔秒数。
        /// </summary>
        public float InstanceAutoReleaseInterval
        {
            // Getters read the manager's value rather than the serialized field, so before Start
            // they show the manager's own value, not the inspector one.
            get
            {
                return m_UIManager.InstanceAutoReleaseInterval;
            }
            set
            {
                // The chained assignment stores the value in the serialized field and gives the
                // manager the same value, so the two match after a set; a set made before Start is
                // reapplied unchanged when Start copies the fields.
                m_UIManager.InstanceAutoReleaseInterval = m_InstanceAutoReleaseInterval = value;
            }
        }

        /// <summary>
        /// 获取或设置界面实例对象池的容量。
        /// </summary>
        public int InstanceCapacity
        {
            get
            {
                return m_UIManager.InstanceCapacity;
            }
            set
            {
                m_UIManager.InstanceCapacity = m_InstanceCapacity = value;
            }
        }

        /// <summary>
        /// 获取或设置界面实例对象池对象过期秒数。
        /// </summary>
        public float InstanceExpireTime
        {
            get
            {
                return m_UIManager.InstanceExpireTime;
            }
            set
            {
                m_UIManager.InstanceExpireTime = m_InstanceExpireTime = value;
            }
        }

        /// <summary>
        /// 获取或设置界面实例对象池的优先级。
        /// </summary>
        public int InstancePriority
        {
            get
            {
                return m_UIManager.InstancePriority;
            }
            set
            {
                m_UIManager.InstancePriority = m_InstancePriority = value;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            // Awake runs before any Start, so the manager is already present when Start configures
            // it.
            m_UIManager = GameFrameworkEntry.GetModule<IUIManager>();
            if (m_UIManager == null)
            {
                Log.Fatal("UI manager is invalid.");
                // Returning here leaves the pool manager unset and the close-complete handler
                // unsubscribed; the fatal log is the only signal.
                return;
            }

            m_UIManager.SetObjectPoolManager(GameFrameworkEntry.GetModule<IObjectPoolManager>());
            // Subscribed once here, but the handler uses m_EventComponent, which is only assigned
            // later in Start.
            m_UIManager.CloseUIFormComplete += OnCloseUIFormComplete;
        }

        private void Start()
        {
            // Looked up in Start, after every component's Awake; a missing base or event component
            // ends setup, so no resource manager, form helper or pool settings reach the manager.
            BaseComponent baseComponent = GameEntry.GetComponent<BaseComponent>();
            if (baseComponent == null)
            {
                Log.Fatal("Base component is invalid.");
                return;
            }

            m_EventComponent = GameEntry.GetComponent<EventComponent>();
            if (m_EventComponent == null)
            {
                Log.Fatal("Event component is invalid.");
                return;
            }

            // When the base component is in editor resource mode, its EditorResourceHelper is
            // passed as the resource manager; otherwise the registered IResourceManager module is.
            m_UIManager.SetResourceManager(baseComponent.EditorResourceMode ? baseComponent.EditorResourceHelper : GameFrameworkEntry.GetModule<IResourceManager>());
            m_UIManager.SetUIFormHelper(new DefaultUIFormHelper(GameEntry.GetComponent<ResourceComponent>()));
            if (m_InstanceRoot == null)
            {
                // Created only when nothing was assigned in the inspector; it is parented under
                // this object with its local scale reset to one.
                m_InstanceRoot = new GameObject("UI Form Instances").transform;
                m_InstanceRoot.SetParent(gameObject.transform);
                m_InstanceRoot.localScale = Vector3.one;
            }

            // Copies the serialized settings last, after the resource manager and form helper are
            // set; with the defaults the pool gets a 60 second release interval, capacity 16, 60
            // second expiry and priority 0.
            m_UIManager.InstanceAutoReleaseInterval = m_InstanceAutoReleaseInterval;
            m_UIManager.InstanceCapacity = m_InstanceCapacity;
            m_UIManager.InstanceExpireTime = m_InstanceExpireTime;
            m_UIManager.InstancePriority = m_InstancePriority;
        }

        /// <summary>
        /// 是否存在界面组。
        /// </summary>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <returns>是否存在界面组。</returns>
        public bool HasUIGroup(string uiGroupName)
        {
            return m_UIManager.HasUIGroup(uiGroupName);
        }

        /// <summary>
        /// 获取界面组。
        /// </summary>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <returns>要获取的界面组。</returns>
        public IUIGroup GetUIGroup(string uiGroupName)
        {
            return m_UIManager.GetUIGroup(uiGroupName);
        }

        /// <summary>
        /// 获取所有界面组。
        /// </summary>
        /// <returns>所有界面组。</returns>
        public IUIGroup[] GetAllUIGroups()
        {
            return m_UIManager.GetAllUIGroups();
        }

        /// <summary>
        /// 增加界面组。
        /// </summary>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <returns>是否增加界面组成功。</returns>
        public bool AddUIGroup(string uiGroupName)
        {
            // Depth defaults to 0 and the helper name to null, which falls back to
            // m_UIGroupHelperTypeName.
            return AddUIGroup(uiGroupName, 0, null);
        }

        /// <summary>
        /// 增加界面组。
        /// </summary>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <param name="depth">界面组深度。</param>
        /// <returns>是否增加界面组成功。</returns>
        public bool AddUIGroup(string uiGroupName, int depth)
        {
            return AddUIGroup(uiGroupName, depth, null);
        }

        /// <summary>
        /// 增加界面组。
        /// </summary>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <param name="helperName">界面组辅助器类型名称。</param>
        /// <returns>是否增加界面组成功。</returns>
        public bool AddUIGroup(string uiGroupName, string helperName)
        {
            // Depth defaults to 0 while the given helper name is kept.
            return AddUIGroup(uiGroupName, 0, helperName);
        }

        /// <summary>
        /// 增加界面组。The helper is a new object with the helper type of the given name (the default one when
        /// empty), placed under the instance root.
        /// </summary>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <param name="depth">界面组深度。</param>
        /// <param name="helperName">界面组辅助器类型名称。</param>
        /// <returns>是否增加界面组成功。</returns>
        public bool AddUIGroup(string uiGroupName, int depth, string helperName)
        {
            // Checked before any helper is created, so a duplicate name returns false without
            // adding a helper object to the scene.
            if (m_UIManager.HasUIGroup(uiGroupName))
            {
                return false;
            }

            // A null or empty helperName selects the serialized default type name; a failed
            // creation is logged and reported as false.
            UIGroupHelperBase uiGroupHelper = Helper.CreateHelper<UIGroupHelperBase>(string.IsNullOrEmpty(helperName) ? m_UIGroupHelperTypeName : helperName, null);
            if (uiGroupHelper == null)
            {
                Log.Error("Can not create UI group helper.");
                return false;
            }

            // For example, uiGroupName "Default" yields an object named "UI Group - Default".
            uiGroupHelper.gameObject.name = string.Format("UI Group - {0}", uiGroupName);
            Transform transform = uiGroupHelper.transform;
            // Each group helper becomes a direct child of the instance root with unit local scale.
            transform.SetParent(m_InstanceRoot);
            transform.localScale = Vector3.one;
            // The manager's own result is returned; the helper object has already been created and
            // parented by this point.
            return m_UIManager.AddUIGroup(uiGroupName, depth, uiGroupHelper);
        }

        /// <summary>
        /// 是否存在界面。
        /// </summary>
        /// <param name="serialId">界面序列编号。</param>
        /// <returns>是否存在界面。</returns>
        public bool HasUIForm(int serialId)
        {
            return m_UIManager.HasUIForm(serialId);
        }

        /// <summary>
        /// 是否存在界面。
        /// </summary>
        /// <param name="uiFormAssetName">界面资源名称。</param>
        /// <returns>是否存在界面。</returns>
        public bool HasUIForm(string uiFormAssetName)
        {
            return m_UIManager.HasUIForm(uiFormAssetName);
        }

        /// <summary>
        /// 获取界面。
        /// </summary>
        /// <param name="serialId">界面序列编号。</param>
        /// <returns>要获取的界面。</returns>
        public UIForm GetUIForm(int serialId)
        {
            // The explicit cast passes null through unchanged but throws InvalidCastException if
            // the manager returns a form that is not a runtime UIForm.
            return (UIForm)m_UIManager.GetUIForm(serialId);
        }

        /// <summary>
        /// 获取界面。
        /// </summary>
        /// <param name="uiFormAssetName">界面资源名称。</param>
        /// <returns>要获取的界面。</returns>
        public UIForm GetUIForm(string uiFormAssetName)
        {
            return (UIForm)m_UIManager.GetUIForm(uiFormAssetName);
        }

        /// <summary>
        /// 获取界面。
        /// </summary>
        /// <param name="uiFormAssetName">界面资源名称。</param>
        /// <returns>要获取的界面。</returns>
        public UIForm[] GetUIForms(string uiFormAssetName)
        {
            // Array.ConvertAll builds a new array of the same length, casting each element the
            // same way; an empty result stays empty.
            return Array.ConvertAll(m_UIManager.GetUIForms(uiFormAssetName), uiForm => (UIForm)uiForm);
        }

        /// <summary>
        /// 获取所有已加载的界面。
        /// </summary>
        /// <returns>所有已加载的界面。</returns>
        public UIForm[] GetAllLoadedUIForms()
        {
            // Same per-element cast as GetUIForms, applied to every loaded form.
            return Array.ConvertAll(m_UIManager.GetAllLoadedUIForms(), uiForm => (UIForm)uiForm);
        }

        /// <summary>
        /// 获取所有正在加载界面的序列编号。
        /// </summary>
        /// <returns>所有正在加载界面的序列编号。</returns>
        public int[] GetAllLoadingUIFormSerialIds()
        {
            return m_UIManager.GetAllLoadingUIFormSerialIds();
        }

        /// <summary>
        /// 是否正在加载界面。
        /// </summary>
        /// <param name="serialId">界面序列编号。</param>
        /// <returns>是否正在加载界面。</returns>
        public bool IsLoadingUIForm(int serialId)
        {
            return m_UIManager.IsLoadingUIForm(serialId);
        }

        /// <summary>
        /// 是否正在加载界面。
        /// </summary>
        /// <param name="uiFormAssetName">界面资源名称。</param>
        /// <returns>是否正在加载界面。</returns>
        public bool IsLoadingUIForm(string uiFormAssetName)
        {
            return m_UIManager.IsLoadingUIForm(uiFormAssetName);
        }

        /// <summary>
        /// 是否是合法的界面。
        /// </summary>
        /// <param name="uiForm">界面。</param>
        /// <returns>界面是否合法。</returns>
        public bool IsValidUIForm(UIForm uiForm)
        {
            return m_UIManager.IsValidUIForm(uiForm);
        }

        /// <summary>
        /// 打开界面。
        /// </summary>
        /// <param name="uiFormAssetName">界面资源名称。</param>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <returns>界面的序列编号。</returns>
        public int OpenUIForm(string uiFormAssetName, string uiGroupName)
        {
            return OpenUIForm(uiFormAssetName, uiGroupName, false, null);
        }

        /// <summary>
        /// 打开界面。
        /// </summary>
        /// <param name="uiFormAssetName">界面资源名称。</param>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <param name="pauseCoveredUIForm">是否暂停被覆盖的界面。</param>
        /// <returns>界面的序列编号。</returns>
        public int OpenUIForm(string uiFormAssetName, string uiGroupName, bool pauseCoveredUIForm)
        {
            return OpenUIForm(uiFormAssetName, uiGroupName, pauseCoveredUIForm, null);
        }

        /// <summary>
        /// 打开界面。
        /// </summary>
        /// <param name="uiFormAssetName">界面资源名称。</param>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>界面的序列编号。</returns>
        public int OpenUIForm(string uiFormAssetName, string uiGroupName, object userData)
        {
            return OpenUIForm(uiFormAssetName, uiGroupName, false, userData);
        }

        /// <summary>
        /// 打开界面。
        /// </summary>
        /// <param name="uiFormAssetName">界面资源名称。</param>
        /// <param name="uiGroupName">界面组名称。</param>
        /// <param name="pauseCoveredUIForm">是否暂停被覆盖的界面。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>界面的序列编号。</returns>
        public int OpenUIForm(string uiFormAssetName, string uiGroupName, bool pauseCoveredUIForm, object userData)
        {
            // All open overloads end here, with pauseCoveredUIForm defaulting to false and
            // userData to null; the returned serial id is the key for HasUIForm, IsLoadingUIForm,
            // GetUIForm and CloseUIForm.
            return m_UIManager.OpenUIForm(uiFormAssetName, uiGroupName, pauseCoveredUIForm, userData);
        }

        /// <summary>
        /// 关闭界面。
        /// </summary>
        /// <param name="serialId">要关闭界面的序列编号。</param>
        public void CloseUIForm(int serialId)
        {
            // Overloads without userData pass null.
            m_UIManager.CloseUIForm(serialId, null);
        }

        /// <summary>
        /// 关闭界面。
        /// </summary>
        /// <param name="uiForm">要关闭的界面。</param>
        public void CloseUIForm(UIForm uiForm)
        {
            m_UIManager.CloseUIForm(uiForm, null);
        }

        /// <summary>
        /// 关闭界面。
        /// </summary>
        /// <param name="serialId">要关闭界面的序列编号。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void CloseUIForm(int serialId, object userData)
        {
            m_UIManager.CloseUIForm(serialId, userData);
        }

        /// <summary>
        /// 关闭界面。
        /// </summary>
        /// <param name="uiForm">要关闭的界面。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void CloseUIForm(UIForm uiForm, object userData)
        {
            m_UIManager.CloseUIForm(uiForm, userData);
        }

        /// <summary>
        /// 关闭所有已加载的界面。
        /// </summary>
        public void CloseAllLoadedUIForms()
        {
            m_UIManager.CloseAllLoadedUIForms(null);
        }

        /// <summary>
        /// 关闭所有已加载的界面。
        /// </summary>
        /// <param name="userData">用户自定义数据。</param>
        public void CloseAllLoadedUIForms(object userData)
        {
            m_UIManager.CloseAllLoadedUIForms(userData);
        }

        /// <summary>
        /// 关闭所有正在加载的界面。
        /// </summary>
        public void CloseAllLoadingUIForms()
        {
            // Unlike the loaded-form close, this overload takes no userData.
            m_UIManager.CloseAllLoadingUIForms();
        }

        /// <summary>
        /// 激活界面。
        /// </summary>
        /// <param name="uiForm">要激活的界面。</param>
        public void RefocusUIForm(UIForm uiForm)
        {
            m_UIManager.RefocusUIForm(uiForm, null);
        }

        /// <summary>
        /// 激活界面。
        /// </summary>
        /// <param name="uiForm">要激活的界面。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void RefocusUIForm(UIForm uiForm, object userData)
        {
            m_UIManager.RefocusUIForm(uiForm, userData);
        }

        /// <summary>
        /// 设置界面是否被加锁。
        /// </summary>
        /// <param name="uiForm">要设置是否被加锁的界面。</param>
        /// <param name="locked">界面是否被加锁。</param>
        public void SetUIFormLocked(UIForm uiForm, bool locked)
        {
            // The manager's lock is keyed by the form's game object rather than the UIForm
            // component, so uiForm must be non-null here.
            m_UIManager.SetUIFormInstanceLocked(uiForm.gameObject, locked);
        }

        /// <summary>
        /// 设置界面的优先级。
        /// </summary>
        /// <param name="uiForm">要设置优先级的界面。</param>
        /// <param name="priority">界面优先级。</param>
        public void SetUIFormPriority(UIForm uiForm, int priority)
        {
            // Uses the same instance key as SetUIFormLocked: the form's game object.
            m_UIManager.SetUIFormInstancePriority(uiForm.gameObject, priority);
        }

        /// <summary>
        /// Wraps the framework's event args in the runtime CloseUIFormCompleteEventArgs of the same
        /// name and fires it through the event component with this component as sender; it relies
        /// on Start having assigned m_EventComponent.
        /// </summary>
        private void OnCloseUIFormComplete(object sender, GameFramework.UI.CloseUIFormCompleteEventArgs e)
        {
            m_EventComponent.Fire(this, new CloseUIFormCompleteEventArgs(e));
        }
    }
}
