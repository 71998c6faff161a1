using GameFramework;
using System;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 辅助器创建器相关的实用函数。
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 创建辅助器。A type name builds a new GameObject with that helper; an empty name uses the custom helper.
        /// </summary>
        /// <typeparam name="T">要创建的辅助器类型。</typeparam>
        /// <param name="helperTypeName">要创建的辅助器类型名称。</param>
        /// <param name="customHelper">若要创建的辅助器类型为空时，使用的自定义辅助器类型。</param>
        /// <returns>创建的辅助器。</returns>
        public static T CreateHelper<T>(string helperTypeName, T customHelper) where T : MonoBehaviour
        {
            if (string.IsNullOrEmpty(helperTypeName))
            {
                if (customHelper == null)
                {
                    Log.Warning("You must set custom helper with '{0}' type first.", typeof(T).FullName);
                    return null;
                }

                return UnityEngine.Object.Instantiate(customHelper);
            }

            Type helperType = Type.GetType(helperTypeName) ?? typeof(Helper).Assembly.GetType(helperTypeName);
            if (helperType == null || !typeof(T).IsAssignableFrom(helperType))
            {
                Log.Warning("Can not find helper type '{0}'.", helperTypeName);
                return null;
            }

            return (T)new GameObject().AddComponent(helperType);
        }
    }
}
