/*
 * Unity-side front end for the loop item manager module. Awake fetches the ILoopItemManager. Start
 * connects it to a resource source, the object pool manager, the serialized pool settings and a
 * helper object. ShowLoopItem and HideLoopItem only forward to the manager, so they depend on
 * Start having run. The four pool properties write through to both the manager and the serialized
 * fields, and their getters read from the manager.
 */
using GameFramework;
using GameFramework.ObjectPool;
using GameFramework.UI.Extension;
using GameFramework.Resource;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace UnityGameFramework.Custom
{
    /// <summary>
    /// 视图循环加载滚动组件。
    /// </summary>
    [DisallowMultipleComponent]
    [AddComponentMenu("Game Framework/LoopItemComponent")]
    public sealed class LoopItemComponent : GameFrameworkComponent
    {
        private ResourceComponent m_ResourceComponent = null;
        private BaseComponent m_BaseComponent = null;
        /// <summary>
        /// Not assigned in this class; it is passed as-is to Helper.CreateHelper together with the
        /// type name below.
        /// </summary>
        private LoopItemHelperBase m_LoopItemHelper = null;
        /// <summary>
        /// Type name Helper.CreateHelper uses to build the helper in Start; by default it names
        /// DefaultLoopItemHelper.
        /// </summary>
        private string m_LoopItemHelperTypeName = "UnityGameFramework.Custom.DefaultLoopItemHelper";

        private ILoopItemManager m_LoopItemManager = null;

        /// <summary>
        /// These inspector values reach the manager only in Start; editing them in the inspector
        /// later does not affect the manager, but setting the properties does.
        /// </summary>
        [SerializeField]
        private int m_InstancePriority = 0;

        [SerializeField]
        private float m_InstanceAutoReleaseInterval = 5f;

        [SerializeField]
        private int m_InstanceCapacity = 200;

        [SerializeField]
        private float m_InstanceExpireTime = 30f;

        /// <summary>
        /// 获取或设置循环加载实例对象池自动释放可释放对象的间隔秒数。
        /// </summary>
        public float InstanceAutoReleaseInterval
        {
            get
            {
                return m_LoopItemManager.InstanceAutoReleaseInterval;
            }
            set
            {
                // The chained assignment keeps the serialized field in step with the manager, so
                // the inspector shows the live value; the same pattern is used in the three
                // setters below.
                m_LoopItemManager.InstanceAutoReleaseInterval = m_InstanceAutoReleaseInterval = value;
            }
        }

        /// <summary>
        /// 获取或设置循环加载实例对象池的容量。
        /// </summary>
        public int InstanceCapacity
        {
            get
            {
                return m_LoopItemManager.InstanceCapacity;
            }
            set
            {
                m_LoopItemManager.InstanceCapacity = m_InstanceCapacity = value;
            }
        }

        /// <summary>
        /// 获取或设置循环加载实例对象池对象过期秒数。
        /// </summary>
        public float InstanceExpireTime
        {
            get
            {
                return m_LoopItemManager.InstanceExpireTime;
            }
            set
            {
                m_LoopItemManager.InstanceExpireTime = m_InstanceExpireTime = value;
            }
        }

        /// <summary>
        /// 获取或设置循环加载实例对象池的优先级。
        /// </summary>
        public int InstancePriority
        {
            get
            {
                return m_LoopItemManager.InstancePriority;
            }
            set
            {
                m_LoopItemManager.InstancePriority = m_InstancePriority = value;
            }
        }

        /// <summary>
        /// 游戏框架组件初始化。
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            m_LoopItemManager = GameFrameworkEntry.GetModule<ILoopItemManager>();
            if (m_LoopItemManager == null)
            {
                // On failure the manager field stays null and the method returns.
                Log.Fatal("LoopItem Manager is invalid.");
                return;
            }
        }

        private void Start()
        {
            m_BaseComponent = GameEntry.GetComponent<BaseComponent>();
            if (m_BaseComponent == null)
            {
                Log.Fatal("Base component is invalid.");
                return;
            }

            // In editor resource mode the manager loads through the editor helper instead of the
            // resource manager module.
            if (m_BaseComponent.EditorResourceMode)
            {
                m_LoopItemManager.SetResourceManager(m_BaseComponent.EditorResourceHelper);
            }
            else
            {
                m_LoopItemManager.SetResourceManager(GameFrameworkEntry.GetModule<IResourceManager>());
            }

            m_LoopItemManager.SetObjectPoolManager(GameFrameworkEntry.GetModule<IObjectPoolManager>());
            // Applies the serialized defaults: a 5 s release interval, capacity 200, a 30 s expiry
            // and priority 0 unless changed in the inspector.
            m_LoopItemManager.InstanceAutoReleaseInterval = m_InstanceAutoReleaseInterval;
            m_LoopItemManager.InstanceCapacity = m_InstanceCapacity;
            m_LoopItemManager.InstanceExpireTime = m_InstanceExpireTime;
            m_LoopItemManager.InstancePriority = m_InstancePriority;

            // The helper is built from m_LoopItemHelper and m_LoopItemHelperTypeName; if that
            // fails, the error is logged and the manager never receives a helper.
            LoopItemHelperBase loopItemHelper = Helper.CreateHelper<LoopItemHelperBase>(m_LoopItemHelperTypeName, m_LoopItemHelper);
            if (loopItemHelper == null)
            {
                Log.Error("Can not create LoopItem helper.");
                return;
            }

            loopItemHelper.name = "LoopItem Helper";
            Transform transform = loopItemHelper.transform;
            // Parents the helper under this component so it sits beside it in the hierarchy; its
            // local scale is reset to one.
            transform.SetParent(this.transform);
            transform.localScale = Vector3.one;

            // Last step of setup; the manager only receives a helper if every earlier step
            // succeeded.
            m_LoopItemManager.SetLoopItemHelper(loopItemHelper);
        }

        /// <summary>
        /// 显示循环加载实例。
        /// </summary>
        /// <param name="loopItemTemplate">循环加载模板对象。</param>
        /// <param name="loopItemAssetName">循环加载实例资源名称。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>要加载的循环加载。</returns>
        public ILoopItem ShowLoopItem(GameObject loopItemTemplate, string loopItemAssetName, object userData)
        {
            // The template, asset name and userData go to the manager unchanged, and its result is
            // returned as-is.
            return m_LoopItemManager.ShowLoopItem(loopItemTemplate, loopItemAssetName, userData);
        }

        /// <summary>
        /// 隐藏循环加载实例。
        /// </summary>
        /// <param name="loopItem">要隐藏的循环加载。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void HideLoopItem(ILoopItem loopItem, object userData)
        {
            m_LoopItemManager.HideLoopItem(loopItem, userData);
        }
    }
}
