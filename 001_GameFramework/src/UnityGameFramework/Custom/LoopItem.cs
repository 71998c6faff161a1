/*
 * A UI list item component that records its pool id, its asset name and whether it was freshly
 * created, switches its GameObject on and off for show and hide, and exposes chosen child nodes to
 * Lua. loadGameObjects fills a Lua table with one sub-table per injected GameObject. Each
 * sub-table holds that object and those of its components whose types appear in
 * LoopItemUtil.exportTolua. The filled table is then kept as self. Reset and OnDestroy dispose
 * self, so the Lua reference is released when the item is destroyed or loaded again.
 */
using System;
using GameFramework;
using GameFramework.UI.Extension;
using UnityEngine;
using UnityEngine.UI;

namespace UnityGameFramework.Custom
{
    /// <summary>
    /// 循环项
    /// </summary>
    [RequireComponent(typeof(LayoutElement))]
    public sealed class LoopItem : MonoBehaviour, ILoopItem
    {
        /// <summary>
        /// 将本对象直接到lua
        /// </summary>

        [Header("要导入到lua的组件")]
        [SerializeField]
        GameObject[] Injections;      //要逐个引用的节点

        /// <summary>
        /// The Lua table last passed to loadGameObjects; this component owns it and Reset disposes
        /// it.
        /// </summary>
        public LuaInterface.LuaTable self;

        /// <summary>
        /// Scratch field reused by loadGameObjects for the injected node it is currently handling.
        /// </summary>
        GameObject go= null;

        private RectTransform m_RectTranform;
        private string m_LoopItemAssetName;
        private bool m_IsNewInstance;
        private int m_LoopItemId;


        public RectTransform CachedTransform
        {
            get { return m_RectTranform; }
        }

        /// <summary>
        /// 是否为新实例。
        /// </summary>
        public bool IsNewInstance
        {
            get { return m_IsNewInstance; }
        }

        /// <summary>
        /// 获取循环加载实例资源名称。
        /// </summary>
        public string LoopItemAssetName
        {
            get { return m_LoopItemAssetName; }
            set { m_LoopItemAssetName = value; }
        }

        /// <summary>
        /// 获取循环加载编号。
        /// </summary>
        public int LoopItemId
        {
            get { return m_LoopItemId; }
        }

        /// <summary>
        /// 获取循环加载实例对象。
        /// </summary>
        public GameObject LoopItemObj
        {
            get { return gameObject; }
        }

        /// <summary>
        /// 初始化循环加载实例。
        /// </summary>
        /// <param name="loopItemId">循环加载编号。</param>
        /// <param name="loopItemAssetName">循环加载实例资源名称。</param>
        /// <param name="isNewInistance">循环加载实例是否为新实例。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void Init(int loopItemId, string loopItemAssetName, bool isNewInistance, object userData)
        {
            m_LoopItemId = loopItemId;
            m_LoopItemAssetName = loopItemAssetName;
            m_IsNewInstance = isNewInistance;

            // A reused instance keeps the RectTransform cached by its first Init, so only a new
            // instance looks it up.
            if (!isNewInistance)
            {
                return;
            }

            // If the component is missing, the error is logged and CachedTransform stays null.
            m_RectTranform = GetComponent<RectTransform>();
            if (m_RectTranform == null)
            {
                Log.Error("RectTransform is invalid.");
                return;
            }
        }

        /// <summary>
        /// 实例隐藏。
        /// </summary>
        /// <param name="userData">用户自定义数据。</param>
        public void OnHide(object userData)
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// 实例回收。
        /// </summary>
        public void OnRecycle()
        {
            // Only the id is cleared; the asset name, the new-instance flag and the cached
            // transform survive recycling.
            m_LoopItemId = 0;
        }

        /// <summary>
        /// 实例显示。
        /// </summary>
        /// <param name="userData">用户自定义数据。</param>
        public void OnShow(object userData)
        {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// 实例轮询。
        /// </summary>
        /// <param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
        /// <param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
        public void OnUpdate(float elapseSeconds, float realElapseSeconds)
        {
        }

        public void loadGameObjects(LuaInterface.LuaTable table)
        {
            // With no injections the table is neither filled nor stored, and any earlier self is
            // kept.
            if(Injections==null)
            {
                return;
            }

            for (int i = 0; i < Injections.Length; ++i)
            {
                go = Injections[i];
                if (go == null) continue;

                // Sub-tables are keyed by node name, so two injected nodes with the same name
                // share one sub-table and overwrite each other's entries.
                LuaInterface.LuaTable subtable = table.GetTable<LuaInterface.LuaTable>(go.name);//创建一个子表
                if (subtable == null)
                {
                    table.AddTable(go.name);
                    subtable = table.GetTable<LuaInterface.LuaTable>(go.name);
                }

                // Lua code must read the node under this key exactly as it is spelled here.
                subtable.SetTable("gameObejct", go);//将一个节点存到一个table中

                Component[] components = go.GetComponents<Component>();
                foreach (Component component in components)
                {

                    // Matching uses the concrete runtime type, so a component is exported only if
                    // its own type is listed.
                    Type componentType = component.GetType();
                    
                    //判断是否需要进行导入到lua
                    if (GameFramework.Utility.LoopItemUtil.exportTolua.Contains(componentType))
                    {
                        // The key is the short type name, so a Button is stored under Button; a
                        // second component of the same type on the node replaces the first.
                        subtable.SetTable(componentType.Name, component);
                    }
                }
                // This releases only the C# handle; the sub-table stays in the parent table.
                subtable.Dispose();
            }


            // Disposes the previously held table before the new one is stored, so a repeated load
            // does not keep the old reference alive.
            Reset();


            self = table;
        }

        public void OnDestroy()
        {
            Reset();
        }

        public void Reset()
        {
            // Null check lets Reset run twice, for example from OnDestroy after an explicit Reset.
            if (self != null) self.Dispose();
            self = null;
        }

    }
}
