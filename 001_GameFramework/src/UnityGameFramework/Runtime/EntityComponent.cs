/*
 * Shows entities, which are instances of loaded assets that carry a logic component, and keeps
 * them organised by id, by group and by parent and child. ShowEntity first asks the group's
 * instance pool for an unused instance of the asset and shows it at once; otherwise it records the
 * request as loading and asks the resource component for the asset, and one of the two shared
 * callbacks later finishes or drops the request. Hiding runs that path backwards: children are
 * hidden first, and then the instance goes back to the pool. A per-request serial number lets a
 * request that was cancelled while loading be recognised when its callback arrives, even if the
 * same entity id has been shown again since.
 */
using GameFramework;
using GameFramework.Entity;
using GameFramework.ObjectPool;
using GameFramework.Resource;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 实体组件。An entity's asset is loaded through the resource component and instantiated under its
    /// group; the instance of a hidden entity stays in its group's object pool for the next entity of the
    /// same asset, until the pool releases it.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class EntityComponent : GameFrameworkComponent
    {
        /// <summary>
        /// Groups keyed by name. A group owns the instance pool and the scene node that its
        /// entities' instances sit under.
        /// </summary>
        private readonly Dictionary<string, EntityGroup> m_EntityGroups = new Dictionary<string, EntityGroup>();
        /// <summary>
        /// Entities that are currently shown, keyed by id. ShowEntity rejects an id that is already
        /// here or in m_EntitiesBeingLoaded, so at most one live entity or pending load exists per
        /// id.
        /// </summary>
        private readonly Dictionary<int, Entity> m_Entities = new Dictionary<int, Entity>();
        /// <summary>
        /// Entity id mapped to the serial of its pending load request. An entry exists only between
        /// ShowEntity starting a load and that load's callback, or until HideEntity cancels it.
        /// </summary>
        private readonly Dictionary<int, int> m_EntitiesBeingLoaded = new Dictionary<int, int>();
        /// <summary>
        /// Serials of loads that were cancelled before they finished. It is keyed by serial rather
        /// than id: if entity 7 is cancelled (serial 3) and shown again (serial 4), the late
        /// callback for serial 3 is found here and discarded, while serial 4 goes on normally.
        /// </summary>
        private readonly HashSet<int> m_EntitiesToReleaseOnLoad = new HashSet<int>();
        private ResourceComponent m_ResourceComponent = null;
        private LoadAssetCallbacks m_LoadAssetCallbacks = null;
        private Transform m_InstanceRoot = null;
        /// <summary>
        /// Source of request serials. It is pre-incremented, so the first request gets 1, and every
        /// ShowEntity call uses one even when an instance is reused.
        /// </summary>
        private int m_Serial = 0;

        /// <summary>
        /// 获取实体数量。
        /// </summary>
        public int EntityCount
        {
            get
            {
                return m_Entities.Count;
            }
        }

        /// <summary>
        /// 获取实体组数量。
        /// </summary>
        public int EntityGroupCount
        {
            get
            {
                return m_EntityGroups.Count;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            // The callbacks are created once and shared by every load. The ShowEntityInfo passed
            // as user data is what tells them which request finished.
            m_LoadAssetCallbacks = new LoadAssetCallbacks(LoadAssetSuccessCallback, LoadAssetFailureCallback);
            m_InstanceRoot = new GameObject("Entity Instances").transform;
            m_InstanceRoot.SetParent(transform);
        }

        private void Start()
        {
            // The resource component is looked up in Start rather than Awake. If it is missing, a
            // fatal log is written but the component keeps running, and any ShowEntity that needs
            // a load depends on it.
            m_ResourceComponent = GameEntry.GetComponent<ResourceComponent>();
            if (m_ResourceComponent == null)
            {
                Log.Fatal("Resource component is invalid.");
            }
        }

        private void Update()
        {
            // GetAllLoadedEntities returns a copy, so OnUpdate may show or hide entities without
            // breaking this loop. Each logic gets both the scaled and the unscaled frame time.
            foreach (Entity entity in GetAllLoadedEntities())
            {
                if (entity.Logic.IsAvailable)
                {
                    entity.Logic.OnUpdate(Time.deltaTime, Time.unscaledDeltaTime);
                }
            }
        }

        /// <summary>
        /// 是否存在实体组。
        /// </summary>
        /// <param name="entityGroupName">实体组名称。</param>
        /// <returns>是否存在实体组。</returns>
        public bool HasEntityGroup(string entityGroupName)
        {
            return m_EntityGroups.ContainsKey(entityGroupName);
        }

        /// <summary>
        /// 获取实体组。
        /// </summary>
        /// <param name="entityGroupName">实体组名称。</param>
        /// <returns>要获取的实体组；不存在时为空。</returns>
        public IEntityGroup GetEntityGroup(string entityGroupName)
        {
            // TryGetValue leaves the out value null when the name is unknown, so a missing group
            // gives null rather than an exception.
            m_EntityGroups.TryGetValue(entityGroupName, out EntityGroup entityGroup);
            return entityGroup;
        }

        /// <summary>
        /// 获取所有实体组。
        /// </summary>
        /// <returns>所有实体组。</returns>
        public IEntityGroup[] GetAllEntityGroups()
        {
            // Returns a new array, so callers cannot change the dictionary through it.
            return new List<IEntityGroup>(m_EntityGroups.Values).ToArray();
        }

        /// <summary>
        /// 增加实体组。
        /// </summary>
        /// <param name="entityGroupName">实体组名称。</param>
        /// <param name="instanceAutoReleaseInterval">实体实例对象池自动释放可释放对象的间隔秒数。</param>
        /// <param name="instanceCapacity">实体实例对象池容量。</param>
        /// <param name="instanceExpireTime">实体实例对象池对象过期秒数。</param>
        /// <param name="instancePriority">实体实例对象池中实例的默认优先级。</param>
        /// <returns>是否增加实体组成功。</returns>
        public bool AddEntityGroup(string entityGroupName, float instanceAutoReleaseInterval, int instanceCapacity, float instanceExpireTime, int instancePriority)
        {
            // A duplicate name returns false and leaves the existing group and its pool untouched.
            if (HasEntityGroup(entityGroupName))
            {
                return false;
            }

            // Each group gets its own node under the instance root, and shown instances of that
            // group are placed under it.
            Transform helper = new GameObject(string.Format("Entity Group - {0}", entityGroupName)).transform;
            helper.SetParent(m_InstanceRoot);
            m_EntityGroups.Add(entityGroupName, new EntityGroup(entityGroupName, instanceAutoReleaseInterval, instanceCapacity, instanceExpireTime, instancePriority, helper));
            return true;
        }

        /// <summary>
        /// 是否存在实体。
        /// </summary>
        /// <param name="entityId">实体编号。</param>
        /// <returns>是否存在实体。</returns>
        public bool HasEntity(int entityId)
        {
            return m_Entities.ContainsKey(entityId);
        }

        /// <summary>
        /// 是否存在实体。
        /// </summary>
        /// <param name="entityAssetName">实体资源名称。</param>
        /// <returns>是否存在实体。</returns>
        public bool HasEntity(string entityAssetName)
        {
            // Shares the linear scan of GetEntities, so it costs a walk over every shown entity.
            return GetEntity(entityAssetName) != null;
        }

        /// <summary>
        /// 获取实体。
        /// </summary>
        /// <param name="entityId">实体编号。</param>
        /// <returns>实体；不存在时为空。</returns>
        public Entity GetEntity(int entityId)
        {
            m_Entities.TryGetValue(entityId, out Entity entity);
            return entity;
        }

        /// <summary>
        /// 获取实体。
        /// </summary>
        /// <param name="entityAssetName">实体资源名称。</param>
        /// <returns>要获取的实体；不存在时为空。</returns>
        public Entity GetEntity(string entityAssetName)
        {
            // With several matches it returns whichever comes first in dictionary enumeration,
            // which is not a defined order.
            Entity[] entities = GetEntities(entityAssetName);
            return entities.Length > 0 ? entities[0] : null;
        }

        /// <summary>
        /// 获取实体。
        /// </summary>
        /// <param name="entityAssetName">实体资源名称。</param>
        /// <returns>要获取的实体。</returns>
        public Entity[] GetEntities(string entityAssetName)
        {
            // Compares asset names by string equality across all shown entities, and returns an
            // empty array when none match.
            return new List<Entity>(m_Entities.Values).FindAll(entity => entity.EntityAssetName == entityAssetName).ToArray();
        }

        /// <summary>
        /// 获取所有已加载的实体。
        /// </summary>
        /// <returns>所有已加载的实体。</returns>
        public Entity[] GetAllLoadedEntities()
        {
            return new List<Entity>(m_Entities.Values).ToArray();
        }

        /// <summary>
        /// 获取所有正在加载实体的编号。
        /// </summary>
        /// <returns>所有正在加载实体的编号。</returns>
        public int[] GetAllLoadingEntityIds()
        {
            return new List<int>(m_EntitiesBeingLoaded.Keys).ToArray();
        }

        /// <summary>
        /// 是否正在加载实体。
        /// </summary>
        /// <param name="entityId">实体编号。</param>
        /// <returns>是否正在加载实体。</returns>
        public bool IsLoadingEntity(int entityId)
        {
            return m_EntitiesBeingLoaded.ContainsKey(entityId);
        }

        /// <summary>
        /// 是否是合法的实体。
        /// </summary>
        /// <param name="entity">实体。</param>
        /// <returns>实体是否合法。</returns>
        public bool IsValidEntity(Entity entity)
        {
            // Checks identity, not just the id. An old reference whose id now belongs to a newer
            // entity gives false.
            return entity != null && GetEntity(entity.Id) == entity;
        }

        /// <summary>
        /// 显示实体。
        /// </summary>
        /// <param name="entityId">实体编号。</param>
        /// <param name="entityLogicType">实体逻辑类型。</param>
        /// <param name="entityAssetName">实体资源名称。</param>
        /// <param name="entityGroupName">实体组名称。</param>
        public void ShowEntity(int entityId, Type entityLogicType, string entityAssetName, string entityGroupName)
        {
            ShowEntity(entityId, entityLogicType, entityAssetName, entityGroupName, null);
        }

        /// <summary>
        /// 显示实体：有该资源的空闲实例时立即显示，否则加载资源后显示。
        /// </summary>
        /// <param name="entityId">实体编号。</param>
        /// <param name="entityLogicType">实体逻辑类型。</param>
        /// <param name="entityAssetName">实体资源名称。</param>
        /// <param name="entityGroupName">实体组名称。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void ShowEntity(int entityId, Type entityLogicType, string entityAssetName, string entityGroupName, object userData)
        {
            // All checks run before any state changes, so a throw here leaves the component
            // exactly as it was.
            if (entityLogicType == null || !typeof(EntityLogic).IsAssignableFrom(entityLogicType))
            {
                throw new GameFrameworkException("Entity logic type is invalid.");
            }

            if (!m_EntityGroups.TryGetValue(entityGroupName, out EntityGroup entityGroup))
            {
                throw new GameFrameworkException(string.Format("Entity group '{0}' is not exist.", entityGroupName));
            }

            // An id that is shown, or still loading, cannot be shown again until it is hidden; for
            // a loading id, HideEntity cancels the load.
            if (HasEntity(entityId))
            {
                throw new GameFrameworkException(string.Format("Entity id '{0}' is already exist.", entityId));
            }

            if (IsLoadingEntity(entityId))
            {
                throw new GameFrameworkException(string.Format("Entity '{0}' is already being loaded.", entityId));
            }

            // The info record carries the serial, the group and the user data through the
            // asynchronous load to the callbacks.
            ShowEntityInfo showEntityInfo = new ShowEntityInfo(++m_Serial, entityId, entityLogicType, entityGroup, userData);
            // Spawn is asked by asset name. A null result means the pool had no instance it could
            // hand out for this asset.
            EntityInstanceObject instance = entityGroup.InstancePool.Spawn(entityAssetName);
            if (instance == null)
            {
                // Registering the id before the load starts means that a HideEntity arriving
                // before the callback can find and cancel it.
                m_EntitiesBeingLoaded.Add(entityId, showEntityInfo.SerialId);
                m_ResourceComponent.LoadAsset(entityAssetName, m_LoadAssetCallbacks, showEntityInfo);
                return;
            }

            // Reuse path: the entity is shown synchronously, so OnShow has run before ShowEntity
            // returns.
            InternalShowEntity(entityAssetName, (GameObject)instance.Target, showEntityInfo);
        }

        /// <summary>
        /// 隐藏实体。
        /// </summary>
        /// <param name="entityId">实体编号。</param>
        public void HideEntity(int entityId)
        {
            HideEntity(entityId, null);
        }

        /// <summary>
        /// 隐藏实体：正在加载的实体在加载完成后释放，已显示的实体连同其子实体隐藏，实例回到实体组的对象池。
        /// </summary>
        /// <param name="entityId">实体编号。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void HideEntity(int entityId, object userData)
        {
            // A pending load cannot be stopped. Its serial is marked so that the callback throws
            // the result away, and the id is freed at once for a new ShowEntity.
            if (m_EntitiesBeingLoaded.TryGetValue(entityId, out int serialId))
            {
                m_EntitiesToReleaseOnLoad.Add(serialId);
                m_EntitiesBeingLoaded.Remove(entityId);
                return;
            }

            Entity entity = GetEntityOrThrow(entityId);
            // Copied to an array because each child's HideEntity detaches it, which removes it
            // from this list while the loop runs.
            foreach (Entity childEntity in entity.m_ChildEntities.ToArray())
            {
                // Recursive, so a whole subtree is hidden bottom-up before the parent itself.
                HideEntity(childEntity.Id, userData);
            }

            // Detaching must come before removal from m_Entities, because DetachEntity looks the
            // child up with GetEntityOrThrow and would throw once it is gone.
            DetachEntity(entity, userData);
            m_Entities.Remove(entityId);
            EntityGroup entityGroup = (EntityGroup)entity.EntityGroup;
            entityGroup.Entities.Remove(entity);
            // OnHide runs after the entity is removed from the maps, so HasEntity already reports
            // false for this id during the callback.
            entity.Logic.OnHide(userData);
            // The instance goes back to the group's pool for reuse, and the pool is then asked to
            // release what it can.
            entityGroup.InstancePool.Unspawn(entity.gameObject);
            entityGroup.InstancePool.Release();
        }

        /// <summary>
        /// 隐藏实体。
        /// </summary>
        /// <param name="entity">实体。</param>
        public void HideEntity(Entity entity)
        {
            HideEntity(entity.Id, null);
        }

        /// <summary>
        /// 隐藏实体。
        /// </summary>
        /// <param name="entity">实体。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void HideEntity(Entity entity, object userData)
        {
            HideEntity(entity.Id, userData);
        }

        /// <summary>
        /// 隐藏所有已加载的实体。
        /// </summary>
        public void HideAllLoadedEntities()
        {
            HideAllLoadedEntities(null);
        }

        /// <summary>
        /// 隐藏所有已加载的实体。
        /// </summary>
        /// <param name="userData">用户自定义数据。</param>
        public void HideAllLoadedEntities(object userData)
        {
            // The snapshot can hold children that were already hidden along with an earlier parent
            // in this loop. IsValidEntity skips them, because HideEntity would throw on an id that
            // is no longer shown.
            foreach (Entity entity in GetAllLoadedEntities())
            {
                if (IsValidEntity(entity))
                {
                    HideEntity(entity.Id, userData);
                }
            }
        }

        /// <summary>
        /// 隐藏所有正在加载的实体。
        /// </summary>
        public void HideAllLoadingEntities()
        {
            // Cancels every pending load in one step: all their serials are marked for release,
            // and all loading ids become free.
            m_EntitiesToReleaseOnLoad.UnionWith(m_EntitiesBeingLoaded.Values);
            m_EntitiesBeingLoaded.Clear();
        }

        /// <summary>
        /// 获取父实体。
        /// </summary>
        /// <param name="childEntityId">要获取父实体的子实体的实体编号。</param>
        /// <returns>子实体的父实体；没有时为空。</returns>
        public Entity GetParentEntity(int childEntityId)
        {
            // Throws for an id that is not shown; for a shown entity without a parent it returns
            // null.
            return GetEntityOrThrow(childEntityId).m_ParentEntity;
        }

        /// <summary>
        /// 获取父实体。
        /// </summary>
        /// <param name="childEntity">要获取父实体的子实体。</param>
        /// <returns>子实体的父实体；没有时为空。</returns>
        public Entity GetParentEntity(Entity childEntity)
        {
            return GetParentEntity(childEntity.Id);
        }

        /// <summary>
        /// 获取子实体。
        /// </summary>
        /// <param name="parentEntityId">要获取子实体的父实体的实体编号。</param>
        /// <returns>子实体数组。</returns>
        public Entity[] GetChildEntities(int parentEntityId)
        {
            return GetEntityOrThrow(parentEntityId).m_ChildEntities.ToArray();
        }

        /// <summary>
        /// 获取子实体。
        /// </summary>
        /// <param name="parentEntity">要获取子实体的父实体。</param>
        /// <returns>子实体数组。</returns>
        public Entity[] GetChildEntities(Entity parentEntity)
        {
            return GetChildEntities(parentEntity.Id);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, int parentEntityId)
        {
            // Every AttachEntity overload resolves ids to entities with GetEntityOrThrow, defaults
            // missing arguments to null, and ends in the version that takes a Transform.
            AttachEntity(GetEntityOrThrow(childEntityId), GetEntityOrThrow(parentEntityId), (string)null, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, Entity parentEntity)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), parentEntity, (string)null, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, int parentEntityId)
        {
            AttachEntity(childEntity, GetEntityOrThrow(parentEntityId), (string)null, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, Entity parentEntity)
        {
            AttachEntity(childEntity, parentEntity, (string)null, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, int parentEntityId, string parentTransformPath)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), GetEntityOrThrow(parentEntityId), parentTransformPath, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, Entity parentEntity, string parentTransformPath)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), parentEntity, parentTransformPath, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, int parentEntityId, string parentTransformPath)
        {
            AttachEntity(childEntity, GetEntityOrThrow(parentEntityId), parentTransformPath, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, Entity parentEntity, string parentTransformPath)
        {
            AttachEntity(childEntity, parentEntity, parentTransformPath, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, int parentEntityId, Transform parentTransform)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), GetEntityOrThrow(parentEntityId), parentTransform, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, Entity parentEntity, Transform parentTransform)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), parentEntity, parentTransform, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, int parentEntityId, Transform parentTransform)
        {
            AttachEntity(childEntity, GetEntityOrThrow(parentEntityId), parentTransform, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, Entity parentEntity, Transform parentTransform)
        {
            AttachEntity(childEntity, parentEntity, parentTransform, null);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, int parentEntityId, object userData)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), GetEntityOrThrow(parentEntityId), (string)null, userData);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, Entity parentEntity, object userData)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), parentEntity, (string)null, userData);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, int parentEntityId, object userData)
        {
            AttachEntity(childEntity, GetEntityOrThrow(parentEntityId), (string)null, userData);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, Entity parentEntity, object userData)
        {
            AttachEntity(childEntity, parentEntity, (string)null, userData);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, int parentEntityId, string parentTransformPath, object userData)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), GetEntityOrThrow(parentEntityId), parentTransformPath, userData);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, Entity parentEntity, string parentTransformPath, object userData)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), parentEntity, parentTransformPath, userData);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, int parentEntityId, string parentTransformPath, object userData)
        {
            AttachEntity(childEntity, GetEntityOrThrow(parentEntityId), parentTransformPath, userData);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, int parentEntityId, Transform parentTransform, object userData)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), GetEntityOrThrow(parentEntityId), parentTransform, userData);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(int childEntityId, Entity parentEntity, Transform parentTransform, object userData)
        {
            AttachEntity(GetEntityOrThrow(childEntityId), parentEntity, parentTransform, userData);
        }

        /// <summary>
        /// 附加子实体。
        /// </summary>
        public void AttachEntity(Entity childEntity, int parentEntityId, Transform parentTransform, object userData)
        {
            AttachEntity(childEntity, GetEntityOrThrow(parentEntityId), parentTransform, userData);
        }

        /// <summary>
        /// 附加子实体：父实体下找不到该路径时附加到父实体上。
        /// </summary>
        /// <param name="childEntity">要附加的子实体。</param>
        /// <param name="parentEntity">被附加的父实体。</param>
        /// <param name="parentTransformPath">相对于被附加父实体的位置；为空时为父实体本身。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void AttachEntity(Entity childEntity, Entity parentEntity, string parentTransformPath, object userData)
        {
            // The path is looked up with Transform.Find relative to the parent's root. For
            // example, "Body/Hand" means the child "Hand" under the child "Body".
            Transform parentTransform = parentEntity.Logic.CachedTransform;
            if (!string.IsNullOrEmpty(parentTransformPath))
            {
                parentTransform = parentTransform.Find(parentTransformPath);
                if (parentTransform == null)
                {
                    // A missing path is not an error: after the warning the child is attached to
                    // the parent's root transform.
                    Log.Warning("Can not find transform path '{0}' from parent entity '{1}'.", parentTransformPath, parentEntity.Logic.Name);
                    parentTransform = parentEntity.Logic.CachedTransform;
                }
            }

            AttachEntity(childEntity, parentEntity, parentTransform, userData);
        }

        /// <summary>
        /// 附加子实体：已有父实体的子实体先解除，再移到父实体的位置下。
        /// </summary>
        /// <param name="childEntity">要附加的子实体。</param>
        /// <param name="parentEntity">被附加的父实体。</param>
        /// <param name="parentTransform">被附加父实体的位置；为空时为父实体本身。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void AttachEntity(Entity childEntity, Entity parentEntity, Transform parentTransform, object userData)
        {
            // Attaching an entity to itself is rejected before any state changes.
            if (childEntity.Id == parentEntity.Id)
            {
                throw new GameFrameworkException("Can not attach entity when child entity id equals to parent entity id.");
            }

            // Both entities are checked only for being shown under their id; an unknown id throws
            // before anything changes.
            GetEntityOrThrow(childEntity.Id);
            GetEntityOrThrow(parentEntity.Id);
            // An entity has at most one parent, so any earlier attachment is undone first, with
            // its detach callbacks getting the same user data.
            DetachEntity(childEntity, userData);
            if (parentTransform == null)
            {
                parentTransform = parentEntity.Logic.CachedTransform;
            }

            // Links are recorded before the callbacks, so both logics already see the new relation
            // inside OnAttached and OnAttachTo.
            childEntity.m_ParentEntity = parentEntity;
            parentEntity.m_ChildEntities.Add(childEntity);
            // The parent is notified first and then the child, and both receive the same target
            // transform.
            parentEntity.Logic.OnAttached(childEntity.Logic, parentTransform, userData);
            childEntity.Logic.OnAttachTo(parentEntity.Logic, parentTransform, userData);
        }

        /// <summary>
        /// 解除子实体。
        /// </summary>
        /// <param name="childEntityId">要解除的子实体的实体编号。</param>
        public void DetachEntity(int childEntityId)
        {
            DetachEntity(GetEntityOrThrow(childEntityId), null);
        }

        /// <summary>
        /// 解除子实体。
        /// </summary>
        /// <param name="childEntityId">要解除的子实体的实体编号。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void DetachEntity(int childEntityId, object userData)
        {
            DetachEntity(GetEntityOrThrow(childEntityId), userData);
        }

        /// <summary>
        /// 解除子实体。
        /// </summary>
        /// <param name="childEntity">要解除的子实体。</param>
        public void DetachEntity(Entity childEntity)
        {
            DetachEntity(childEntity, null);
        }

        /// <summary>
        /// 解除子实体：子实体回到附加前的位置下；没有父实体时什么也不做。
        /// </summary>
        /// <param name="childEntity">要解除的子实体。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void DetachEntity(Entity childEntity, object userData)
        {
            // Throws if the child is not shown. A shown entity without a parent returns quietly.
            Entity parentEntity = GetEntityOrThrow(childEntity.Id).m_ParentEntity;
            if (parentEntity == null)
            {
                return;
            }

            // The links are cleared before the callbacks, so in OnDetached and OnDetachFrom
            // neither side still lists the other.
            parentEntity.m_ChildEntities.Remove(childEntity);
            childEntity.m_ParentEntity = null;
            parentEntity.Logic.OnDetached(childEntity.Logic, userData);
            childEntity.Logic.OnDetachFrom(parentEntity.Logic, userData);
        }

        /// <summary>
        /// 解除所有子实体。
        /// </summary>
        /// <param name="parentEntityId">被解除的父实体的实体编号。</param>
        public void DetachChildEntities(int parentEntityId)
        {
            DetachChildEntities(GetEntityOrThrow(parentEntityId), null);
        }

        /// <summary>
        /// 解除所有子实体。
        /// </summary>
        /// <param name="parentEntityId">被解除的父实体的实体编号。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void DetachChildEntities(int parentEntityId, object userData)
        {
            DetachChildEntities(GetEntityOrThrow(parentEntityId), userData);
        }

        /// <summary>
        /// 解除所有子实体。
        /// </summary>
        /// <param name="parentEntity">被解除的父实体。</param>
        public void DetachChildEntities(Entity parentEntity)
        {
            DetachChildEntities(parentEntity, null);
        }

        /// <summary>
        /// 解除所有子实体。
        /// </summary>
        /// <param name="parentEntity">被解除的父实体。</param>
        /// <param name="userData">用户自定义数据。</param>
        public void DetachChildEntities(Entity parentEntity, object userData)
        {
            // GetChildEntities returns a copy, which matters because each DetachEntity removes an
            // item from the parent's live list.
            foreach (Entity childEntity in GetChildEntities(parentEntity.Id))
            {
                DetachEntity(childEntity, userData);
            }
        }

        /// <summary>
        /// 设置实体实例是否被加锁；加锁的实例不会被释放。
        /// </summary>
        /// <param name="entity">实体。</param>
        /// <param name="locked">实体实例是否被加锁。</param>
        public void SetInstanceLocked(Entity entity, bool locked)
        {
            ((EntityGroup)entity.EntityGroup).InstancePool.SetLocked(entity.gameObject, locked);
        }

        /// <summary>
        /// 设置实体实例的优先级；优先级低的实例先被释放。
        /// </summary>
        /// <param name="entity">实体。</param>
        /// <param name="priority">实体实例优先级。</param>
        public void SetInstancePriority(Entity entity, int priority)
        {
            ((EntityGroup)entity.EntityGroup).InstancePool.SetPriority(entity.gameObject, priority);
        }

        /// <summary>
        /// Shared guard that turns an unknown or no longer shown id into an exception naming that
        /// id.
        /// </summary>
        private Entity GetEntityOrThrow(int entityId)
        {
            Entity entity = GetEntity(entityId);
            if (entity == null)
            {
                throw new GameFrameworkException(string.Format("Can not find entity '{0}'.", entityId));
            }

            return entity;
        }

        private void InternalShowEntity(string entityAssetName, GameObject instance, ShowEntityInfo showEntityInfo)
        {
            // Places the instance under its group's node, whether it has just been instantiated or
            // comes back from the pool.
            instance.transform.SetParent(showEntityInfo.EntityGroup.Helper);
            // A reused instance keeps the Entity component from its previous use, and its fields
            // are overwritten here.
            Entity entity = instance.GetOrAddComponent<Entity>();
            entity.Id = showEntityInfo.EntityId;
            entity.EntityAssetName = entityAssetName;
            entity.EntityGroup = showEntityInfo.EntityGroup;
            // The entity is registered before any logic callback, so OnInit and OnShow can already
            // find it by id.
            m_Entities.Add(entity.Id, entity);
            showEntityInfo.EntityGroup.Entities.Add(entity);
            // A reused instance may carry a logic of another type from its previous entity. That
            // component is destroyed and cleared so that the check below adds the requested type.
            if (entity.Logic != null && entity.Logic.GetType() != showEntityInfo.EntityLogicType)
            {
                Destroy(entity.Logic);
                entity.Logic = null;
            }

            if (entity.Logic == null)
            {
                entity.Logic = (EntityLogic)instance.AddComponent(showEntityInfo.EntityLogicType);
                // OnInit runs only when a logic component is newly added. A reused instance with a
                // matching logic goes straight to OnShow.
                entity.Logic.OnInit(showEntityInfo.UserData);
            }

            // OnShow runs on every show, reused or new, with this request's user data.
            entity.Logic.OnShow(showEntityInfo.UserData);
        }

        private void LoadAssetSuccessCallback(string entityAssetName, object entityAsset, float duration, object userData)
        {
            ShowEntityInfo showEntityInfo = (ShowEntityInfo)userData;
            // Remove both tests and clears the mark. A cancelled request unloads the asset it just
            // got and shows nothing.
            if (m_EntitiesToReleaseOnLoad.Remove(showEntityInfo.SerialId))
            {
                m_ResourceComponent.UnloadAsset(entityAsset);
                return;
            }

            // Only a request that is still live reaches this line, so the id is cleared from the
            // loading map here.
            m_EntitiesBeingLoaded.Remove(showEntityInfo.EntityId);
            IObjectPool<EntityInstanceObject> instancePool = showEntityInfo.EntityGroup.InstancePool;
            // Each successful load produces a new instance, which is then handed to the pool.
            GameObject instance = (GameObject)Instantiate((UnityEngine.Object)entityAsset);
            // Registered as already spawned, since it is about to be shown. The pool object keeps
            // the asset so that releasing the instance can unload it.
            instancePool.Register(new EntityInstanceObject(entityAssetName, entityAsset, instance, m_ResourceComponent), true);
            // A new instance starts at the group's default priority; SetInstancePriority can
            // change it later.
            instancePool.SetPriority(instance, instancePool.Priority);
            InternalShowEntity(entityAssetName, instance, showEntityInfo);
        }

        private void LoadAssetFailureCallback(string entityAssetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            ShowEntityInfo showEntityInfo = (ShowEntityInfo)userData;
            // A failure for a cancelled request is dropped without a log, because nobody is
            // waiting for it; any other failure frees the id and logs the error.
            if (!m_EntitiesToReleaseOnLoad.Remove(showEntityInfo.SerialId))
            {
                m_EntitiesBeingLoaded.Remove(showEntityInfo.EntityId);
                Log.Error(string.Format("Show entity failure, entity id '{0}', asset name '{1}', error message '{2}'.", showEntityInfo.EntityId, entityAssetName, errorMessage));
            }
        }

        /// <summary>
        /// Immutable bundle of one show request that travels as user data through the asynchronous
        /// load.
        /// </summary>
        private sealed record ShowEntityInfo(int SerialId, int EntityId, Type EntityLogicType, EntityGroup EntityGroup, object UserData);

        /// <summary>
        /// 实体组：its instances are pooled in an object pool of its own.
        /// </summary>
        private sealed class EntityGroup : IEntityGroup
        {
            /// <summary>
            /// Each group creates its own single-spawn pool named after the group and applies the
            /// release interval, capacity, expiry and default priority given to AddEntityGroup.
            /// </summary>
            public EntityGroup(string name, float instanceAutoReleaseInterval, int instanceCapacity, float instanceExpireTime, int instancePriority, Transform helper)
            {
                Name = name;
                InstancePool = GameFrameworkEntry.GetModule<IObjectPoolManager>().CreateSingleSpawnObjectPool<EntityInstanceObject>(string.Format("Entity Instance Pool ({0})", name));
                InstancePool.AutoReleaseInterval = instanceAutoReleaseInterval;
                InstancePool.Capacity = instanceCapacity;
                InstancePool.ExpireTime = instanceExpireTime;
                InstancePool.Priority = instancePriority;
                Helper = helper;
            }

            public string Name { get; }

            /// <summary>
            /// Counts the entities shown in this group, not the instances its pool holds.
            /// </summary>
            public int EntityCount
            {
                get
                {
                    return Entities.Count;
                }
            }

            public Transform Helper { get; }

            /// <summary>
            /// Entities of this group that are shown now. It is kept in step with m_Entities by
            /// InternalShowEntity and HideEntity.
            /// </summary>
            public List<Entity> Entities { get; } = new List<Entity>();

            public IObjectPool<EntityInstanceObject> InstancePool { get; }
        }

        /// <summary>
        /// 实体实例对象：releasing it destroys the instance and unloads its asset.
        /// </summary>
        private sealed class EntityInstanceObject : ObjectBase
        {
            /// <summary>
            /// The loaded asset is kept so that its unload can be paired with the instance's
            /// destruction.
            /// </summary>
            private readonly object m_EntityAsset;
            private readonly ResourceComponent m_ResourceComponent;

            public EntityInstanceObject(string name, object entityAsset, GameObject entityInstance, ResourceComponent resourceComponent) : base(name, entityInstance)
            {
                m_EntityAsset = entityAsset;
                m_ResourceComponent = resourceComponent;
            }

            /// <summary>
            /// Destroys the instance before unloading the asset it was instantiated from.
            /// </summary>
            protected internal override void Release(bool isShutdown)
            {
                Destroy((GameObject)Target);
                m_ResourceComponent.UnloadAsset(m_EntityAsset);
            }
        }
    }
}
