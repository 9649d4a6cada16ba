/*
 * Exposes NLuaWidgetBase, a MonoBehaviour-derived component, to Lua by registering a table of
 * static callbacks with LuaScriptMgr. Register must run against a Lua state before any script uses
 * the type; it binds method names, property accessors and an __eq metamethod to the functions
 * below. Each callback reads its arguments from the Lua stack, with the widget in slot 1, calls
 * into the component, pushes any result and returns how many values it left for Lua. The property
 * accessors share one guard that raises a Lua error when slot 1 does not hold a live widget.
 */
using LuaInterface;
using System;
using UnityEngine;

public class NLuaWidgetBaseWrap
{
  private static Type classType = typeof (NLuaWidgetBase);

  public static void Register(IntPtr L)
  {
    // Scripts see the component's methods under these names; "New" maps to a function that only
    // raises an error, and "__eq" lets Lua compare two wrapped objects.
    LuaMethod[] methods = new LuaMethod[] { new LuaMethod("Event", new LuaCSFunction(NLuaWidgetBaseWrap.Event)), new LuaMethod("CallLua", new LuaCSFunction(NLuaWidgetBaseWrap.CallLua)), new LuaMethod("Enabled", new LuaCSFunction(NLuaWidgetBaseWrap.Enabled)), new LuaMethod("New", new LuaCSFunction(NLuaWidgetBaseWrap._CreateNLuaWidgetBase)), new LuaMethod("GetClassType", new LuaCSFunction(NLuaWidgetBaseWrap.GetClassType)), new LuaMethod("__eq", new LuaCSFunction(NLuaWidgetBaseWrap.Lua_Eq)) };
    // GameObjectsMap, InstanceID and LuaInstanceIDs get a null setter, so Lua can read but not
    // assign them, while GameObjects and LuaScripts are read-write.
    LuaField[] fields = new LuaField[] { new LuaField("GameObjects", new LuaCSFunction(NLuaWidgetBaseWrap.get_GameObjects), new LuaCSFunction(NLuaWidgetBaseWrap.set_GameObjects)), new LuaField("LuaScripts", new LuaCSFunction(NLuaWidgetBaseWrap.get_LuaScripts), new LuaCSFunction(NLuaWidgetBaseWrap.set_LuaScripts)), new LuaField("GameObjectsMap", new LuaCSFunction(NLuaWidgetBaseWrap.get_GameObjectsMap), (LuaCSFunction) null), new LuaField("InstanceID", new LuaCSFunction(NLuaWidgetBaseWrap.get_InstanceID), (LuaCSFunction) null), new LuaField("LuaInstanceIDs", new LuaCSFunction(NLuaWidgetBaseWrap.get_LuaInstanceIDs), (LuaCSFunction) null) };
    LuaScriptMgr.RegisterLib(L, "NLuaWidgetBase", typeof (NLuaWidgetBase), methods, fields, typeof (MonoBehaviour));
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int _CreateNLuaWidgetBase(IntPtr L)
  {
    // Lua cannot construct this component, so any call to NLuaWidgetBase.New raises a Lua error
    // with this message.
    int num = (int) LuaDLL.luaL_error(L, "NLuaWidgetBase class does not have a constructor function");
    return 0;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int GetClassType(IntPtr L)
  {
    // Returns one value, the cached Type of NLuaWidgetBase.
    LuaScriptMgr.Push(L, classType);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int get_GameObjects(IntPtr L)
  {
    object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
    NLuaWidgetBase nluaWidgetBase = (NLuaWidgetBase) luaObject;
    // The comparison goes through UnityEngine.Object, whose equality operator also reports a
    // destroyed object as null, so a widget that has been destroyed fails this check too.
    if ((UnityEngine.Object) nluaWidgetBase == (UnityEngine.Object) null)
    {
      LuaInterface.LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
      // If slot 1 is a table, the lookup reached this accessor with the wrong member, so the
      // message names an unknown member; any other type is reported as indexing a nil value.
      int num = luaTypes != LuaInterface.LuaTypes.LUA_TTABLE ? (int) LuaDLL.luaL_error(L, "attempt to index GameObjects on a nil value") : (int) LuaDLL.luaL_error(L, "unknown member name GameObjects");
    }
    LuaScriptMgr.PushArray(L, (Array) nluaWidgetBase.GameObjects);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int get_LuaScripts(IntPtr L)
  {
    object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
    NLuaWidgetBase nluaWidgetBase = (NLuaWidgetBase) luaObject;
    if ((UnityEngine.Object) nluaWidgetBase == (UnityEngine.Object) null)
    {
      LuaInterface.LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
      int num = luaTypes != LuaInterface.LuaTypes.LUA_TTABLE ? (int) LuaDLL.luaL_error(L, "attempt to index LuaScripts on a nil value") : (int) LuaDLL.luaL_error(L, "unknown member name LuaScripts");
    }
    LuaScriptMgr.PushArray(L, (Array) nluaWidgetBase.LuaScripts);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int get_GameObjectsMap(IntPtr L)
  {
    object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
    NLuaWidgetBase nluaWidgetBase = (NLuaWidgetBase) luaObject;
    if ((UnityEngine.Object) nluaWidgetBase == (UnityEngine.Object) null)
    {
      LuaInterface.LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
      int num = luaTypes != LuaInterface.LuaTypes.LUA_TTABLE ? (int) LuaDLL.luaL_error(L, "attempt to index GameObjectsMap on a nil value") : (int) LuaDLL.luaL_error(L, "unknown member name GameObjectsMap");
    }
    // GameObjectsMap is pushed as a general object, not through PushArray like the other
    // collection fields.
    LuaScriptMgr.PushObject(L, (object) nluaWidgetBase.GameObjectsMap);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int get_InstanceID(IntPtr L)
  {
    object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
    NLuaWidgetBase nluaWidgetBase = (NLuaWidgetBase) luaObject;
    if ((UnityEngine.Object) nluaWidgetBase == (UnityEngine.Object) null)
    {
      LuaInterface.LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
      int num = luaTypes != LuaInterface.LuaTypes.LUA_TTABLE ? (int) LuaDLL.luaL_error(L, "attempt to index InstanceID on a nil value") : (int) LuaDLL.luaL_error(L, "unknown member name InstanceID");
    }
    LuaScriptMgr.Push(L, nluaWidgetBase.InstanceID);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int get_LuaInstanceIDs(IntPtr L)
  {
    object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
    NLuaWidgetBase nluaWidgetBase = (NLuaWidgetBase) luaObject;
    if ((UnityEngine.Object) nluaWidgetBase == (UnityEngine.Object) null)
    {
      LuaInterface.LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
      int num = luaTypes != LuaInterface.LuaTypes.LUA_TTABLE ? (int) LuaDLL.luaL_error(L, "attempt to index LuaInstanceIDs on a nil value") : (int) LuaDLL.luaL_error(L, "unknown member name LuaInstanceIDs");
    }
    LuaScriptMgr.PushArray(L, (Array) nluaWidgetBase.LuaInstanceIDs);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int set_GameObjects(IntPtr L)
  {
    object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
    NLuaWidgetBase nluaWidgetBase = (NLuaWidgetBase) luaObject;
    if ((UnityEngine.Object) nluaWidgetBase == (UnityEngine.Object) null)
    {
      LuaInterface.LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
      int num = luaTypes != LuaInterface.LuaTypes.LUA_TTABLE ? (int) LuaDLL.luaL_error(L, "attempt to index GameObjects on a nil value") : (int) LuaDLL.luaL_error(L, "unknown member name GameObjects");
    }
    // The new value is read from stack slot 3, after the widget in slot 1, and converted into a
    // GameObject array; a setter pushes nothing, hence the return of 0.
    nluaWidgetBase.GameObjects = LuaScriptMgr.GetArrayObject<GameObject>(L, 3);
    return 0;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int set_LuaScripts(IntPtr L)
  {
    object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
    NLuaWidgetBase nluaWidgetBase = (NLuaWidgetBase) luaObject;
    if ((UnityEngine.Object) nluaWidgetBase == (UnityEngine.Object) null)
    {
      LuaInterface.LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
      int num = luaTypes != LuaInterface.LuaTypes.LUA_TTABLE ? (int) LuaDLL.luaL_error(L, "attempt to index LuaScripts on a nil value") : (int) LuaDLL.luaL_error(L, "unknown member name LuaScripts");
    }
    // Same stack layout as set_GameObjects, but each array element must convert to NLuaWidgetBase.
    nluaWidgetBase.LuaScripts = LuaScriptMgr.GetArrayObject<NLuaWidgetBase>(L, 3);
    return 0;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int Event(IntPtr L)
  {
    // top counts every argument including self; for example widget:Event(a, b) gives top 3, so
    // GetParamsObject collects top - 1 = 2 values starting at slot 2.
    int top = LuaDLL.lua_gettop(L);
    NLuaWidgetBase self = (NLuaWidgetBase) LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaWidgetBase");
    object[] paramsObject = LuaScriptMgr.GetParamsObject(L, 2, top - 1);
    self.Event(paramsObject);
    return 0;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int CallLua(IntPtr L)
  {
    int top = LuaDLL.lua_gettop(L);
    NLuaWidgetBase self = (NLuaWidgetBase) LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaWidgetBase");
    // Slot 2 holds the string passed to the widget's CallLua, and the remaining top - 2 values
    // from slot 3 onward become its arguments; for example w:CallLua("f", x) has top 3 and passes
    // one parameter.
    string luaString = LuaScriptMgr.GetLuaString(L, 2);
    object[] paramsObject = LuaScriptMgr.GetParamsObject(L, 3, top - 2);
    self.CallLua(luaString, paramsObject);
    return 0;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int Enabled(IntPtr L)
  {
    // Enabled takes exactly self and one boolean; any other argument count fails this check.
    LuaScriptMgr.CheckArgsCount(L, 2);
    NLuaWidgetBase self = (NLuaWidgetBase) LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaWidgetBase");
    bool boolean = LuaScriptMgr.GetBoolean(L, 2);
    self.Enabled(boolean);
    return 0;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int Lua_Eq(IntPtr L)
  {
    LuaScriptMgr.CheckArgsCount(L, 2);
    // The as casts give null for anything that is not a UnityEngine.Object, so two such values
    // compare equal, and Unity's operator also treats a destroyed object as equal to null.
    UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
    UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
    bool flag = @object == object2;
    LuaScriptMgr.Push(L, flag);
    return 1;
  }
}
