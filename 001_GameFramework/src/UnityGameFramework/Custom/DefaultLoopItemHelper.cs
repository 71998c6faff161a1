/*
 * Turns pooled instances into loop items for the loop item manager: it clones a template object,
 * attaches or reuses a LoopItem component on a cloned GameObject, and destroys released objects.
 */
using GameFramework;
using GameFramework.UI.Extension;
using UnityEngine;

namespace UnityGameFramework.Custom
{
    /// <summary>
    /// 默认LoopItem辅助器。
    /// </summary>
    public class DefaultLoopItemHelper : LoopItemHelperBase
    {
        /// <summary>
        /// 根据LoopItem目标，创建真正的LoopItem。
        /// </summary>
        /// <param name="loopItemInstance">LoopItem目标。</param>
        /// <param name="userData">用户自定义数据。</param>
        /// <returns>LoopItem实例。</returns>
        public override ILoopItem CreateLoopItem(object loopItemInstance, object userData)
        {
            GameObject gameObject = loopItemInstance as GameObject;
            // A null instance, or one that is not a GameObject, is logged and gives null rather
            // than an exception.
            if (gameObject == null)
            {
                Log.Error("loopItem Instance is invalid.");
                return null;
            }

            return gameObject.GetOrAddComponent<LoopItem>();
        }

        public override object InstantiateLoopItem(object loopItemInstance)
        {
            // The cast throws if the argument is not a UnityEngine.Object.
            return Instantiate((Object) loopItemInstance);
        }

        public override void RealseLoopItem(object loopItem)
        {
            // Unity destroys the object at the end of the current frame, not immediately.
            DestroyObject((Object)loopItem);
        }
    }
}
