/// <summary>
/// Exposes the static helpers of NUtils to Lua scripts as a library named NUtils. Register builds a
/// table of name-to-callback pairs and hands it to LuaScriptMgr.RegisterLib. After that, each Lua
/// call lands in one of the private callbacks, which reads its arguments off the Lua stack by
/// position, forwards them to the matching NUtils method and pushes any result back. Each callback
/// returns the number of values it left on the stack for Lua: 1 for functions that produce a value,
/// 0 for the three Android calls. The only state is the cached type object.
/// </summary>
public class NUtilsWrap
{
    /// <summary>
    /// Cached once so GetClassType can hand Lua the NUtils type without repeating typeof.
    /// </summary>
    private static System.Type classType = typeof(NUtils);

    public static void Register(System.IntPtr L)
    {
        // Lua-visible names appear on the left. "New" is bound to a callback that only raises an
        // error, so scripts cannot construct NUtils, while GetClassType returns the type itself.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("PathForWWW", PathForWWW),
            new LuaMethod("TextureIsOk", TextureIsOk),
            new LuaMethod("GetTimeZoneHour", GetTimeZoneHour),
            new LuaMethod("GetDateTimeByTimestamps", GetDateTimeByTimestamps),
            new LuaMethod("GetLocalDateTimeByTimestamps", GetLocalDateTimeByTimestamps),
            new LuaMethod("ConverToLocalHourMin", ConverToLocalHourMin),
            new LuaMethod("GetTimestampsByString", GetTimestampsByString),
            new LuaMethod("FormatStringValue", FormatStringValue),
            new LuaMethod("ParseStringValue", ParseStringValue),
            new LuaMethod("MD5", MD5),
            new LuaMethod("NumberDigit", NumberDigit),
            new LuaMethod("NumberOffset", NumberOffset),
            new LuaMethod("ConvertIntToByteArray", ConvertIntToByteArray),
            new LuaMethod("Platform", Platform),
            new LuaMethod("CallAndroidStaticFunc", CallAndroidStaticFunc),
            new LuaMethod("CallAndroidInstanceFunc", CallAndroidInstanceFunc),
            new LuaMethod("CallAndroidActivityFunc", CallAndroidActivityFunc),
            new LuaMethod("New", _CreateNUtils),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaScriptMgr.RegisterLib(L, "NUtils", regs);
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateNUtils(System.IntPtr L)
    {
        // In the Lua C API, luaL_error raises the error and does not return to its caller, so the
        // return below only satisfies the C# signature.
        LuaInterface.LuaDLL.luaL_error(L, "NUtils class does not have a constructor function");
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int PathForWWW(System.IntPtr L)
    {
        // Arguments are positional and one-based, so index 1 is the first value the Lua caller
        // passed.
        LuaScriptMgr.CheckArgsCount(L, 1);
        string path = LuaScriptMgr.GetLuaString(L, 1);
        LuaScriptMgr.Push(L, NUtils.PathForWWW(path));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int TextureIsOk(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The argument is requested as a UnityEngine.Texture before it is passed on.
        UnityEngine.Texture texture = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Texture));
        LuaScriptMgr.Push(L, NUtils.TextureIsOk(texture));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetTimeZoneHour(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaScriptMgr.Push(L, NUtils.GetTimeZoneHour());
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetDateTimeByTimestamps(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Lua numbers arrive as doubles, and the int cast drops any fraction, so 1700000000.9
        // becomes 1700000000 before conversion.
        int timestamp = (int)LuaScriptMgr.GetNumber(L, 1);
        System.DateTime dateTime = NUtils.GetDateTimeByTimestamps(timestamp);
        LuaScriptMgr.PushValue(L, dateTime);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetLocalDateTimeByTimestamps(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int timestamp = (int)LuaScriptMgr.GetNumber(L, 1);
        System.DateTime dateTime = NUtils.GetLocalDateTimeByTimestamps(timestamp);
        LuaScriptMgr.PushValue(L, dateTime);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ConverToLocalHourMin(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string time = LuaScriptMgr.GetLuaString(L, 1);
        LuaScriptMgr.Push(L, NUtils.ConverToLocalHourMin(time));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetTimestampsByString(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string time = LuaScriptMgr.GetLuaString(L, 1);
        LuaScriptMgr.Push(L, NUtils.GetTimestampsByString(time));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int FormatStringValue(System.IntPtr L)
    {
        // No argument count is checked here. Every value on the stack, from index 1 to the top,
        // becomes one element of the array, so a call with three values yields a three-element
        // array.
        int count = LuaInterface.LuaDLL.lua_gettop(L);
        object[] values = LuaScriptMgr.GetParamsObject(L, 1, count);
        LuaScriptMgr.Push(L, NUtils.FormatStringValue(values));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ParseStringValue(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string value = LuaScriptMgr.GetLuaString(L, 1);
        // The array returned by NUtils.ParseStringValue is pushed with PushArray as a single
        // return value.
        LuaScriptMgr.PushArray(L, NUtils.ParseStringValue(value));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int MD5(System.IntPtr L)
    {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        // The overload is chosen by the type of the single argument. A string is checked first and
        // goes to NUtils.MD5(string); a byte array goes to NUtils.MD5(byte[]).
        if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
        {
            string text = LuaScriptMgr.GetString(L, 1);
            LuaScriptMgr.Push(L, NUtils.MD5(text));
            return 1;
        }

        if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(byte[])))
        {
            byte[] bytes = LuaScriptMgr.GetArrayNumber<byte>(L, 1);
            LuaScriptMgr.Push(L, NUtils.MD5(bytes));
            return 1;
        }

        // Reached for zero arguments, several arguments, or one argument of any other type.
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NUtils.MD5");
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int NumberDigit(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int number = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaScriptMgr.Push(L, NUtils.NumberDigit(number));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int NumberOffset(System.IntPtr L)
    {
        // Both values are truncated to int before NumberOffset receives them, so 7.8 and 2.5
        // arrive as 7 and 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        int number = (int)LuaScriptMgr.GetNumber(L, 1);
        int offset = (int)LuaScriptMgr.GetNumber(L, 2);
        LuaScriptMgr.Push(L, NUtils.NumberOffset(number, offset));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ConvertIntToByteArray(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int number = (int)LuaScriptMgr.GetNumber(L, 1);
        // The byte array from NUtils is pushed as one array value.
        LuaScriptMgr.PushArray(L, NUtils.ConvertIntToByteArray(number));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Platform(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaScriptMgr.Push(L, NUtils.Platform());
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CallAndroidStaticFunc(System.IntPtr L)
    {
        // Unlike most callbacks, these skip CheckArgsCount. The class and function names are read
        // from indices 1 and 2, and the remaining count - 2 values, starting at index 3, form the
        // argument array. For example, a call with a class name, a method name and two extra
        // values gives count 4 and a two-element array.
        int count = LuaInterface.LuaDLL.lua_gettop(L);
        string className = LuaScriptMgr.GetLuaString(L, 1);
        string funcName = LuaScriptMgr.GetLuaString(L, 2);
        object[] args = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
        NUtils.CallAndroidStaticFunc(className, funcName, args);
        // Nothing is pushed, so the Lua caller receives no result.
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CallAndroidInstanceFunc(System.IntPtr L)
    {
        int count = LuaInterface.LuaDLL.lua_gettop(L);
        string className = LuaScriptMgr.GetLuaString(L, 1);
        string funcName = LuaScriptMgr.GetLuaString(L, 2);
        object[] args = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
        NUtils.CallAndroidInstanceFunc(className, funcName, args);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CallAndroidActivityFunc(System.IntPtr L)
    {
        int count = LuaInterface.LuaDLL.lua_gettop(L);
        string funcName = LuaScriptMgr.GetLuaString(L, 1);
        // With no class name, the function name sits at index 1, and the extra arguments start at
        // index 2, count - 1 of them.
        object[] args = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
        NUtils.CallAndroidActivityFunc(funcName, args);
        return 0;
    }
}
