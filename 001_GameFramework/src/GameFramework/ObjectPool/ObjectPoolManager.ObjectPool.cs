/*
 * Keeps one list of registered objects per pool and hands them out by name. Each object counts its
 * spawns, and only objects with no outstanding spawn and no lock can be released. Pool time is the
 * sum of the real elapsed seconds passed to Update; it stamps every register, spawn and unspawn.
 * An unused object whose stamp is older than the expire time counts as expired. A release runs
 * when the capacity or expire time is set, when a register goes over capacity, and every
 * auto-release interval: it drops expired candidates first, then the lowest-priority and oldest
 * ones while the pool is still over capacity.
 */
using System;
using System.Collections.Generic;

namespace GameFramework.ObjectPool
{
    internal sealed partial class ObjectPoolManager : GameFrameworkModule, IObjectPoolManager
    {
        /// <summary>
        /// 对象池。
        /// </summary>
        /// <typeparam name="T">对象类型。</typeparam>
        private sealed class ObjectPool<T> : ObjectPoolBase, IObjectPool<T> where T : ObjectBase
        {
            private readonly string m_Name;
            private readonly bool m_AllowMultiSpawn;
            private readonly List<T> m_Objects = new List<T>();
            /// <summary>
            /// Capacity and expire time start at their maximum values, so nothing is released for
            /// count or age until they are set.
            /// </summary>
            private int m_Capacity = int.MaxValue;
            private float m_ExpireTime = float.MaxValue;
            private float m_Time;
            /// <summary>
            /// Seconds since the last automatic release; it goes back to zero each time the
            /// interval is reached.
            /// </summary>
            private float m_AutoReleaseTime;

            public ObjectPool(string name, bool allowMultiSpawn)
            {
                m_Name = name;
                m_AllowMultiSpawn = allowMultiSpawn;
                // With float.MaxValue the accumulated seconds never reach the interval, so Update
                // releases nothing until the interval is set lower.
                AutoReleaseInterval = float.MaxValue;
            }

            public float AutoReleaseInterval
            {
                get;
                set;
            }

            public int Capacity
            {
                get
                {
                    return m_Capacity;
                }
                set
                {
                    m_Capacity = value;
                    // The new limit applies at once: lowering it from 10 to 6 while 10 objects are
                    // held releases up to 4 unused, unlocked objects now.
                    Release();
                }
            }

            public float ExpireTime
            {
                get
                {
                    return m_ExpireTime;
                }
                set
                {
                    m_ExpireTime = value;
                    Release();
                }
            }

            public int Priority
            {
                get;
                set;
            }

            public void Register(T obj, bool spawned)
            {
                // An object registered unspawned is a release candidate at once, but its stamp is
                // the current time, so it is ranked by priority and age rather than expiry.
                obj.SpawnCount = spawned ? 1 : 0;
                obj.LastUseTime = m_Time;
                m_Objects.Add(obj);
                if (m_Objects.Count > m_Capacity)
                {
                    Release();
                }
            }

            public T Spawn(string name)
            {
                foreach (T obj in m_Objects)
                {
                    // A single-spawn pool returns only idle objects; a multi-spawn pool returns
                    // the first object with the name even while it is in use. When nothing
                    // matches, the result is null.
                    if ((m_AllowMultiSpawn || obj.SpawnCount == 0) && obj.Name == name)
                    {
                        obj.SpawnCount++;
                        obj.LastUseTime = m_Time;
                        return obj;
                    }
                }

                return null;
            }

            public void Unspawn(object target)
            {
                T obj = GetObject(target);
                // Clamped at zero, so an extra unspawn of an idle object keeps its count at 0 and
                // only refreshes its stamp.
                obj.SpawnCount = Math.Max(obj.SpawnCount - 1, 0);
                obj.LastUseTime = m_Time;
            }

            public void SetLocked(object target, bool locked)
            {
                GetObject(target).Locked = locked;
            }

            public void SetPriority(object target, int priority)
            {
                GetObject(target).Priority = priority;
            }

            internal override void Update(float elapseSeconds, float realElapseSeconds)
            {
                // Both counters use real elapsed seconds, so pool time keeps running when logical
                // time is scaled or paused.
                m_Time += realElapseSeconds;
                m_AutoReleaseTime += realElapseSeconds;
                if (m_AutoReleaseTime < AutoReleaseInterval)
                {
                    return;
                }

                m_AutoReleaseTime = 0f;
                Release();
            }

            internal override void Shutdown()
            {
                foreach (T obj in m_Objects)
                {
                    obj.Release(true);
                }
            }

            public void Release()
            {
                Release(false);
            }

            public void ReleaseAllUnused()
            {
                Release(true);
            }

            private void Release(bool all)
            {
                // An object is expired when its last use is at or before this moment. For example,
                // with pool time 100 and expire time 30, an object last used at 70 or earlier is
                // expired.
                float expireTime = m_Time - m_ExpireTime;
                int toReleaseCount = m_Objects.Count - m_Capacity;
                List<T> candidates = m_Objects.FindAll(obj => obj.SpawnCount == 0 && !obj.Locked);
                candidates.Sort((a, b) =>
                {
                    // false sorts before true, so expired candidates come first, then lower
                    // priority, then the older last use.
                    int order = (a.LastUseTime > expireTime).CompareTo(b.LastUseTime > expireTime);
                    order = order != 0 ? order : a.Priority.CompareTo(b.Priority);
                    return order != 0 ? order : a.LastUseTime.CompareTo(b.LastUseTime);
                });
                foreach (T obj in candidates)
                {
                    // Once the pool is within capacity and the sorted list reaches an unexpired
                    // candidate, every later candidate is unexpired too, so the loop stops. A
                    // release of all unused objects ignores this and removes every candidate.
                    if (!all && toReleaseCount <= 0 && obj.LastUseTime > expireTime)
                    {
                        break;
                    }

                    m_Objects.Remove(obj);
                    obj.Release(false);
                    toReleaseCount--;
                }
            }

            private T GetObject(object target)
            {
                // Both operands are typed object, so targets are compared by reference: only the
                // exact registered instance is found, and any other target throws.
                T obj = m_Objects.Find(o => o.Target == target);
                if (obj == null)
                {
                    throw new GameFrameworkException(string.Format("Can not find target in object pool '{0}'.", m_Name));
                }

                return obj;
            }
        }
    }
}
