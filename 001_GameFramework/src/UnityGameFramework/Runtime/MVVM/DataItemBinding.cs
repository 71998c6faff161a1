using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityGameFramework.Runtime.MVVM
{
    /// <summary>
    /// 数据绑定（项）。
    /// </summary>
    public class DataItemBinding : DataBinding
    {
    }
}
