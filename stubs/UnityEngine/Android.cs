// Stand-in for the Unity engine's Android bridge (AndroidJavaObject, AndroidJavaClass) and runtime
// permissions (UnityEngine.Android.Permission). The Java side is a host: every call is recorded, and a call
// that returns a value is answered from what the host set for that member; nothing else happens, so a
// payment stays unpaid.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            ClassName = className;
        }

        public string ClassName { get; private set; }

        /// <summary>
        /// What the Java side answers, by member name: a value, or a Func&lt;object[], object&gt; of the arguments.
        /// </summary>
        public Dictionary<string, object> Answers { get; } = new Dictionary<string, object>();

        /// <summary>
        /// The calls made on this object, in order.
        /// </summary>
        public List<(string Member, object[] Args)> Calls { get; } = new List<(string, object[])>();

        public void Call(string methodName, params object[] args)
        {
            Calls.Add((methodName, args));
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Calls.Add((methodName, args));
            return Answer<T>(methodName, args);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// A member the host set no answer for does not exist on the Java side.
        /// </summary>
        internal T Answer<T>(string member, object[] args)
        {
            if (!Answers.TryGetValue(member, out object answer))
            {
                throw new AndroidJavaException("java.lang.NoSuchMethodError: " + ClassName + "." + member);
            }

            return (T)(answer is Func<object[], object> compute ? compute(args) : answer);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        /// <summary>
        /// The Java side's static members of every class, by member name: the host sets their answers here,
        /// and each call is recorded here as "class.member".
        /// </summary>
        public static AndroidJavaObject Statics { get; } = new AndroidJavaObject("static");

        public T GetStatic<T>(string fieldName)
        {
            return CallStatic<T>(fieldName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Statics.Calls.Add((ClassName + "." + methodName, args));
            return Statics.Answer<T>(methodName, args);
        }
    }
}

namespace UnityEngine.Android
{
    public struct Permission
    {
        private static readonly HashSet<string> s_Granted = new HashSet<string>();

        /// <summary>
        /// How the user answers a permission request (the host sets it): true grants.
        /// </summary>
        public static bool UserGrants { get; set; } = true;

        public static bool HasUserAuthorizedPermission(string permission)
        {
            return s_Granted.Contains(permission);
        }

        public static void RequestUserPermission(string permission)
        {
            if (UserGrants)
            {
                s_Granted.Add(permission);
            }
        }
    }
}
