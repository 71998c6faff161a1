using System;

namespace GameFramework.Localstorage
{
    /// <summary>
    /// Module that forwards every storage call to the helper set by SetLocalstorageHelper and
    /// relays the helper's connect events to its own subscribers.
    /// </summary>
    internal sealed class LocalstorageManager : GameFrameworkModule, ILocalstorageManager
    {
        private EventHandler<LocalstorageConnectSuccessEventArgs> m_ConnectSuccessEventHandler;
        private EventHandler<LocalstorageConnectFaildEventArgs> m_ConnectFaildEventHandler;

        private ILocalstorageHelper m_LocalstorageHelper = null;

        /// <summary>
        /// 获取游戏框架模块优先级。
        /// </summary>
        /// <remarks>优先级较高的模块会优先轮询，并且关闭操作会后进行。</remarks>
        internal override int Priority
        {
            get
            {
                // Fixed priority of 60. A higher priority means earlier polling and later
                // shutdown.
                return 60;
            }
        }

        /// <summary>
        /// 连接数据库成功事件。
        /// </summary>
        public event EventHandler<LocalstorageConnectSuccessEventArgs> ConnectSuccessEventHandler
        {
            add
            {
                m_ConnectSuccessEventHandler += value;
            }
            remove
            {
                m_ConnectSuccessEventHandler -= value;
            }
        }

        /// <summary>
        /// 连接数据库失败事件。
        /// </summary>
        public event EventHandler<LocalstorageConnectFaildEventArgs> ConnectFaildEventHandler
        {
            add
            {
                m_ConnectFaildEventHandler += value;
            }
            remove
            {
                m_ConnectFaildEventHandler -= value;
            }
        }

        /// <summary>
        /// 本地存储数据库 模块构造函数。
        /// </summary>
        public LocalstorageManager()
        {
            
        }

        /// <summary>
        /// 本地存储数据库管理器轮询。
        /// </summary>
        /// <param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
        /// <param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        
        }

        /// <summary>
        /// 关闭并清理本地存储数据库管理器。
        /// </summary>
        internal override void Shutdown()
        {
            // Unsubscribes before dropping the helper, so the helper's event lists no longer
            // reference this manager. After this, every data method throws NullReferenceException
            // until a new helper is set.
            if (m_LocalstorageHelper != null)
            {
                m_LocalstorageHelper.ConnectSuccessEventHandler -= OnConnectSuccess;
                m_LocalstorageHelper.ConnectFaildEventHandler -= OnConnectFaild;
                m_LocalstorageHelper = null;
            }
        }

        /// <summary>
        /// 设置本地存储数据库 辅助器。
        /// </summary>
        /// <param name="helper">本地存储数据库 辅助器。</param>
        public void SetLocalstorageHelper(ILocalstorageHelper helper)
        {
            // Only null is rejected here. Every method below dereferences the helper, so calling
            // them before a helper is set throws NullReferenceException.
            if (helper == null)
            {
                throw new GameFrameworkException("ILocalstorageHelper can not be null");
            }
            m_LocalstorageHelper = helper;
            // The helper's events are wired here, so connect results reach subscribers only for a
            // helper set through this method.
            m_LocalstorageHelper.ConnectSuccessEventHandler += OnConnectSuccess;
            m_LocalstorageHelper.ConnectFaildEventHandler += OnConnectFaild;
        }

        /// <summary>
        /// 打开数据库,需要做连接操作
        /// </summary>
        /// <param name="ConnectionString"> 数据库地址参数 </param>
        public void Open(string ConnectionString)
        {
            // The connect outcome arrives through ConnectSuccessEventHandler or
            // ConnectFaildEventHandler raised by the helper, not through a return value.
            m_LocalstorageHelper.Open(ConnectionString);
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        public void Close()
        {
            m_LocalstorageHelper.Close();
        }

        /// <summary>
        /// 执行一段sql语句
        /// </summary>
        /// <param name="QueryString">SQL语句</param>
        /// <returns> 成功返回0 ,失败返回1</returns>
        public int ExecuteQuery(string QueryString)
        {
            return m_LocalstorageHelper.ExecuteQuery(QueryString);
        }

        /// <summary>
        /// 执行查询sql语句
        /// </summary>
        /// <typeparam name="T"> 回调返回参数类型</typeparam>
        /// <param name="QueryString">SQL 语句</param>
        /// <returns> T[] 查询结果</returns>
        public T[] Select<T>(string QueryString)
        {
            return m_LocalstorageHelper.Select<T>(QueryString);
        }

        /// <summary>
        /// 快捷插入一条数据
        /// </summary>
        /// <typeparam name="T"> 数据类型</typeparam>
        /// <param name="Table"> 表名</param>
        /// <param name="Data"> 数据类型</param>
        /// <returns>成功返回0 ,失败返回1</returns>
        public int Insert<T>(string Table, T Data)
        {
            return m_LocalstorageHelper.Insert<T>(Table, Data);
        }

        /// <summary>
        /// 快捷更新数据
        /// </summary>
        /// <typeparam name="T"> 数据类型</typeparam>
        /// <param name="Table"> 表名</param>
        /// <param name="Key"> 需要更新的json对象的key</param>
        /// <param name="Data">数据类型</param>
        /// <returns> 成功返回0 ,失败返回1</returns>
        public int Update<T>(string Table, string Key, T Data)
        {
            return m_LocalstorageHelper.Update<T>(Table, Key, Data);
        }

        /// <summary>
        /// 执行删除一条数据 
        /// </summary>
        /// <param name="Table">表名</param>
        /// <param name="Key">需要查询的key</param>
        /// <returns> 成功返回0 ,失败返回1</returns>
        public int Delete(string Table, string Key)
        {
            return m_LocalstorageHelper.Delete(Table, Key);
        }

        private void OnConnectSuccess(object sender, LocalstorageConnectSuccessEventArgs e)
        {
            // Checked for null because invoking a delegate with no subscribers would throw. The
            // helper's original sender is passed on, not this manager.
            if (m_ConnectSuccessEventHandler != null)
            {
                m_ConnectSuccessEventHandler(sender, e);
            }
        }

        private void OnConnectFaild(object sender, LocalstorageConnectFaildEventArgs e)
        {
            // Same null check as the success relay. The helper's sender is passed through
            // unchanged.
            if (m_ConnectFaildEventHandler != null)
            {
                m_ConnectFaildEventHandler(sender, e);
            }
        }
    }
}
