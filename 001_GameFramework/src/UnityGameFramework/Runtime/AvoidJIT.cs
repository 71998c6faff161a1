/*
 * Builds the closed generic Dictionary types the framework uses, so their code exists in
 * ahead-of-time compiled builds and for Lua reflection binding. Add further Dictionary types here;
 * leave these ones alone.
 */
using System;
using System.Collections.Generic;
using GameFramework.Event;
using GameFramework.Fsm;
using GameFramework.Network;
using GameFramework.Procedure;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 代码最终发布的时候防止JIT编译就要添加一个集合
    /// 集合内的字典是框架里面的用的一些字典,不要更改,需要扩展标准字典的话可通过在这里创建一个新的Dictionary来达到效果
    /// 反射转lua的时候也防止被编译为JIT
    /// 切记 集合内的字典是框架里面的用的一些字典,不要更改,需要扩展标准字典的话可通过在这里创建一个新的Dictionary来达到效果
    /// </summary>
    internal static class AvoidJIT
    {
        /// <summary>
        /// Private and never called; only its presence in the compiled code matters.
        /// </summary>
        private static void NeverCalledMethod()
        {
            new Dictionary<int, EventHandler<GameEventArgs>>();
            new Dictionary<int, EventHandler<Packet>>();
            new Dictionary<int, FsmEventHandler<IProcedureManager>>();
        }
    }
}
