using System;
using System.Collections.Generic;

namespace GameFramework
{
    /// <summary>
    /// 游戏框架入口。
    /// </summary>
    public static class GameFrameworkEntry
    {
        /// <summary>
        /// Modules in descending priority: Update polls them in this order, Shutdown in reverse.
        /// </summary>
        private static readonly LinkedList<GameFrameworkModule> s_GameFrameworkModules = new LinkedList<GameFrameworkModule>();

        /// <summary>
        /// 所有游戏框架模块轮询。
        /// </summary>
        /// <param name="elapseSeconds">逻辑流逝时间，以秒为单位。</param>
        /// <param name="realElapseSeconds">真实流逝时间，以秒为单位。</param>
        public static void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (GameFrameworkModule module in new List<GameFrameworkModule>(s_GameFrameworkModules))
            {
                module.Update(elapseSeconds, realElapseSeconds);
            }
        }

        /// <summary>
        /// 关闭并清理所有游戏框架模块。
        /// </summary>
        public static void Shutdown()
        {
            for (LinkedListNode<GameFrameworkModule> current = s_GameFrameworkModules.Last; current != null; current = current.Previous)
            {
                current.Value.Shutdown();
            }

            s_GameFrameworkModules.Clear();
        }

        /// <summary>
        /// 获取游戏框架模块。The module class is the interface's name without its leading 'I', in the
        /// interface's namespace; it is created on first request. Returns null when there is no such class.
        /// </summary>
        /// <typeparam name="T">要获取的游戏框架模块类型。</typeparam>
        /// <returns>要获取的游戏框架模块。</returns>
        public static T GetModule<T>() where T : class
        {
            Type interfaceType = typeof(T);
            if (!interfaceType.IsInterface || !interfaceType.Name.StartsWith("I", StringComparison.Ordinal))
            {
                throw new GameFrameworkException(string.Format("You must get module by interface, but '{0}' is not.", interfaceType.FullName));
            }

            Type moduleType = interfaceType.Assembly.GetType(string.Format("{0}.{1}", interfaceType.Namespace, interfaceType.Name.Substring(1)));
            if (moduleType == null || !typeof(GameFrameworkModule).IsAssignableFrom(moduleType))
            {
                return null;
            }

            foreach (GameFrameworkModule module in s_GameFrameworkModules)
            {
                if (module.GetType() == moduleType)
                {
                    return module as T;
                }
            }

            return CreateModule(moduleType) as T;
        }

        private static GameFrameworkModule CreateModule(Type moduleType)
        {
            GameFrameworkModule module = (GameFrameworkModule)Activator.CreateInstance(moduleType, true);
            LinkedListNode<GameFrameworkModule> current = s_GameFrameworkModules.First;
            while (current != null && module.Priority <= current.Value.Priority)
            {
                current = current.Next;
            }

            if (current != null)
            {
                s_GameFrameworkModules.AddBefore(current, module);
            }
            else
            {
                s_GameFrameworkModules.AddLast(module);
            }

            return module;
        }
    }
}
