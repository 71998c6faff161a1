using System;

namespace GameFramework.DataTable
{
    /// <summary>
    /// 数据表基类。
    /// </summary>
    public abstract class DataTableBase
    {
        /// <summary>
        /// 初始化数据表基类的新实例。
        /// </summary>
        /// <param name="name">数据表名称。</param>
        protected DataTableBase(string name)
        {
            Name = name ?? string.Empty;
        }

        /// <summary>
        /// 获取数据表名称。
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取数据表行的类型。
        /// </summary>
        public abstract Type Type
        {
            get;
        }

        /// <summary>
        /// 获取数据表行数。
        /// </summary>
        public abstract int Count
        {
            get;
        }

        /// <summary>
        /// 获取数据表行。
        /// </summary>
        /// <param name="id">数据表行的编号。</param>
        /// <returns>数据表行，不存在时为空。</returns>
        public abstract IDataRow GetDataRow(int id);

        /// <summary>
        /// 解析数据表文本并增加数据表行：每个非空且不以 # 开头的行是一个数据表行。
        /// </summary>
        /// <param name="text">数据表文本。</param>
        /// <param name="userData">用户自定义数据。</param>
        internal void AddDataRows(string text, object userData)
        {
            foreach (string line in text.Split('\n'))
            {
                string dataRowString = line.TrimEnd('\r');
                if (dataRowString.Trim().Length == 0 || dataRowString.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }

                AddDataRow(dataRowString, userData);
            }
        }

        /// <summary>
        /// 增加数据表行。
        /// </summary>
        /// <param name="dataRowString">要解析的数据表行字符串。</param>
        /// <param name="userData">用户自定义数据。</param>
        protected abstract void AddDataRow(string dataRowString, object userData);
    }
}
