using System.Collections.Generic;

namespace GameFramework.ObjectPool
{
    /// <summary>
    /// 对象池管理器。Its pools count time from their updates: an unused object expires ExpireTime seconds
    /// after its last use, and every AutoReleaseInterval seconds a pool releases its unused, unlocked objects:
    /// the expired ones, then the lowest priority and least recently used while it holds more than its capacity.
    /// </summary>
    internal sealed partial class ObjectPoolManager : GameFrameworkModule, IObjectPoolManager
    {
        private readonly List<ObjectPoolBase> m_ObjectPools = new List<ObjectPoolBase>();

        /// <summary>
        /// 获取游戏框架模块优先级。
        /// </summary>
        internal override int Priority
        {
            get
            {
                return 90;
            }
        }

        /// <summary>
        /// 创建允许单次获取的对象池：capacity, expire time and auto-release interval unlimited, priority 0.
        /// </summary>
        /// <typeparam name="T">对象类型。</typeparam>
        /// <param name="name">对象池名称。</param>
        /// <returns>要创建的允许单次获取的对象池。</returns>
        public IObjectPool<T> CreateSingleSpawnObjectPool<T>(string name) where T : ObjectBase
        {
            ObjectPool<T> objectPool = new ObjectPool<T>(name, false);
            m_ObjectPools.Add(objectPool);
            return objectPool;
        }

        /// <summary>
        /// 创建允许多次获取的对象池：an object is returned by Spawn while in use too; settings as above.
        /// </summary>
        /// <typeparam name="T">对象类型。</typeparam>
        /// <param name="name">对象池名称。</param>
        /// <returns>要创建的允许多次获取的对象池。</returns>
        public IObjectPool<T> CreateMultiSpawnObjectPool<T>(string name) where T : ObjectBase
        {
            ObjectPool<T> objectPool = new ObjectPool<T>(name, true);
            m_ObjectPools.Add(objectPool);
            return objectPool;
        }

        /// <summary>
        /// 对象池管理器轮询。
        /// </summary>
        /// <param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
        /// <param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (ObjectPoolBase objectPool in m_ObjectPools)
            {
                objectPool.Update(elapseSeconds, realElapseSeconds);
            }
        }

        /// <summary>
        /// 关闭并清理对象池管理器：every pooled object is released; the pools are dropped only after that, as a
        /// released object may still unspawn objects of a pool released before its own.
        /// </summary>
        internal override void Shutdown()
        {
            foreach (ObjectPoolBase objectPool in m_ObjectPools)
            {
                objectPool.Shutdown();
            }

            m_ObjectPools.Clear();
        }

        /// <summary>
        /// 对象池基类。
        /// </summary>
        private abstract class ObjectPoolBase
        {
            internal abstract void Update(float elapseSeconds, float realElapseSeconds);

            internal abstract void Shutdown();
        }
    }
}
