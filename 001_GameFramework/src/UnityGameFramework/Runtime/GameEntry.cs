/*
 * Keeps a static registry of framework components. Each GameFrameworkComponent adds itself in
 * Awake through RegisterComponent, and lookups scan the list for an exact runtime type. Entries
 * whose Unity object has been destroyed compare equal to null and are dropped before every lookup.
 * Only one component per concrete type is kept.
 */
using GameFramework;
using System;
using System.Collections.Generic;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 游戏入口。
    /// </summary>
    public static class GameEntry
    {
        private static readonly List<GameFrameworkComponent> s_GameFrameworkComponents = new List<GameFrameworkComponent>();

        /// <summary>
        /// 获取游戏框架组件。
        /// </summary>
        /// <typeparam name="T">要获取的游戏框架组件类型。</typeparam>
        /// <returns>要获取的游戏框架组件；没有时为空。</returns>
        public static T GetComponent<T>() where T : GameFrameworkComponent
        {
            return (T)GetComponent(typeof(T));
        }

        /// <summary>
        /// 获取游戏框架组件。
        /// </summary>
        /// <param name="type">要获取的游戏框架组件类型。</param>
        /// <returns>要获取的游戏框架组件；没有时为空。</returns>
        public static GameFrameworkComponent GetComponent(Type type)
        {
            // Unity's overloaded == treats destroyed components as null, so this prunes them and
            // lets a new instance of the same type register later.
            s_GameFrameworkComponents.RemoveAll(component => component == null);
            foreach (GameFrameworkComponent component in s_GameFrameworkComponents)
            {
                // This is an exact type match: asking for a base class does not find a derived
                // component.
                if (component.GetType() == type)
                {
                    return component;
                }
            }

            return null;
        }

        /// <summary>
        /// 获取所有已注册的游戏框架组件。
        /// </summary>
        internal static GameFrameworkComponent[] GetAllComponents()
        {
            s_GameFrameworkComponents.RemoveAll(component => component == null);
            return s_GameFrameworkComponents.ToArray();
        }

        /// <summary>
        /// 注册游戏框架组件。
        /// </summary>
        /// <param name="gameFrameworkComponent">要注册的游戏框架组件。</param>
        internal static void RegisterComponent(GameFrameworkComponent gameFrameworkComponent)
        {
            Type type = gameFrameworkComponent.GetType();
            if (GetComponent(type) != null)
            {
                Log.Error(string.Format("Game Framework component type '{0}' is already exist.", type.FullName));
                // The first registered instance stays, and the duplicate is not added to the list.
                return;
            }

            s_GameFrameworkComponents.Add(gameFrameworkComponent);
        }
    }
}
