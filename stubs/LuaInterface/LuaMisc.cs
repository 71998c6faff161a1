// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: the exception type, the attributes the
// wraps carry, and type names for messages.
using System;
using System.Linq;

namespace LuaInterface
{
    /// <summary>
    /// GetTypeName builds type names for messages by recursion: an array adds brackets with one
    /// comma per extra rank, the arity suffix after the backtick is cut, a nested type is prefixed
    /// by its declaring type, and generic arguments follow in angle brackets.
    /// </summary>
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class LuaByteBufferAttribute : Attribute
    {
    }

    public static class LuaMisc
    {
        // C#-style name: "System.Action<int>", "GameFramework.Network.NetworkManager.NetworkChannel", "int[]".
        public static string GetTypeName(Type t)
        {
            if (t.IsArray)
            {
                return GetTypeName(t.GetElementType()) + "[" + new string(',', t.GetArrayRank() - 1) + "]";
            }
            if (t.IsGenericParameter)
            {
                return t.Name;
            }
            string name = t.Name;
            int tick = name.IndexOf('`');
            if (tick >= 0)
            {
                name = name.Substring(0, tick);
            }
            if (t.IsNested)
            {
                name = GetTypeName(t.DeclaringType) + "." + name;
            }
            else if (!string.IsNullOrEmpty(t.Namespace))
            {
                name = t.Namespace + "." + name;
            }
            if (t.IsGenericType)
            {
                name += "<" + string.Join(",", t.GetGenericArguments().Select(GetTypeName)) + ">";
            }
            return name;
        }
    }
}
