// Stand-in for uLua's registration types and attributes: LuaMethod, LuaField, NoToLua, MonoPInvokeCallback, Debugger.
using System;
using LuaInterface;

public struct LuaMethod
{
    public string name;
    public LuaCSFunction func;

    public LuaMethod(string str, LuaCSFunction f)
    {
        name = str;
        func = f;
    }
}

public struct LuaField
{
    public string name;
    public LuaCSFunction getter;
    public LuaCSFunction setter;

    public LuaField(string str, LuaCSFunction g, LuaCSFunction s)
    {
        name = str;
        getter = g;
        setter = s;
    }
}

[AttributeUsage(AttributeTargets.All)]
public class NoToLuaAttribute : Attribute
{
}

public static class Debugger
{
    public static void LogError(string message)
    {
        UnityEngine.Debug.LogError(message);
    }
}

namespace LuaInterface
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
