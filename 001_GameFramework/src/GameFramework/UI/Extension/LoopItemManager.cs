/*
 * Pools scroll-item instances by asset name. ShowLoopItem spawns a free instance, or has the
 * helper clone the template and registers the clone as already spawned. The helper then wraps the
 * instance in an ILoopItem, and Init and OnShow run on it. HideLoopItem only queues the item, and
 * the next Update drains the queue, calling OnRecycle and then returning the instance to the pool.
 * SetObjectPoolManager must run before any pool property or ShowLoopItem call, because it creates
 * the pool. SetLoopItemHelper must run before showing.
 */
using System;
using System.Collections.Generic;
using GameFramework;
using UnityEngine;
using GameFramework.Resource;
using GameFramework.ObjectPool;

namespace GameFramework.UI.Extension
{
    /// <summary>
    /// 循环滚动视图管理器
    /// </summary>
    internal sealed class LoopItemManager : GameFrameworkModule, ILoopItemManager
    {
        private readonly HashSet<int> m_LoopItemsToReleaseOnLoad;
        /// <summary>
        /// Items hidden since the last Update. Returning them to the pool waits until Update runs.
        /// </summary>
        private readonly LinkedList<ILoopItem> m_RecycleQueue;
        private IObjectPoolManager m_ObjectPoolManager;
        private IResourceManager m_ResourceManager;
        private IObjectPool<LoopItemInstanceObject> m_InstancePool;
        private ILoopItemHelper m_LoopItemHelper;
        /// <summary>
        /// Counts up once per ShowLoopItem call, whether the instance came from the pool or was
        /// newly made.
        /// </summary>
        private int m_Serial;

        /// <summary>
        /// 获取或设置对象池对象释放可释放对象的间隔秒数。
        /// </summary>
        public float InstanceAutoReleaseInterval
        {
            // The four pool properties forward to m_InstancePool, which stays null until
            // SetObjectPoolManager has run.
            get { return m_InstancePool.AutoReleaseInterval; }
            set { m_InstancePool.AutoReleaseInterval = value; }
        }

        /// <summary>
        /// 获取或设置对象池的容量。
        /// </summary>
        public int InstanceCapacity
        {
            get { return m_InstancePool.Capacity; }
            set { m_InstancePool.Capacity = value; }
        }
        
        /// <summary>
        /// 获取或设置对象池对象过期秒数。
        /// </summary>
        public float InstanceExpireTime
        {
            get { return m_InstancePool.ExpireTime; }
            set { m_InstancePool.ExpireTime = value; }
        }

        /// <summary>
        /// 获取或设置对象池的优先级。
        /// </summary>
        public int InstancePriority
        {
            get { return m_InstancePool.Priority; }
            set { m_InstancePool.Priority = value; }
        }

        public LoopItemManager()
        {
            m_LoopItemsToReleaseOnLoad = new HashSet<int>();
            m_RecycleQueue = new LinkedList<ILoopItem>();
            m_ObjectPoolManager = null;
            m_ResourceManager = null;
            m_InstancePool = null;
            m_Serial = 0;
        }

        /// <summary>
        /// 设置对象池管理器。
        /// </summary>
        /// <param name="objectPoolManager">对象池管理器。</param>
        public void SetObjectPoolManager(IObjectPoolManager objectPoolManager)
        {
            if (objectPoolManager == null)
            {
                throw new GameFrameworkException("Object pool manager is invalid.");
            }

            m_ObjectPoolManager = objectPoolManager;
            // Single-spawn pool: an instance handed out stays unavailable to other Spawn calls
            // until it is unspawned.
            m_InstancePool = m_ObjectPoolManager.CreateSingleSpawnObjectPool<LoopItemInstanceObject>("LoopItem Instance Pool");
        }

        /// <summary>
        /// 设置资源管理器。
        /// </summary>
        /// <param name="resourceManager">资源管理器。</param>
        public void SetResourceManager(IResourceManager resourceManager)
        {
            if (resourceManager == null)
            {
                throw new GameFrameworkException("Resource manager is invalid.");
            }

            m_ResourceManager = resourceManager;
        }
        
        /// <summary>
        /// 设置循环滚动视图辅助器。
        /// </summary>
        /// <param name="loopItemHelper">循环滚动视图辅助器。</param>
        public void SetLoopItemHelper(ILoopItemHelper loopItemHelper)
        {
            if (loopItemHelper == null)
            {
                throw new GameFrameworkException("LoopItem helper is invalid.");
            }

            m_LoopItemHelper = loopItemHelper;
        }

