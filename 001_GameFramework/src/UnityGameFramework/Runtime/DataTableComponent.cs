using GameFramework;
using GameFramework.DataTable;
using GameFramework.Resource;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 数据表组件。A data table holds the rows of one row type and is known by its row type and its
    /// name (empty for the type's unnamed table); a loaded table is made from the rows of a text asset.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class DataTableComponent : GameFrameworkComponent
    {
        private readonly Dictionary<(Type, string), DataTableBase> m_DataTables = new Dictionary<(Type, string), DataTableBase>();
        private ResourceComponent m_ResourceComponent = null;
        private LoadAssetCallbacks m_LoadAssetCallbacks = null;

        /// <summary>
        /// 获取数据表数量。
        /// </summary>
        public int Count
        {
            get
            {
                return m_DataTables.Count;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            m_LoadAssetCallbacks = new LoadAssetCallbacks(OnLoadDataTableSuccess, OnLoadDataTableFailure);
        }

        private void Start()
        {
            m_ResourceComponent = GameEntry.GetComponent<ResourceComponent>();
            if (m_ResourceComponent == null)
            {
                Log.Fatal("Resource component is invalid.");
            }
        }

        /// <summary>
        /// 加载数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <param name="dataTableName">数据表名称，用于报告加载结果。</param>
        /// <param name="dataTableAssetName">数据表资源名称。</param>
        public void LoadDataTable(Type dataRowType, string dataTableName, string dataTableAssetName)
        {
            LoadDataTable(dataRowType, dataTableName, dataTableAssetName, null, null);
        }

        /// <summary>
        /// 加载数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <param name="dataTableName">数据表名称，用于报告加载结果。</param>
        /// <param name="dataTableAssetName">数据表资源名称。</param>
        /// <param name="dataTableNameInType">数据表在其行类型下的名称。</param>
        public void LoadDataTable(Type dataRowType, string dataTableName, string dataTableAssetName, string dataTableNameInType)
        {
            LoadDataTable(dataRowType, dataTableName, dataTableAssetName, dataTableNameInType, null);
        }

        /// <summary>
        /// 加载数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <param name="dataTableName">数据表名称，用于报告加载结果。</param>
        /// <param name="dataTableAssetName">数据表资源名称。</param>
        /// <param name="userData">用户自定义数据，交给每个数据表行的解析。</param>
        public void LoadDataTable(Type dataRowType, string dataTableName, string dataTableAssetName, object userData)
        {
            LoadDataTable(dataRowType, dataTableName, dataTableAssetName, null, userData);
        }

        /// <summary>
        /// 加载数据表。The table is added once its asset is loaded and every data row is parsed; a
        /// missing asset or a row that does not parse is reported in the log and adds no table.
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <param name="dataTableName">数据表名称，用于报告加载结果。</param>
        /// <param name="dataTableAssetName">数据表资源名称。</param>
        /// <param name="dataTableNameInType">数据表在其行类型下的名称。</param>
        /// <param name="userData">用户自定义数据，交给每个数据表行的解析。</param>
        public void LoadDataTable(Type dataRowType, string dataTableName, string dataTableAssetName, string dataTableNameInType, object userData)
        {
            m_ResourceComponent.LoadAsset(dataTableAssetName, m_LoadAssetCallbacks, (dataRowType, dataTableName, dataTableNameInType, userData));
        }

        /// <summary>
        /// 是否存在数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <returns>是否存在数据表。</returns>
        public bool HasDataTable(Type dataRowType)
        {
            return HasDataTable(dataRowType, null);
        }

        /// <summary>
        /// 是否存在数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <param name="name">数据表名称。</param>
        /// <returns>是否存在数据表。</returns>
        public bool HasDataTable(Type dataRowType, string name)
        {
            return m_DataTables.ContainsKey((dataRowType, name ?? string.Empty));
        }

        /// <summary>
        /// 获取数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <returns>要获取的数据表，不存在时为空。</returns>
        public DataTableBase GetDataTable(Type dataRowType)
        {
            return GetDataTable(dataRowType, null);
        }

        /// <summary>
        /// 获取数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <param name="name">数据表名称。</param>
        /// <returns>要获取的数据表，不存在时为空。</returns>
        public DataTableBase GetDataTable(Type dataRowType, string name)
        {
            m_DataTables.TryGetValue((dataRowType, name ?? string.Empty), out DataTableBase dataTable);
            return dataTable;
        }

        /// <summary>
        /// 获取所有数据表。
        /// </summary>
        /// <returns>所有数据表。</returns>
        public DataTableBase[] GetAllDataTables()
        {
            return new List<DataTableBase>(m_DataTables.Values).ToArray();
        }

        /// <summary>
        /// 创建数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <param name="name">数据表名称。</param>
        /// <returns>要创建的数据表。</returns>
        public DataTableBase CreateDataTable(Type dataRowType, string name)
        {
            return CreateDataTable(dataRowType, name, string.Empty);
        }

        /// <summary>
        /// 创建数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <param name="name">数据表名称。</param>
        /// <param name="text">数据表文本，每个数据行解析为一个数据表行。</param>
        /// <returns>要创建的数据表。</returns>
        public DataTableBase CreateDataTable(Type dataRowType, string name, string text)
        {
            return CreateDataTable(dataRowType, name, text, null);
        }

        /// <summary>
        /// 销毁数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <returns>是否销毁数据表成功。</returns>
        public bool DestroyDataTable(Type dataRowType)
        {
            return DestroyDataTable(dataRowType, null);
        }

        /// <summary>
        /// 销毁数据表。
        /// </summary>
        /// <param name="dataRowType">数据表行的类型。</param>
        /// <param name="name">数据表名称。</param>
        /// <returns>是否销毁数据表成功。</returns>
        public bool DestroyDataTable(Type dataRowType, string name)
        {
            return m_DataTables.Remove((dataRowType, name ?? string.Empty));
        }

        private DataTableBase CreateDataTable(Type dataRowType, string name, string text, object userData)
        {
            name = name ?? string.Empty;
            if (HasDataTable(dataRowType, name))
            {
                throw new GameFrameworkException(string.Format("Already exist data table '{0}.{1}'.", dataRowType.FullName, name));
            }

            DataTableBase dataTable = (DataTableBase)Activator.CreateInstance(typeof(DataTable<>).MakeGenericType(dataRowType), name);
            dataTable.AddDataRows(text, userData);
            m_DataTables.Add((dataRowType, name), dataTable);
            return dataTable;
        }

        private void OnLoadDataTableSuccess(string assetName, object asset, float duration, object userData)
        {
            (Type dataRowType, string dataTableName, string dataTableNameInType, object rowUserData) = ((Type, string, string, object))userData;
            try
            {
                CreateDataTable(dataRowType, dataTableNameInType, ((TextAsset)asset).text, rowUserData);
            }
            catch (Exception exception)
            {
                Log.Error(string.Format("Can not load data table '{0}' from '{1}': {2}", dataTableName, assetName, exception.Message));
            }
            finally
            {
                m_ResourceComponent.UnloadAsset(asset);
            }
        }

        private void OnLoadDataTableFailure(string assetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            Log.Error(string.Format("Can not load data table '{0}' from '{1}': {2}", (((Type, string, string, object))userData).Item2, assetName, errorMessage));
        }
    }
}
