using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GameFramework
{
    /// <summary>
    /// 实用函数集。
    /// </summary>
    public static partial class Utility
    {
        /// <summary>
        /// 循环项相关的实用函数。
        /// </summary>
        public static class LoopItemUtil
        {
            /// <summary>
            /// 循环项导入到 Lua 的组件类型：LoopItem.loadGameObjects puts an injected node's components of
            /// exactly these types in the node's table, under their type names.
            /// </summary>
            public static readonly List<Type> exportTolua = new List<Type>
            {
                typeof(RectTransform),
                typeof(Text),
                typeof(Image),
                typeof(RawImage),
                typeof(Button),
                typeof(Toggle),
                typeof(LuaLineChart),
                typeof(global::PageView),
                typeof(global::RadioButton),
            };
        }
    }
}