        /// <summary>
        /// 显示循环滚动视图。
        /// </summary>
        /// <param name="loopItemAssetName">循环滚动视图资源名称。</param>
        public ILoopItem ShowLoopItem(GameObject loopItemTemplate, string loopItemAssetName, object userData)
        {
            Debug.Log(loopItemTemplate.name);
            if (string.IsNullOrEmpty(loopItemAssetName))
            {
                throw new GameFrameworkException("loopItemAssetName pool name is invalid.");
            }

            // Returns null when no free instance with this name is in the pool.
            var loopItemInstanceObject = m_InstancePool.Spawn(loopItemAssetName);
            // The serial is used up even if creating the item later fails.
            var loopItemSerialId = m_Serial++;

            if (loopItemInstanceObject == null)
            {
                LoopItemInstanceObject spawnLoopItemInstanceObject =  new LoopItemInstanceObject(loopItemAssetName, m_LoopItemHelper.InstantiateLoopItem(loopItemTemplate),  m_LoopItemHelper);
                // Passing true registers the new instance as already spawned, so it counts as in
                // use until Unspawn.
                m_InstancePool.Register(spawnLoopItemInstanceObject, true);
                return InternalShowLoopItem(loopItemSerialId, loopItemAssetName, spawnLoopItemInstanceObject.Target, true, userData);
            }

            return InternalShowLoopItem(loopItemSerialId, loopItemAssetName, loopItemInstanceObject.Target, false, userData);
        }

        /// <summary>
        /// Any exception, including a null item from the helper, is rethrown as a
        /// GameFrameworkException carrying the full text of the original.
        /// </summary>
        private ILoopItem InternalShowLoopItem(int serialId, string loopItemAssetName, object target, bool isNewInstance, object userData)
        {
            try
            {
                ILoopItem loopItem = m_LoopItemHelper.CreateLoopItem(target, userData);
                if (loopItem == null)
                {
                    throw new GameFrameworkException("Can not create loopItem in helper.");
                }

                // Init comes before OnShow so the item already knows its serial and asset name
                // when shown. isNewInstance is true only for freshly cloned instances.
                loopItem.Init(serialId, loopItemAssetName, isNewInstance, userData);
                loopItem.OnShow(userData);
                return loopItem;
            }
            catch (Exception exception)
            {
                throw new GameFrameworkException(exception.ToString());
            }
        }

        /// <summary>
        /// userData is ignored. The item stays as it is until the next Update recycles it.
        /// </summary>
        public void HideLoopItem(ILoopItem loopItem, object userData)
        {
            m_RecycleQueue.AddLast(loopItem);
        }

        /// <summary>
        /// 关闭并清理循环滚动视图管理器。
        /// </summary>
        internal override void Shutdown()
        {
            // Queued items are dropped without OnRecycle or Unspawn.
            m_LoopItemsToReleaseOnLoad.Clear();
            m_RecycleQueue.Clear();
        }

        /// <summary>
        /// 循环滚动视图管理器轮询。
        /// </summary>
        /// <param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
        /// <param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            // Drained first in, first out. OnRecycle runs before the instance goes back to the
            // pool.
            while (m_RecycleQueue.Count > 0)
            {
                ILoopItem loopItem = m_RecycleQueue.First.Value;
                
                m_RecycleQueue.RemoveFirst();
                loopItem.OnRecycle();
                // 隐藏的都是复用池中的对象
                m_InstancePool.Unspawn(loopItem.LoopItemObj);
            }
        }

        /// <summary>
        /// 循环项实例对象。
        /// </summary>
        public sealed class LoopItemInstanceObject : ObjectBase
        {
            private readonly ILoopItemHelper m_Helper;

            /// <summary>
            /// The name passed to the base is what Spawn(name) matches against.
            /// </summary>
            public LoopItemInstanceObject(string name, object loopItemInstance, ILoopItemHelper helper) : base(name, loopItemInstance)
            {
                if (loopItemInstance == null)
                {
                    throw new GameFrameworkException("scrollViewIntance is invalid.");
                }

                if (helper == null)
                {
                    throw new GameFrameworkException("loopItem helper is invalid.");
                }

                m_Helper = helper;
            }

            protected internal override void Release(bool isShutdown)
            {
                // Called when the pool discards an instance; the helper disposes of the target.
                m_Helper.RealseLoopItem(Target);
            }
        }
    }
}
