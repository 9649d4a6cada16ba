/*
 * Exposes NSysGuildBattleConfigList to Lua with a zero-argument New, GetClassType and one lookup,
 * GetValueBykey, that maps a string key to a float.
 */
using UnityEngine;
using System;
using LuaInterface;

public class NSysGuildBattleConfigListWrap
{
    public NSysGuildBattleConfigListWrap() { }
    private static System.Type classType = typeof(NSysGuildBattleConfigList);

    public static void Register(System.IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetValueBykey", GetValueBykey),
			new LuaMethod("New", _CreateNSysGuildBattleConfigList),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]{
		};

        // Parent type is NData<NSysGuildBattleConfig>; no fields are registered.
        LuaScriptMgr.RegisterLib(L, "NSysGuildBattleConfigList", typeof(NSysGuildBattleConfigList), regs, fields, typeof(NData<NSysGuildBattleConfig>));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSysGuildBattleConfigList(IntPtr L)
    {
        // A call to New with any arguments ends in the invalid-arguments error.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysGuildBattleConfigList obj = new NSysGuildBattleConfigList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSysGuildBattleConfigList.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetValueBykey(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysGuildBattleConfigList obj = (NSysGuildBattleConfigList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattleConfigList");
        // Unlike the integer lookups in the other wrappers, the key is read as a Lua string, not a
        // truncated number.
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        float o = obj.GetValueBykey(arg0);
        // The float result is pushed back as a Lua number.
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
