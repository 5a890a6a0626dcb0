// Stand-in for Unity's AndroidJavaClass/AndroidJavaObject (calls into Android's Java): there is no Java
// here, so every call is kept in Calls (class, method, arguments) for a test to read; calls answer an
// AndroidJavaObject stand-in when one is asked for, else the type's default.
using System.Collections.Generic;
using Host;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>One kept call: the Java class (or object) name, the method or field, the arguments.</summary>
        internal sealed class JavaCall
        {
            public string ClassName;
            public string Method;
            public object[] Args;
        }

        /// <summary>Every Call, Call&lt;T&gt; and GetStatic&lt;T&gt;, in order.</summary>
        internal static readonly List<JavaCall> Calls = new List<JavaCall>();

        internal readonly string ClassName;

        static AndroidJavaObject()
        {
            EngineHost.ResetHook += () => Calls.Clear();
        }

        public AndroidJavaObject(string className, params object[] args)
        {
            ClassName = className;
        }

        internal AndroidJavaObject(string className, bool notConstructed)
        {
            ClassName = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Keep(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Keep(methodName, args);
            return Answer<T>(ClassName + "." + methodName + "()");
        }

        public T GetStatic<T>(string fieldName)
        {
            Keep(fieldName, new object[0]);
            return Answer<T>(ClassName + "." + fieldName);
        }

        private void Keep(string method, object[] args)
        {
            Calls.Add(new JavaCall { ClassName = ClassName, Method = method, Args = args ?? new object[0] });
        }

        private static T Answer<T>(string name)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(name, true);
            }
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(className, true)
        {
        }
    }
}
