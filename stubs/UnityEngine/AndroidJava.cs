// Stand-in for Unity's AndroidJavaClass/AndroidJavaObject: no Java VM here, so every call throws.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        private readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
        }

        public void Call(string methodName, params object[] args)
        {
            throw NoJava(methodName);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            throw NoJava(methodName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            throw NoJava(methodName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            throw NoJava(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            throw NoJava(fieldName);
        }

        public void Dispose()
        {
        }

        private Exception NoJava(string member)
        {
            return new PlatformNotSupportedException("No Java VM: " + m_ClassName + "." + member);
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
