using GameFramework.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameFramework.UI
{
    /// <summary>
    /// 界面管理器。A form's asset is loaded through the resource manager and instantiated by the UI form helper
    /// into its group. The instance of a closed form is kept and reused by the next form of the same asset;
    /// unused instances are released when they expire or exceed the capacity, lowest priority and oldest
    /// first, unless locked.
    /// </summary>
    internal sealed partial class UIManager : GameFrameworkModule, IUIManager
    {
        private readonly Dictionary<string, UIGroup> m_UIGroups = new Dictionary<string, UIGroup>();
        private readonly Dictionary<int, string> m_UIFormsBeingLoaded = new Dictionary<int, string>();
        private readonly HashSet<int> m_UIFormsToReleaseOnLoad = new HashSet<int>();
        private readonly List<UIFormInstanceObject> m_InstanceObjects = new List<UIFormInstanceObject>();
        private readonly LoadAssetCallbacks m_LoadAssetCallbacks;
        private IResourceManager m_ResourceManager;
        private IUIFormHelper m_UIFormHelper;
        private int m_Serial;
        private float m_InstanceAutoReleaseInterval = 60f;
        private int m_InstanceCapacity = 16;
        private float m_InstanceExpireTime = 60f;
        private float m_Time;
        private float m_AutoReleaseTime;
        private EventHandler<CloseUIFormCompleteEventArgs> m_CloseUIFormCompleteEventHandler;

        /// <summary>
        /// 初始化界面管理器的新实例。
        /// </summary>
        public UIManager()
        {
            m_LoadAssetCallbacks = new LoadAssetCallbacks(LoadUIFormSuccessCallback, LoadUIFormFailureCallback);
        }

        public int UIGroupCount
        {
            get
            {
                return m_UIGroups.Count;
            }
        }

        public float InstanceAutoReleaseInterval
        {
            get
            {
                return m_InstanceAutoReleaseInterval;
            }
            set
            {
                m_InstanceAutoReleaseInterval = value;
            }
        }

        public int InstanceCapacity
        {
            get
            {
                return m_InstanceCapacity;
            }
            set
            {
                m_InstanceCapacity = value;
                ReleaseInstances();
            }
        }

        public float InstanceExpireTime
        {
            get
            {
                return m_InstanceExpireTime;
            }
            set
            {
                m_InstanceExpireTime = value;
                ReleaseInstances();
            }
        }

        public int InstancePriority
        {
            get;
            set;
        }

        public event EventHandler<CloseUIFormCompleteEventArgs> CloseUIFormComplete
        {
            add
            {
                m_CloseUIFormCompleteEventHandler += value;
            }
            remove
            {
                m_CloseUIFormCompleteEventHandler -= value;
            }
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            m_Time += realElapseSeconds;
            m_AutoReleaseTime += realElapseSeconds;
            if (m_AutoReleaseTime >= m_InstanceAutoReleaseInterval)
            {
                m_AutoReleaseTime = 0f;
                ReleaseInstances();
            }

            foreach (UIGroup uiGroup in new List<UIGroup>(m_UIGroups.Values))
            {
                uiGroup.Update(elapseSeconds, realElapseSeconds);
            }
        }

        internal override void Shutdown()
        {
            CloseAllLoadedUIForms(null);
            m_UIGroups.Clear();
            m_UIFormsBeingLoaded.Clear();
            m_UIFormsToReleaseOnLoad.Clear();
            m_InstanceObjects.Clear();
        }

        public void SetResourceManager(IResourceManager resourceManager)
        {
            if (resourceManager == null)
            {
                throw new GameFrameworkException("Resource manager is invalid.");
            }

            m_ResourceManager = resourceManager;
        }

        public void SetUIFormHelper(IUIFormHelper uiFormHelper)
        {
            if (uiFormHelper == null)
            {
                throw new GameFrameworkException("UI form helper is invalid.");
            }

            m_UIFormHelper = uiFormHelper;
        }

        public bool HasUIGroup(string uiGroupName)
        {
            return GetUIGroup(uiGroupName) != null;
        }

        public IUIGroup GetUIGroup(string uiGroupName)
        {
            if (string.IsNullOrEmpty(uiGroupName))
            {
                throw new GameFrameworkException("UI group name is invalid.");
            }

            return m_UIGroups.TryGetValue(uiGroupName, out UIGroup uiGroup) ? uiGroup : null;
        }

        public IUIGroup[] GetAllUIGroups()
        {
            return new List<IUIGroup>(m_UIGroups.Values).ToArray();
        }

        public bool AddUIGroup(string uiGroupName, int uiGroupDepth, IUIGroupHelper uiGroupHelper)
        {
            if (HasUIGroup(uiGroupName))
            {
                return false;
            }

            if (uiGroupHelper == null)
            {
                throw new GameFrameworkException("UI group helper is invalid.");
            }

            m_UIGroups.Add(uiGroupName, new UIGroup(uiGroupName, uiGroupDepth, uiGroupHelper));
            return true;
        }

        public bool HasUIForm(int serialId)
        {
            return GetUIForm(serialId) != null;
        }

        public bool HasUIForm(string uiFormAssetName)
        {
            return GetUIForm(uiFormAssetName) != null;
        }

        public IUIForm GetUIForm(int serialId)
        {
            return FindUIForms(uiForm => uiForm.SerialId == serialId).FirstOrDefault();
        }

        public IUIForm GetUIForm(string uiFormAssetName)
        {
            return FindUIForms(uiForm => uiForm.UIFormAssetName == uiFormAssetName).FirstOrDefault();
        }

        public IUIForm[] GetUIForms(string uiFormAssetName)
        {
            return FindUIForms(uiForm => uiForm.UIFormAssetName == uiFormAssetName).ToArray();
        }

        public IUIForm[] GetAllLoadedUIForms()
        {
            return FindUIForms(uiForm => true).ToArray();
        }

        public int[] GetAllLoadingUIFormSerialIds()
        {
            return new List<int>(m_UIFormsBeingLoaded.Keys).ToArray();
        }

        public bool IsLoadingUIForm(int serialId)
        {
            return m_UIFormsBeingLoaded.ContainsKey(serialId);
        }

        public bool IsLoadingUIForm(string uiFormAssetName)
        {
            return m_UIFormsBeingLoaded.ContainsValue(uiFormAssetName);
        }

        public bool IsValidUIForm(IUIForm uiForm)
        {
            return uiForm != null && HasUIForm(uiForm.SerialId);
        }

        public int OpenUIForm(string uiFormAssetName, string uiGroupName, bool pauseCoveredUIForm, object userData)
        {
            if (m_ResourceManager == null)
            {
                throw new GameFrameworkException("You must set resource manager first.");
            }

            if (m_UIFormHelper == null)
            {
                throw new GameFrameworkException("You must set UI form helper first.");
            }

            if (string.IsNullOrEmpty(uiFormAssetName))
            {
                throw new GameFrameworkException("UI form asset name is invalid.");
            }

            UIGroup uiGroup = (UIGroup)GetUIGroup(uiGroupName);
            if (uiGroup == null)
            {
                throw new GameFrameworkException(string.Format("UI group '{0}' is not exist.", uiGroupName));
            }

            int serialId = ++m_Serial;
            UIFormInstanceObject uiFormInstanceObject = m_InstanceObjects.Find(instanceObject => !instanceObject.InUse && instanceObject.Name == uiFormAssetName);
            if (uiFormInstanceObject == null)
            {
                m_UIFormsBeingLoaded.Add(serialId, uiFormAssetName);
                m_ResourceManager.LoadAsset(uiFormAssetName, m_LoadAssetCallbacks, new OpenUIFormInfo(serialId, uiGroup, pauseCoveredUIForm, userData));
            }
            else
            {
                uiFormInstanceObject.InUse = true;
                InternalOpenUIForm(serialId, uiFormAssetName, uiGroup, uiFormInstanceObject.Target, pauseCoveredUIForm, false, userData);
            }

            return serialId;
        }

        public void CloseUIForm(int serialId, object userData)
        {
            if (IsLoadingUIForm(serialId))
            {
                m_UIFormsToReleaseOnLoad.Add(serialId);
                m_UIFormsBeingLoaded.Remove(serialId);
                return;
            }

            IUIForm uiForm = GetUIForm(serialId);
            if (uiForm == null)
            {
                throw new GameFrameworkException(string.Format("Can not find UI form '{0}'.", serialId));
            }

            CloseUIForm(uiForm, userData);
        }

        /// <summary>
        /// 关闭界面。The form is removed from its group (covered and paused first), closed, the group refreshed,
        /// and its instance goes back to the pool.
        /// </summary>
        public void CloseUIForm(IUIForm uiForm, object userData)
        {
            if (uiForm == null)
            {
                throw new GameFrameworkException("UI form is invalid.");
            }

            UIGroup uiGroup = (UIGroup)uiForm.UIGroup;
            if (uiGroup == null)
            {
                throw new GameFrameworkException("UI group is invalid.");
            }

            uiGroup.RemoveUIForm(uiForm);
            uiForm.OnClose(userData);
            uiGroup.Refresh();
            m_CloseUIFormCompleteEventHandler?.Invoke(this, new CloseUIFormCompleteEventArgs(uiForm.SerialId, uiForm.UIFormAssetName, uiGroup, userData));
            UIFormInstanceObject uiFormInstanceObject = m_InstanceObjects.Find(instanceObject => instanceObject.Target == uiForm.Handle);
            if (uiFormInstanceObject != null)
            {
                uiFormInstanceObject.InUse = false;
                uiFormInstanceObject.LastUseTime = m_Time;
            }
        }

        public void CloseAllLoadedUIForms(object userData)
        {
            foreach (IUIForm uiForm in GetAllLoadedUIForms())
            {
                if (HasUIForm(uiForm.SerialId))
                {
                    CloseUIForm(uiForm, userData);
                }
            }
        }

        public void CloseAllLoadingUIForms()
        {
            m_UIFormsToReleaseOnLoad.UnionWith(m_UIFormsBeingLoaded.Keys);
            m_UIFormsBeingLoaded.Clear();
        }

        public void RefocusUIForm(IUIForm uiForm, object userData)
        {
            if (uiForm == null)
            {
                throw new GameFrameworkException("UI form is invalid.");
            }

            UIGroup uiGroup = (UIGroup)uiForm.UIGroup;
            uiGroup.RefocusUIForm(uiForm);
            uiGroup.Refresh();
            uiForm.OnRefocus(userData);
        }

        public void SetUIFormInstanceLocked(object uiFormInstance, bool locked)
        {
            GetInstanceObject(uiFormInstance).Locked = locked;
        }

        public void SetUIFormInstancePriority(object uiFormInstance, int priority)
        {
            GetInstanceObject(uiFormInstance).Priority = priority;
        }

        private List<IUIForm> FindUIForms(Predicate<IUIForm> match)
        {
            List<IUIForm> results = new List<IUIForm>();
            foreach (UIGroup uiGroup in m_UIGroups.Values)
            {
                results.AddRange(Array.FindAll(uiGroup.GetAllUIForms(), match));
            }

            return results;
        }

        private UIFormInstanceObject GetInstanceObject(object uiFormInstance)
        {
            UIFormInstanceObject uiFormInstanceObject = uiFormInstance == null ? null : m_InstanceObjects.Find(instanceObject => instanceObject.Target == uiFormInstance);
            if (uiFormInstanceObject == null)
            {
                throw new GameFrameworkException("UI form instance is invalid.");
            }

            return uiFormInstanceObject;
        }

        private void InternalOpenUIForm(int serialId, string uiFormAssetName, UIGroup uiGroup, object uiFormInstance, bool pauseCoveredUIForm, bool isNewInstance, object userData)
        {
            IUIForm uiForm = m_UIFormHelper.CreateUIForm(uiFormInstance, uiGroup, userData);
            if (uiForm == null)
            {
                throw new GameFrameworkException("Can not create UI form in helper.");
            }

            uiForm.OnInit(serialId, uiFormAssetName, uiGroup, pauseCoveredUIForm, isNewInstance, userData);
            uiGroup.AddUIForm(uiForm);
            uiForm.OnOpen(userData);
            uiGroup.Refresh();
        }

        /// <summary>
        /// Releases the unused, unlocked instances that have expired or exceed the capacity.
        /// </summary>
        private void ReleaseInstances()
        {
            List<UIFormInstanceObject> candidates = m_InstanceObjects.FindAll(instanceObject => !instanceObject.InUse && !instanceObject.Locked);
            candidates.Sort((a, b) => a.Priority != b.Priority ? a.Priority.CompareTo(b.Priority) : a.LastUseTime.CompareTo(b.LastUseTime));
            foreach (UIFormInstanceObject instanceObject in candidates)
            {
                if (m_InstanceObjects.Count > m_InstanceCapacity || m_Time - instanceObject.LastUseTime >= m_InstanceExpireTime)
                {
                    m_InstanceObjects.Remove(instanceObject);
                    m_UIFormHelper.ReleaseUIForm(instanceObject.Asset, instanceObject.Target);
                }
            }
        }

        private void LoadUIFormSuccessCallback(string uiFormAssetName, object uiFormAsset, float duration, object userData)
        {
            OpenUIFormInfo openUIFormInfo = (OpenUIFormInfo)userData;
            if (m_UIFormsToReleaseOnLoad.Remove(openUIFormInfo.SerialId))
            {
                m_UIFormHelper.ReleaseUIForm(uiFormAsset, null);
                return;
            }

            m_UIFormsBeingLoaded.Remove(openUIFormInfo.SerialId);
            UIFormInstanceObject uiFormInstanceObject = new UIFormInstanceObject(uiFormAssetName, uiFormAsset, m_UIFormHelper.InstantiateUIForm(uiFormAsset));
            m_InstanceObjects.Add(uiFormInstanceObject);
            InternalOpenUIForm(openUIFormInfo.SerialId, uiFormAssetName, openUIFormInfo.UIGroup, uiFormInstanceObject.Target, openUIFormInfo.PauseCoveredUIForm, true, openUIFormInfo.UserData);
        }

        private void LoadUIFormFailureCallback(string uiFormAssetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            OpenUIFormInfo openUIFormInfo = (OpenUIFormInfo)userData;
            if (m_UIFormsToReleaseOnLoad.Remove(openUIFormInfo.SerialId))
            {
                return;
            }

            m_UIFormsBeingLoaded.Remove(openUIFormInfo.SerialId);
            Log.Error(string.Format("Load UI form failure, asset name '{0}', status '{1}', error message '{2}'.", uiFormAssetName, status, errorMessage));
        }

        /// <summary>
        /// 界面实例对象。
        /// </summary>
        private sealed class UIFormInstanceObject
        {
            public UIFormInstanceObject(string name, object asset, object target)
            {
                Name = name;
                Asset = asset;
                Target = target;
                InUse = true;
            }

            public string Name { get; private set; }

            public object Asset { get; private set; }

            public object Target { get; private set; }

            public bool InUse { get; set; }

            public bool Locked { get; set; }

            public int Priority { get; set; }

            public float LastUseTime { get; set; }
        }

        /// <summary>
        /// 打开界面的信息。
        /// </summary>
        private sealed class OpenUIFormInfo
        {
            public OpenUIFormInfo(int serialId, UIGroup uiGroup, bool pauseCoveredUIForm, object userData)
            {
                SerialId = serialId;
                UIGroup = uiGroup;
                PauseCoveredUIForm = pauseCoveredUIForm;
                UserData = userData;
            }

            public int SerialId { get; private set; }

            public UIGroup UIGroup { get; private set; }

            public bool PauseCoveredUIForm { get; private set; }

            public object UserData { get; private set; }
        }
    }
}
