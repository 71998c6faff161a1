using GameFramework.Entity;
using System.Collections.Generic;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 实体。It sits on an entity's instance beside the entity logic and holds what the entity component
    /// knows of it: its id, asset, group and the entities attached to it.
    /// </summary>
    public sealed class Entity : MonoBehaviour
    {
        internal readonly List<Entity> m_ChildEntities = new List<Entity>();
        internal Entity m_ParentEntity = null;

        /// <summary>
        /// 获取实体编号。
        /// </summary>
        public int Id
        {
            get;
            internal set;
        }

        /// <summary>
        /// 获取实体资源名称。
        /// </summary>
        public string EntityAssetName
        {
            get;
            internal set;
        }

        /// <summary>
        /// 获取实体所属的实体组。
        /// </summary>
        public IEntityGroup EntityGroup
        {
            get;
            internal set;
        }

        /// <summary>
        /// 获取实体逻辑。
        /// </summary>
        public EntityLogic Logic
        {
            get;
            internal set;
        }
    }
}
