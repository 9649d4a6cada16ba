/*
 * Exposes NManagerActor, a plain .NET class, to Lua through the same LuaScriptMgr registration
 * pattern: Register binds method names and one read-only property to the static callbacks below.
 * Scripts can create instances with New, look up hero, monster and owned-card records by integer
 * key, and replace owned-card data with a single record or a whole list. Each instance method
 * takes self from stack slot 1 via GetNetObjectSelf, reads its one argument from slot 2, forwards
 * the call and pushes at most one result.
 */
using com.norbelio.common.proto.client;
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;

public class NManagerActorWrap
{
  private static Type classType = typeof (NManagerActor);

  public static void Register(IntPtr L)
  {
    LuaMethod[] methods = new LuaMethod[] { new LuaMethod("GetHeroInfo", new LuaCSFunction(NManagerActorWrap.GetHeroInfo)), new LuaMethod("GetMonsterInfo", new LuaCSFunction(NManagerActorWrap.GetMonsterInfo)), new LuaMethod("GetOwnedCardInfo", new LuaCSFunction(NManagerActorWrap.GetOwnedCardInfo)), new LuaMethod("ReplaceOwnedCardInfoList", new LuaCSFunction(NManagerActorWrap.ReplaceOwnedCardInfoList)), new LuaMethod("ReplaceOwnedCardInfo", new LuaCSFunction(NManagerActorWrap.ReplaceOwnedCardInfo)), new LuaMethod("New", new LuaCSFunction(NManagerActorWrap._CreateNManagerActor)), new LuaMethod("GetClassType", new LuaCSFunction(NManagerActorWrap.GetClassType)) };
    // CardInfoPackage has only a getter, so Lua cannot assign it.
    LuaField[] fields = new LuaField[] { new LuaField("CardInfoPackage", new LuaCSFunction(NManagerActorWrap.get_CardInfoPackage), (LuaCSFunction) null) };
    // The base type is object because NManagerActor is not a Unity object.
    LuaScriptMgr.RegisterLib(L, "NManagerActor", typeof (NManagerActor), methods, fields, typeof (object));
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int _CreateNManagerActor(IntPtr L)
  {
    int num1 = LuaDLL.lua_gettop(L);
    // Only a call with no arguments constructs an instance; for example NManagerActor.New() pushes
    // a new object and returns 1, while NManagerActor.New(5) raises a Lua error.
    if (num1 == 0)
    {
      NManagerActor nmanagerActor = new NManagerActor();
      LuaScriptMgr.PushObject(L, (object) nmanagerActor);
      return 1;
    }
    int num2 = (int) LuaDLL.luaL_error(L, "invalid arguments to method: NManagerActor.New");
    return 0;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int GetClassType(IntPtr L)
  {
    LuaScriptMgr.Push(L, classType);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int get_CardInfoPackage(IntPtr L)
  {
    object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
    NManagerActor nmanagerActor = (NManagerActor) luaObject;
    // A plain null check, unlike the Unity widget wrapper; if slot 1 is a table the error names an
    // unknown member, otherwise it reports indexing a nil value.
    if (nmanagerActor == null)
    {
      LuaInterface.LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
      int num = luaTypes != LuaInterface.LuaTypes.LUA_TTABLE ? (int) LuaDLL.luaL_error(L, "attempt to index CardInfoPackage on a nil value") : (int) LuaDLL.luaL_error(L, "unknown member name CardInfoPackage");
    }
    LuaScriptMgr.PushObject(L, nmanagerActor.CardInfoPackage);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int GetHeroInfo(IntPtr L)
  {
    // Exactly two stack values are accepted: self and the numeric key, which is cast to int before
    // the lookup.
    LuaScriptMgr.CheckArgsCount(L, 2);
    NManagerActor nmanagerActor = (NManagerActor) LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerActor");
    int number = (int) LuaScriptMgr.GetNumber(L, 2);
    NHeroInfo heroInfo = nmanagerActor.GetHeroInfo(number);
    // Whatever GetHeroInfo returns is pushed as the single result.
    LuaScriptMgr.PushObject(L, (object) heroInfo);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int GetMonsterInfo(IntPtr L)
  {
    LuaScriptMgr.CheckArgsCount(L, 2);
    NManagerActor nmanagerActor = (NManagerActor) LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerActor");
    int number = (int) LuaScriptMgr.GetNumber(L, 2);
    NMonsterInfo monsterInfo = nmanagerActor.GetMonsterInfo(number);
    LuaScriptMgr.PushObject(L, (object) monsterInfo);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int GetOwnedCardInfo(IntPtr L)
  {
    // Same shape as GetHeroInfo, but with the owned-card lookup.
    LuaScriptMgr.CheckArgsCount(L, 2);
    NManagerActor nmanagerActor = (NManagerActor) LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerActor");
    int number = (int) LuaScriptMgr.GetNumber(L, 2);
    OwnedCardInfo ownedCardInfo = nmanagerActor.GetOwnedCardInfo(number);
    LuaScriptMgr.PushObject(L, (object) ownedCardInfo);
    return 1;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int ReplaceOwnedCardInfoList(IntPtr L)
  {
    LuaScriptMgr.CheckArgsCount(L, 2);
    NManagerActor nmanagerActor = (NManagerActor) LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerActor");
    // Slot 2 must convert to List<OwnedCardInfo>, and GetNetObject is given that type for the
    // conversion; nothing is pushed, so the method returns 0.
    List<OwnedCardInfo> netObject = (List<OwnedCardInfo>) LuaScriptMgr.GetNetObject(L, 2, typeof (List<OwnedCardInfo>));
    nmanagerActor.ReplaceOwnedCardInfoList(netObject);
    return 0;
  }

  [MonoPInvokeCallback(typeof (LuaCSFunction))]
  private static int ReplaceOwnedCardInfo(IntPtr L)
  {
    LuaScriptMgr.CheckArgsCount(L, 2);
    NManagerActor nmanagerActor = (NManagerActor) LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerActor");
    // Replaces a single record instead of the whole list; the argument in slot 2 must convert to
    // OwnedCardInfo.
    OwnedCardInfo netObject = (OwnedCardInfo) LuaScriptMgr.GetNetObject(L, 2, typeof (OwnedCardInfo));
    nmanagerActor.ReplaceOwnedCardInfo(netObject);
    return 0;
  }
}
