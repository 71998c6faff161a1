using System;

namespace GameFramework.Localstorage
{
    /// <summary>
    /// 本地存储数据库辅助器接口。
    /// </summary>
    public interface ILocalstorageHelper
    {
        /// <summary>
        /// 连接数据库成功事件。
        /// </summary>
        event EventHandler<LocalstorageConnectSuccessEventArgs> ConnectSuccessEventHandler;

        /// <summary>
        /// 连接数据库失败事件。
        /// </summary>
        event EventHandler<LocalstorageConnectFaildEventArgs> ConnectFaildEventHandler;

        /// <summary>
        /// 打开数据库。
        /// </summary>
        /// <param name="connectionString">数据库地址参数。</param>
        void Open(string connectionString);

        /// <summary>
        /// 关闭数据库连接。
        /// </summary>
        void Close();

        /// <summary>
        /// 执行一段 SQL 语句。
        /// </summary>
        /// <param name="queryString">SQL 语句。</param>
        /// <returns>受影响的行数。</returns>
        int ExecuteQuery(string queryString);

        /// <summary>
        /// 执行查询 SQL 语句。
        /// </summary>
        /// <typeparam name="T">查询结果类型。</typeparam>
        /// <param name="queryString">SQL 语句。</param>
        /// <returns>查询结果。</returns>
        T[] Select<T>(string queryString);

        /// <summary>
        /// 插入一条数据。
        /// </summary>
        /// <typeparam name="T">数据类型。</typeparam>
        /// <param name="table">表名。</param>
        /// <param name="data">数据。</param>
        /// <returns>受影响的行数。</returns>
        int Insert<T>(string table, T data);

        /// <summary>
        /// 更新数据。
        /// </summary>
        /// <typeparam name="T">数据类型。</typeparam>
        /// <param name="table">表名。</param>
        /// <param name="key">更新条件。</param>
        /// <param name="data">数据。</param>
        /// <returns>受影响的行数。</returns>
        int Update<T>(string table, string key, T data);

        /// <summary>
        /// 删除数据。
        /// </summary>
        /// <param name="table">表名。</param>
        /// <param name="key">删除条件。</param>
        /// <returns>受影响的行数。</returns>
        int Delete(string table, string key);
    }
}
