using UnityEngine;

namespace UnityGameFramework.Runtime.MVVM
{
    /// <summary>
    /// 数据绑定。
    /// </summary>
    public class DataBinding : MonoBehaviour
    {
    }
}
