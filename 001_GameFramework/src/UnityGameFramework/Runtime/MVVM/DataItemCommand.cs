using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityGameFramework.Runtime.MVVM
{
    /// <summary>
    /// 数据命令（项）。
    /// </summary>
    public class DataItemCommand : DataCommand
    {
        
    }
}
