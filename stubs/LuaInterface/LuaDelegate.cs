// Stand-in for the Lua binding runtime (LuaInterface) over KeraLua: Lua functions as C# delegates. The
// generated DelegateFactory registers, per delegate type, a factory (DelegateTraits), a check (TypeTraits)
// and a push (StackTraits); a factory wraps the Lua function in a LuaDelegate subclass whose Call method
// becomes the delegate.
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }

    public static class DelegateTraits<T>
    {
        public static void Init(DelegateCreate create)
        {
            DelegateTraits.Factories[typeof(T)] = create;
        }

        public static Delegate Create(LuaFunction func)
        {
            return DelegateTraits.Create(typeof(T), func, null, false);
        }

        public static Delegate Create(LuaFunction func, LuaTable self)
        {
            return DelegateTraits.Create(typeof(T), func, self, true);
        }
    }

    internal static class DelegateTraits
    {
        internal static readonly ConcurrentDictionary<Type, DelegateCreate> Factories = new ConcurrentDictionary<Type, DelegateCreate>();

        // Builds a delegate of type t over func (and self), reusing the state's cached wrapper for the same
        // function so that adding and removing the same Lua function matches the same target.
        internal static Delegate Create(Type t, LuaFunction func, LuaTable self, bool withSelf)
        {
            DelegateCreate create;
            if (!Factories.TryGetValue(t, out create))
            {
                throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
            }
            if ((object)func == null)
            {
                return create(null, null, withSelf);
            }
            LuaState state = func.GetLuaState();
            LuaDelegate target = withSelf ? state.GetLuaDelegate(func, self) : state.GetLuaDelegate(func);
            if (target != null)
            {
                Delegate d = Delegate.CreateDelegate(t, target, target.method, false);
                if (d != null)
                {
                    return d;
                }
                target.func.Dispose();
                if ((object)target.self != null)
                {
                    target.self.Dispose();
                }
            }
            Delegate result = create(func, self, withSelf);
            target = result.Target as LuaDelegate;
            if (target != null)
            {
                state.AddLuaDelegate(target, func, withSelf ? self : null);
            }
            return result;
        }
    }

    public static class TypeTraits<T>
    {
        private static Func<IntPtr, int, bool> s_Check;

        public static void Init(Func<IntPtr, int, bool> check)
        {
            s_Check = check;
        }

        public static bool Check(IntPtr L, int pos)
        {
            return s_Check != null ? s_Check(L, pos) : TypeChecker.CheckType(typeof(T), L, pos);
        }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, value) => ToLua.Push(L, (object)value);
    }
}
