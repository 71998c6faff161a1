/*
 * Two data sources that pass ProvideData on to onLoadNextItemHandler and then record the index.
 * Also a serializable prefab source that binds a template and an asset name to LoopItemComponent.
 * GetObject spawns through ShowLoopItem and ReturnObject hands back through HideLoopItem.
 * SetSpawnParams must be called before either, since it looks up and caches the component.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityGameFramework.Custom;
using UnityGameFramework.Runtime;

namespace GameFramework.UI.Extension
{
    public class LoopScrollSendIndexSource : LoopScrollDataSource
    {
        public LoopScrollSendIndexSource()
        {
        }

        public override void ProvideData(Transform transform, int idx)
        {
            // The handler starts as an empty delegate, so the else branch is reached only if it
            // was set to null.
            if (onLoadNextItemHandler != null)
            {
                onLoadNextItemHandler(transform, idx);
            }
            else
            {
                Debug.Log("onLoadNextItemHandler 不存在");
            }

            // idx is set after the handler runs, so during the call the property still holds the
            // previous index.
            this.idx = idx;
        }
    }

    public class LoopScrollArraySource<T> : LoopScrollDataSource
    {
        T[] objectsToFill;

        public LoopScrollArraySource(T[] objectsToFill)
        {
            this.objectsToFill = objectsToFill;
        }

        public override void ProvideData(Transform transform, int idx)
        {
            if (onLoadNextItemHandler != null)
            {
                onLoadNextItemHandler(transform, idx);
            }
            else
            {
                Debug.Log("onLoadNextItemHandler 不存在");
            }

            this.idx = idx;
        }
    }

    [Serializable]
    public class LoopScrollPrefabSource
    {
        private LoopItemComponent m_LoopItemComponent;
        
        [SerializeField]
        private GameObject loopItemTemplate;
        
        /// <summary>
        /// 循环项资源名称
        /// </summary>
        private string m_LoopItemAssetName;

        /// <summary>
        /// 循环项数据数据
        /// </summary>
        private object m_UserData;
        
        /// <summary>
        /// 获取或设置循环项UI资源路径
        /// </summary>
        public string LoopItemAssetName
        {
            get { return m_LoopItemAssetName; }
            set
            {
                m_LoopItemAssetName = value;
            }
        }
        
        public object UserData
        {
            get
            {
                return m_UserData; 
            } 
        }
        

        public void SetSpawnParams(string loopItemAssetName, object userData)
        {
            Debug.Log(loopItemAssetName);
            if (m_LoopItemComponent == null)
            {
                // Looked up on first use only, then cached.
                m_LoopItemComponent = GameEntry.GetComponent<LoopItemComponent>();
            }
            // An empty or null name falls back to the template's GameObject name, which then
            // becomes the pool key.
            if (string.IsNullOrEmpty(loopItemAssetName))
            {
                LoopItemAssetName = loopItemTemplate.name;
            }
            else
            {
                LoopItemAssetName = loopItemAssetName;
            }
            m_UserData = userData;
            //需要在生成之前设置，因为加载器需要
            loopItemTemplate.GetComponent<LoopItem>().LoopItemAssetName = LoopItemAssetName;
        }

        public ILoopItem GetObject()
        {
            // Uses the asset name and user data stored by the last SetSpawnParams call.
            return m_LoopItemComponent.ShowLoopItem(loopItemTemplate, LoopItemAssetName, UserData);
        }

        public void ReturnObject(Transform go)
        {
            // The ILoopItem component is taken from the transform and hidden with null user data.
            // The instance goes back to the pool at the manager's next Update.
            ILoopItem loopItem = go.GetComponent<ILoopItem>();
            m_LoopItemComponent.HideLoopItem(loopItem, null);
        }
    }
}
