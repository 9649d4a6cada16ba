/*
 * Exposes NHeroInfoList to Lua with a zero-argument constructor, a type query and one indexed
 * accessor, registered with NData<NHeroInfo> as its parent type and no fields.
 */
using System;
using LuaInterface;
public class NHeroInfoListWrap
{
    private static Type classType = typeof(NHeroInfoList);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("GetItemByIndex", GetItemByIndex),
            new LuaMethod("New", _CreateNHeroInfoList),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] getset = new LuaField[]
        {
        };

        LuaScriptMgr.RegisterLib(L, "NHeroInfoList", typeof(NHeroInfoList), regs, getset, typeof(NData<NHeroInfo>));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNHeroInfoList(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // Any argument to New raises a Lua error instead of building a list.
        if (count == 0)
        {
            NHeroInfoList obj = new NHeroInfoList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: NHeroInfoList.New");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetItemByIndex(IntPtr L)
    {
        // Two arguments are required: the receiver in slot 1 and the index in slot 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NHeroInfoList obj = (NHeroInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NHeroInfoList");
        // The index is truncated to int and passed unchanged, so no offset between Lua's 1-based
        // habit and the method's own base is applied here.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        NHeroInfo o = obj.GetItemByIndex(arg0);
        // The hero is pushed as a wrapped object, one result.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }
}
