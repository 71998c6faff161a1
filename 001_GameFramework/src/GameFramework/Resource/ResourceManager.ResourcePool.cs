using System;
using System.Collections.Generic;

namespace GameFramework.Resource
{
    internal sealed partial class ResourceManager : GameFrameworkModule, IResourceManager
    {
        /// <summary>
        /// 资源对象池。Objects are kept by name and counted while in use; unused ones are released every
        /// auto-release interval once expired, and the oldest unused first while the pool is over capacity.
        /// </summary>
        private sealed class ResourcePool
        {
            private readonly Dictionary<string, PoolObject> m_Objects = new Dictionary<string, PoolObject>();
            private float m_Time = 0f;
            private float m_AutoReleaseTime = 0f;

            public float AutoReleaseInterval { get; set; } = 60f;

            public int Capacity { get; set; } = 64;

            public float ExpireTime { get; set; } = 60f;

            public int Priority { get; set; }

            public bool Spawn(string name, out object target)
            {
                target = null;
                if (!m_Objects.TryGetValue(name, out PoolObject poolObject))
                {
                    return false;
                }

                poolObject.SpawnCount++;
                target = poolObject.Target;
                return true;
            }

            /// <summary>
            /// Adds an object in use; the release action runs when the pool releases it.
            /// </summary>
            public void Register(string name, object target, Action release)
            {
                m_Objects[name] = new PoolObject { Target = target, SpawnCount = 1, Release = release };
            }

            public bool Unspawn(object target)
            {
                foreach (PoolObject poolObject in m_Objects.Values)
                {
                    if (ReferenceEquals(poolObject.Target, target))
                    {
                        poolObject.SpawnCount = Math.Max(poolObject.SpawnCount - 1, 0);
                        poolObject.LastUseTime = m_Time;
                        return true;
                    }
                }

                return false;
            }

            public void Update(float realElapseSeconds)
            {
                m_Time += realElapseSeconds;
                m_AutoReleaseTime += realElapseSeconds;
                if (m_AutoReleaseTime >= AutoReleaseInterval)
                {
                    m_AutoReleaseTime = 0f;
                    Release(false);
                }
            }

            /// <summary>
            /// Releases the unused objects: all of them, or the expired ones and the oldest beyond capacity.
            /// </summary>
            public void Release(bool all)
            {
                List<KeyValuePair<string, PoolObject>> unused = new List<KeyValuePair<string, PoolObject>>();
                foreach (KeyValuePair<string, PoolObject> pair in m_Objects)
                {
                    if (pair.Value.SpawnCount == 0)
                    {
                        unused.Add(pair);
                    }
                }

                unused.Sort((a, b) => a.Value.LastUseTime.CompareTo(b.Value.LastUseTime));
                int overflow = m_Objects.Count - Capacity;
                foreach (KeyValuePair<string, PoolObject> pair in unused)
                {
                    if (all || overflow-- > 0 || m_Time - pair.Value.LastUseTime >= ExpireTime)
                    {
                        m_Objects.Remove(pair.Key);
                        pair.Value.Release?.Invoke();
                    }
                }
            }

            private sealed class PoolObject
            {
                public object Target;
                public int SpawnCount;
                public float LastUseTime;
                public Action Release;
            }
        }
    }
}
