/*
 * Exposes NSysDemonTower records to Lua under the name NSysDemonTower, with a constructor, the
 * class-type query and six members. The LuaField table maps each member name to a get_ callback
 * that fetches the instance from stack slot 1, raises a Lua error when no instance is found, and
 * otherwise pushes the matching C# member. SortLine, LevelId and Type go out through Push, while
 * AwardList, VipList and VipAwardList go through PushObject. Registration names NDataElement as
 * the final type, and NSysDemonTowerList.GetItemByIndex hands out these objects to Lua.
 */
using System;
using LuaInterface;

public class NSysDemonTowerWrap
{
    public NSysDemonTowerWrap()
    {
    }

    /// <summary>
    /// The wrapped type, cached for GetClassType.
    /// </summary>
    private static Type classType = typeof(NSysDemonTower);

    public static void Register(IntPtr L)
    {
        // Only construction and type lookup are methods; all record data is reached through the
        // fields table below.
        LuaMethod[] regs_luaL_Reg = new LuaMethod[]
        {
            new LuaMethod("New", new LuaCSFunction(_CreateNSysDemonTower)), 
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
        };

        // Each entry pairs a getter with null in the next position, so no setter callback is
        // registered and scripts can only read these members through this table.
        LuaField[] fields_luaL_Reg = new LuaField[]
        {
            new LuaField("SortLine", new LuaCSFunction(get_SortLine), null), 
            new LuaField("LevelId", new LuaCSFunction(get_LevelId), null), 
            new LuaField("Type", new LuaCSFunction(get_Type), null), 
            new LuaField("AwardList", new LuaCSFunction(get_AwardList), null), 
            new LuaField("VipList", new LuaCSFunction(get_VipList), null), 
            new LuaField("VipAwardList", new LuaCSFunction(get_VipAwardList), null)
        };

        LuaScriptMgr.RegisterLib(L, "NSysDemonTower", typeof(NSysDemonTower), regs_luaL_Reg, fields_luaL_Reg, typeof(NDataElement));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateNSysDemonTower(IntPtr L)
    {
        // The constructor takes no arguments; NSysDemonTower.New(5) gives a count of 1 and raises
        // an error.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysDemonTower obj = new NSysDemonTower();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: NSysDemonTower.New");
        }

        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_SortLine(IntPtr L)
    {
        // Slot 1 holds the value being indexed; a null result is handled below before any member
        // is read.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysDemonTower obj = (NSysDemonTower)o;

        if (obj == null)
        {
            // The Lua type of slot 1 chooses the message: a table means the name was looked up on
            // a Lua table rather than a wrapped record, and anything else is reported as indexing
            // nil.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                // luaL_error does not return normally, so obj.SortLine below is not evaluated
                // while obj is null.
                LuaDLL.luaL_error(L, "unknown member name SortLine");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SortLine on a nil value");
            }
        }

        // This scalar member goes out through Push; get_LevelId and get_Type follow the same path.
        LuaScriptMgr.Push(L, obj.SortLine);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_LevelId(IntPtr L)
    {
        // Same null and table handling as get_SortLine; only the member named in the messages and
        // the member read differ.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysDemonTower obj = (NSysDemonTower)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name LevelId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index LevelId on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.LevelId);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_Type(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysDemonTower obj = (NSysDemonTower)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.Type);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_AwardList(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysDemonTower obj = (NSysDemonTower)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AwardList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AwardList on a nil value");
            }
        }

        // The list members differ from the scalar ones only in going out through PushObject.
        LuaScriptMgr.PushObject(L, obj.AwardList);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_VipList(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysDemonTower obj = (NSysDemonTower)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name VipList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index VipList on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.VipList);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_VipAwardList(IntPtr L)
    {
        // Last of the six getters; its error messages name VipAwardList, so a failing script sees
        // which member it asked for.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysDemonTower obj = (NSysDemonTower)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name VipAwardList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index VipAwardList on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.VipAwardList);
        return 1;
    }
}
