namespace GameFramework.ObjectPool
{
    /// <summary>
    /// 对象基类：a pooled target with its name; the pool releases it through Release.
    /// </summary>
    public abstract class ObjectBase
    {
        private readonly string m_Name;
        private readonly object m_Target;

        /// <summary>
        /// 初始化对象基类的新实例。
        /// </summary>
        /// <param name="name">对象名称。</param>
        /// <param name="target">对象。</param>
        protected ObjectBase(string name, object target)
        {
            m_Name = name;
            m_Target = target;
        }

        /// <summary>
        /// 获取对象名称。
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// 获取对象。
        /// </summary>
        public object Target
        {
            get
            {
                return m_Target;
            }
        }

        /// <summary>
        /// 获取或设置对象的获取计数；为 0 的对象未被使用。
        /// </summary>
        internal int SpawnCount
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置对象是否被加锁；加锁的对象不会被释放。
        /// </summary>
        internal bool Locked
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置对象的优先级；优先级低的对象先被释放。
        /// </summary>
        internal int Priority
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置对象上次使用时间，对象池时钟的秒数。
        /// </summary>
        internal float LastUseTime
        {
            get;
            set;
        }

        /// <summary>
        /// 释放对象。
        /// </summary>
        /// <param name="isShutdown">是否是关闭对象池时触发。</param>
        protected internal abstract void Release(bool isShutdown);
    }
}
