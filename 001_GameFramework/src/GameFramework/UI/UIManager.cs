/*
 * Opens and closes UI forms inside named groups, and identifies each form by the serial id that
 * OpenUIForm hands out. An open either reuses an idle instance spawned from the object pool or
 * starts an asynchronous asset load. A loading form's id stays in m_UIFormsBeingLoaded until
 * LoadUIFormSuccessCallback or LoadUIFormFailureCallback settles it. Closing a form that is still
 * loading moves its id into m_UIFormsToReleaseOnLoad, and the callback then drops the result
 * instead of opening it. SetResourceManager, SetObjectPoolManager and SetUIFormHelper must run
 * before the first open, and the Instance properties also need the pool.
 */
using GameFramework.ObjectPool;
using GameFramework.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameFramework.UI
{
    /// <summary>
    /// 界面管理器。A form's asset is loaded through the resource manager and instantiated by the UI form helper
    /// into its group. The instance of a closed form stays in the manager's object pool and is reused by the
    /// next form of the same asset until the pool releases it.
    /// </summary>
    internal sealed partial class UIManager : GameFrameworkModule, IUIManager
    {
        /// <summary>
        /// Maps group name to group, using the default ordinal string comparer. Open forms live
        /// only inside their groups, so every form lookup below walks all groups.
        /// </summary>
        private readonly Dictionary<string, UIGroup> m_UIGroups = new Dictionary<string, UIGroup>();
        /// <summary>
        /// Maps serial id to asset name for each form whose asset load is in flight. OpenUIForm
        /// fills it on a pool miss; the load callbacks, CloseUIForm and CloseAllLoadingUIForms
        /// empty it.
        /// </summary>
        private readonly Dictionary<int, string> m_UIFormsBeingLoaded = new Dictionary<int, string>();
        /// <summary>
        /// Holds the serial ids closed while loading; whichever load callback arrives for an id
        /// removes it again.
        /// </summary>
        private readonly HashSet<int> m_UIFormsToReleaseOnLoad = new HashSet<int>();
        /// <summary>
        /// One callback pair is shared by every LoadAsset call; the OpenUIFormInfo passed as user
        /// data tells the callback which open it belongs to.
        /// </summary>
        private readonly LoadAssetCallbacks m_LoadAssetCallbacks;
        private IResourceManager m_ResourceManager;
        /// <summary>
        /// Pool of instantiated forms, found by asset name. SetObjectPoolManager creates it, and
        /// OpenUIForm, CloseUIForm and the Instance properties use it without a null check.
        /// </summary>
        private IObjectPool<UIFormInstanceObject> m_InstancePool;
        private IUIFormHelper m_UIFormHelper;
        /// <summary>
        /// Last serial id issued. OpenUIForm pre-increments it, so ids run 1, 2, 3, and every open
        /// takes one, even one whose load later fails.
        /// </summary>
        private int m_Serial;
        /// <summary>
        /// Raised by CloseUIForm after the group refresh and before the instance is unspawned;
        /// closes of still-loading forms never raise it.
        /// </summary>
        private EventHandler<CloseUIFormCompleteEventArgs> m_CloseUIFormCompleteEventHandler;

        /// <summary>
        /// 初始化界面管理器的新实例。
        /// </summary>
        public UIManager()
        {
            // Binds this manager's success and failure handlers; no update or dependency callbacks
            // are supplied.
            m_LoadAssetCallbacks = new LoadAssetCallbacks(LoadUIFormSuccessCallback, LoadUIFormFailureCallback);
        }

        public int UIGroupCount
        {
            get
            {
                return m_UIGroups.Count;
            }
        }

        /// <summary>
        /// These four properties pass straight through to the instance pool, so reading or setting
        /// any of them before SetObjectPoolManager throws a NullReferenceException.
        /// </summary>
        public float InstanceAutoReleaseInterval
        {
            get
            {
                return m_InstancePool.AutoReleaseInterval;
            }
            set
            {
                m_InstancePool.AutoReleaseInterval = value;
            }
        }

        public int InstanceCapacity
        {
            get
            {
                return m_InstancePool.Capacity;
            }
            set
            {
                m_InstancePool.Capacity = value;
            }
        }

        public float InstanceExpireTime
        {
            get
            {
                return m_InstancePool.ExpireTime;
            }
            set
            {
                m_InstancePool.ExpireTime = value;
            }
        }

        public int InstancePriority
        {
            get
            {
                return m_InstancePool.Priority;
            }
            set
            {
                m_InstancePool.Priority = value;
            }
        }

        /// <summary>
        /// Handlers are kept in a private delegate that CloseUIForm invokes with a null check; with
        /// no subscriber the field is null and nothing is raised.
        /// </summary>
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
            // Iterates a snapshot of the groups, so the dictionary can change during a group's
            // update without invalidating the enumeration.
            foreach (UIGroup uiGroup in new List<UIGroup>(m_UIGroups.Values))
            {
                uiGroup.Update(elapseSeconds, realElapseSeconds);
            }
        }

        /// <summary>
        /// Closes every loaded form first, which raises CloseUIFormComplete with null user data and
        /// unspawns each instance. Only then does it forget the groups and the load bookkeeping.
        /// </summary>
        internal override void Shutdown()
        {
            CloseAllLoadedUIForms(null);
            m_UIGroups.Clear();
            m_UIFormsBeingLoaded.Clear();
            m_UIFormsToReleaseOnLoad.Clear();
        }

        public void SetResourceManager(IResourceManager resourceManager)
        {
            if (resourceManager == null)
            {
                throw new GameFrameworkException("Resource manager is invalid.");
            }

            m_ResourceManager = resourceManager;
        }

        public void SetObjectPoolManager(IObjectPoolManager objectPoolManager)
        {
            if (objectPoolManager == null)
            {
                throw new GameFrameworkException("Object pool manager is invalid.");
            }

            // Each call creates a fresh pool named "UI Instance Pool" and replaces the reference
            // held here.
            m_InstancePool = objectPoolManager.CreateSingleSpawnObjectPool<UIFormInstanceObject>("UI Instance Pool");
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
            // Null or empty names throw instead of returning null, so HasUIGroup and AddUIGroup
            // throw for them too.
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

        /// <summary>
        /// A taken name returns false before the helper is checked, so a duplicate name with a null
        /// helper returns false rather than throwing.
        /// </summary>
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

        /// <summary>
        /// Scans all groups through FindUIForms. Forms still loading are in no group, so this
        /// returns null for them.
        /// </summary>
        public IUIForm GetUIForm(int serialId)
        {
            return FindUIForms(uiForm => uiForm.SerialId == serialId).FirstOrDefault();
        }

        public IUIForm GetUIForm(string uiFormAssetName)
        {
            // With several open forms of one asset, the first match wins: groups in enumeration
            // order, then each group's own order.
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

        /// <summary>
        /// Does a linear search of the loading values; it is true when any in-flight open uses this
        /// asset, whatever its serial id.
        /// </summary>
        public bool IsLoadingUIForm(string uiFormAssetName)
        {
            return m_UIFormsBeingLoaded.ContainsValue(uiFormAssetName);
        }

        /// <summary>
        /// False for null and for a form that has been closed, since a closed form is in no group.
        /// </summary>
        public bool IsValidUIForm(IUIForm uiForm)
        {
            return uiForm != null && HasUIForm(uiForm.SerialId);
        }

        /// <summary>
        /// Returns the serial id at once in both cases; on a pool miss the form appears in
        /// GetUIForm only after the load succeeds. Example: the first call with an empty pool
        /// returns 1 and records {1: asset name}, and IsLoadingUIForm(1) stays true until a
        /// callback runs.
        /// </summary>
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

            // The id is issued before the spawn, so pooled and loaded opens share one numbering.
            int serialId = ++m_Serial;
            // Returns an idle instance registered under this asset name, or null when none is
            // available.
            UIFormInstanceObject uiFormInstanceObject = m_InstancePool.Spawn(uiFormAssetName);
            if (uiFormInstanceObject == null)
            {
                // Recorded before LoadAsset so that a callback arriving during the call still
                // finds and removes the entry.
                m_UIFormsBeingLoaded.Add(serialId, uiFormAssetName);
                // The group, pause flag and user data travel to the callback inside
                // OpenUIFormInfo.
                m_ResourceManager.LoadAsset(uiFormAssetName, m_LoadAssetCallbacks, new OpenUIFormInfo(serialId, uiGroup, pauseCoveredUIForm, userData));
            }
            else
            {
                // The instance is reused, so isNewInstance is false, and the form opens
                // synchronously before the id is returned.
                InternalOpenUIForm(serialId, uiFormAssetName, uiGroup, uiFormInstanceObject.Target, pauseCoveredUIForm, false, userData);
            }

            return serialId;
        }

        public void CloseUIForm(int serialId, object userData)
        {
            // A loading form is only marked: its id moves to the release set, no close event is
            // raised and userData is unused. A second close of the same id then finds neither a
            // loading entry nor a form, and it throws.
            if (IsLoadingUIForm(serialId))
            {
                m_UIFormsToReleaseOnLoad.Add(serialId);
                m_UIFormsBeingLoaded.Remove(serialId);
                return;
            }

            IUIForm uiForm = GetUIForm(serialId);
            if (uiForm == null)
            {
                // This is also reached for ids whose load failed, since those never became forms.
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

            // Removal comes first, so the group no longer lists the form when OnClose runs and
            // when Refresh recomputes the remaining forms. The event arguments are built from the
            // form before its instance goes back to the pool.
            uiGroup.RemoveUIForm(uiForm);
            uiForm.OnClose(userData);
            uiGroup.Refresh();
            m_CloseUIFormCompleteEventHandler?.Invoke(this, new CloseUIFormCompleteEventArgs(uiForm.SerialId, uiForm.UIFormAssetName, uiGroup, userData));
            // Returns the instance to the pool, where the next OpenUIForm of the same asset can
            // spawn it again.
            m_InstancePool.Unspawn(uiForm.Handle);
        }

        public void CloseAllLoadedUIForms(object userData)
        {
            // Walks a snapshot array. The HasUIForm check skips any form that left its group
            // before its turn came, such as one closed from a CloseUIFormComplete handler.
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
            // Marks every in-flight id for release and stops treating it as loading. The loads
            // still finish, and the success callback then releases each asset without opening it.
            m_UIFormsToReleaseOnLoad.UnionWith(m_UIFormsBeingLoaded.Keys);
            m_UIFormsBeingLoaded.Clear();
        }

        public void RefocusUIForm(IUIForm uiForm, object userData)
        {
            if (uiForm == null)
            {
                throw new GameFrameworkException("UI form is invalid.");
            }

            // The group moves the form before Refresh, and OnRefocus runs only after the group
            // state is updated.
            UIGroup uiGroup = (UIGroup)uiForm.UIGroup;
            uiGroup.RefocusUIForm(uiForm);
            uiGroup.Refresh();
            uiForm.OnRefocus(userData);
        }

        public void SetUIFormInstanceLocked(object uiFormInstance, bool locked)
        {
            // The instance is the instantiated object itself, the one held as the pool object's
            // Target.
            m_InstancePool.SetLocked(uiFormInstance, locked);
        }

        public void SetUIFormInstancePriority(object uiFormInstance, int priority)
        {
            m_InstancePool.SetPriority(uiFormInstance, priority);
        }

        /// <summary>
        /// Collects matches group by group in dictionary enumeration order; with no groups the list
        /// is empty.
        /// </summary>
        private List<IUIForm> FindUIForms(Predicate<IUIForm> match)
        {
            List<IUIForm> results = new List<IUIForm>();
            foreach (UIGroup uiGroup in m_UIGroups.Values)
            {
                results.AddRange(Array.FindAll(uiGroup.GetAllUIForms(), match));
            }

            return results;
        }

        private void InternalOpenUIForm(int serialId, string uiFormAssetName, UIGroup uiGroup, object uiFormInstance, bool pauseCoveredUIForm, bool isNewInstance, object userData)
        {
            // The helper wraps the raw instance into a form; a null result throws after the serial
            // id has already been issued.
            IUIForm uiForm = m_UIFormHelper.CreateUIForm(uiFormInstance, uiGroup, userData);
            if (uiForm == null)
            {
                throw new GameFrameworkException("Can not create UI form in helper.");
            }

            // OnInit gives the form its id, name, group and pause flag before the group sees it.
            // OnOpen follows the add, and Refresh runs last so the group updates its forms with
            // the new one in place.
            uiForm.OnInit(serialId, uiFormAssetName, uiGroup, pauseCoveredUIForm, isNewInstance, userData);
            uiGroup.AddUIForm(uiForm);
            uiForm.OnOpen(userData);
            uiGroup.Refresh();
        }

        private void LoadUIFormSuccessCallback(string uiFormAssetName, object uiFormAsset, float duration, object userData)
        {
            OpenUIFormInfo openUIFormInfo = (OpenUIFormInfo)userData;
            // For a form closed while loading, the id leaves the release set and the asset is
            // released with a null instance, since nothing was instantiated.
            if (m_UIFormsToReleaseOnLoad.Remove(openUIFormInfo.SerialId))
            {
                m_UIFormHelper.ReleaseUIForm(uiFormAsset, null);
                return;
            }

            m_UIFormsBeingLoaded.Remove(openUIFormInfo.SerialId);
            // The pool object is named after the asset so later Spawn calls with that name can
            // find it. Registering it lets CloseUIForm Unspawn it later.
            UIFormInstanceObject uiFormInstanceObject = new UIFormInstanceObject(uiFormAssetName, uiFormAsset, m_UIFormHelper.InstantiateUIForm(uiFormAsset), m_UIFormHelper);
            m_InstancePool.Register(uiFormInstanceObject, true);
            // This is a new instance, so isNewInstance is true; the group, pause flag and user
            // data come from the original OpenUIForm call.
            InternalOpenUIForm(openUIFormInfo.SerialId, uiFormAssetName, openUIFormInfo.UIGroup, uiFormInstanceObject.Target, openUIFormInfo.PauseCoveredUIForm, true, openUIFormInfo.UserData);
        }

        private void LoadUIFormFailureCallback(string uiFormAssetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            OpenUIFormInfo openUIFormInfo = (OpenUIFormInfo)userData;
            // A failed load of an already closed form is dropped silently. Otherwise the id is
            // forgotten and the failure logged, and no form or event results.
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
        private sealed class UIFormInstanceObject : ObjectBase
        {
            private readonly object m_UIFormAsset;
            private readonly IUIFormHelper m_UIFormHelper;

            /// <summary>
            /// Named after the asset, with the instantiated form as the pooled target.
            /// </summary>
            public UIFormInstanceObject(string name, object uiFormAsset, object uiFormInstance, IUIFormHelper uiFormHelper) : base(name, uiFormInstance)
            {
                m_UIFormAsset = uiFormAsset;
                m_UIFormHelper = uiFormHelper;
            }

            /// <summary>
            /// Called when the pool drops the object; both the asset and the instance go to the
            /// helper, whatever isShutdown says.
            /// </summary>
            protected internal override void Release(bool isShutdown)
            {
                m_UIFormHelper.ReleaseUIForm(m_UIFormAsset, Target);
            }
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
