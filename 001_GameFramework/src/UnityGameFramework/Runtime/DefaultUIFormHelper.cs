/*
 * Turns a loaded UI form prefab into a live form. InstantiateUIForm clones the asset, and
 * CreateUIForm puts the clone under the group helper's transform and returns its UIForm component.
 * ReleaseUIForm unloads the asset through the resource component and destroys the clone.
 */
using GameFramework;
using GameFramework.UI;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 默认界面辅助器。A form instance is a clone of its prefab asset, placed under its group's helper object.
    /// </summary>
    internal sealed class DefaultUIFormHelper : IUIFormHelper
    {
        private readonly ResourceComponent m_ResourceComponent;

        public DefaultUIFormHelper(ResourceComponent resourceComponent)
        {
            m_ResourceComponent = resourceComponent;
        }

        public object InstantiateUIForm(object uiFormAsset)
        {
            return Object.Instantiate((Object)uiFormAsset);
        }

        public IUIForm CreateUIForm(object uiFormInstance, IUIGroup uiGroup, object userData)
        {
            GameObject gameObject = uiFormInstance as GameObject;
            if (gameObject == null)
            {
                Log.Error("UI form instance is invalid.");
                return null;
            }

            Transform transform = gameObject.transform;
            // The group helper must be a MonoBehaviour for this cast. SetParent keeps world
            // position by default, so local scale is reset to one on the next line.
            transform.SetParent(((MonoBehaviour)uiGroup.Helper).transform);
            transform.localScale = Vector3.one;
            // Reuses a UIForm already on the prefab, or adds one if there is none.
            return gameObject.GetOrAddComponent<UIForm>();
        }

        public void ReleaseUIForm(object uiFormAsset, object uiFormInstance)
        {
            m_ResourceComponent.UnloadAsset(uiFormAsset);
            Object.Destroy((Object)uiFormInstance);
        }
    }
}
