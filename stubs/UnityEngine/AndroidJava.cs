// Stand-in for Unity's AndroidJavaClass/AndroidJavaObject: no Java VM here, so every call is logged
// (class, member, arguments) and returns its type's default; a Java object asked for (T is
// AndroidJavaObject) is a stand-in object named after the member it came from, so calls on it are logged too.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        private readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
            : this(className)
        {
            Log(null, args);
        }

        // A class, or a Java object the stand-in hands back: nothing is created in Java.
        internal AndroidJavaObject(string className)
        {
            m_ClassName = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Log(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Log(methodName, args);
            return Default<T>(methodName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Log(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Log(methodName, args);
            return Default<T>(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            Log(fieldName, null);
            return Default<T>(fieldName);
        }

        public void Dispose()
        {
        }

        private void Log(string member, object[] args)
        {
            string text = "AndroidJava: " + (member == null ? "new " + m_ClassName : m_ClassName + "." + member) + "(";
            if (args != null)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    text += (i > 0 ? ", " : "") + (args[i] is string ? "\"" + args[i] + "\"" : args[i] == null ? "null" : args[i].ToString());
                }
            }
            Debug.Log(text + ")");
        }

        private T Default<T>(string member)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(m_ClassName + "." + member);
            }
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(className)
        {
        }
    }
}
