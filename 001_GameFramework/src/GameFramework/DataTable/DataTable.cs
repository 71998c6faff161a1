/*
 * Holds one table's rows keyed by row Id. The base class's AddDataRows splits the text into lines
 * and calls AddDataRow for each, which parses a fresh T and stores it.
 */
using System;
using System.Collections.Generic;

namespace GameFramework.DataTable
{
    /// <summary>
    /// 数据表。
    /// </summary>
    /// <typeparam name="T">数据表行的类型。</typeparam>
    internal sealed class DataTable<T> : DataTableBase where T : class, IDataRow, new()
    {
        private readonly Dictionary<int, T> m_DataRows = new Dictionary<int, T>();

        public DataTable(string name)
            : base(name)
        {
        }

        public override Type Type
        {
            get
            {
                return typeof(T);
            }
        }

        public override int Count
        {
            get
            {
                return m_DataRows.Count;
            }
        }

        public override IDataRow GetDataRow(int id)
        {
            // A missing id leaves dataRow at its default, so the lookup returns null rather than
            // throwing.
            m_DataRows.TryGetValue(id, out T dataRow);
            return dataRow;
        }

        protected override void AddDataRow(string dataRowString, object userData)
        {
            T dataRow = new T();
            // A row that fails to parse throws, but rows added from earlier lines stay in the
            // table.
            if (!dataRow.ParseDataRow(dataRowString, userData))
            {
                throw new GameFrameworkException(string.Format("Can not parse data row '{0}'.", dataRowString));
            }

            // Ids must be unique: a second row with the same Id throws, and the first row stays
            // stored.
            if (!m_DataRows.TryAdd(dataRow.Id, dataRow))
            {
                throw new GameFrameworkException(string.Format("Already exist data row '{0}'.", dataRow.Id));
            }
        }
    }
}
