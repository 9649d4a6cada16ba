/*
 * Exposes NManagerGame members to Lua as read-only getter callbacks, one static method per member.
 * Each instance getter passes the Lua state and the member's name to GetManagerGameForMember,
 * which turns stack slot 1 into the NManagerGame or raises a Lua error naming that member. The
 * getter then pushes a single value and returns 1. Plain values go through LuaScriptMgr.Push, the
 * three enum members are first cast to int, and object-valued members such as the packages go
 * through PushObject. get_LoadingTipsIndex reads a static member, so it skips the guard and slot 1
 * altogether.
 */
using LuaInterface;
using System;

public partial class NManagerGameWrap
{
    /// <summary>
    /// Shared guard for every getter below. Argument 1 on the Lua stack must be the NManagerGame
    /// instance the member is read from.
    /// </summary>
    private static NManagerGame GetManagerGameForMember(IntPtr L, string memberName)
    {
        // Stack index 1 is the self argument of a Lua member access such as obj.Vip.
        NManagerGame game = (NManagerGame)LuaScriptMgr.GetLuaObject(L, 1);
        // Null means slot 1 did not resolve to a C# object. A resolved object of some other type
        // never reaches this test, because the cast above throws InvalidCastException first.
        if (game == null)
        {
            // A Lua table at index 1 means the script indexed a plain table rather than the
            // wrapped object. That case is reported as an unknown member instead of a nil access.
            if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                // luaL_error raises a Lua error and does not return normally. The getters
                // therefore never dereference a null game.
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                // Covers nil and any other non-table value, matching the message Lua itself gives
                // for indexing nil.
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }
        // Only reached with a non-null game, because both error branches leave through luaL_error.
        return game;
    }

    /// <summary>
    /// This attribute lets the native Lua runtime call the static method under ahead-of-time
    /// compilation. Keep it on every getter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_DeviceType(IntPtr L)
    {
        // The name string is used only in the error text the guard raises, so it should match the
        // member this getter reads. A wrong string misleads a script author but does not change
        // the value pushed.
        NManagerGame game = GetManagerGameForMember(L, "DeviceType");
        // The enum is cast to int, so Lua sees a plain number. Scripts compare it against numeric
        // values, not enum names.
        LuaScriptMgr.Push(L, (int)game.DeviceType);
        // The return value is the number of results pushed onto the Lua stack. Each getter pushes
        // exactly one.
        return 1;
    }

    /// <summary>
    /// From here on, each instance getter repeats get_DeviceType's three steps. A new member is
    /// wrapped by copying one of them and changing both the name string and the member read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_OverNightTimestamp(IntPtr L)
    {
        // OverNightTimestamp needs no cast. The Push overload is picked by the property's declared
        // type, unlike the enum members, which are cast to int first.
        NManagerGame game = GetManagerGameForMember(L, "OverNightTimestamp");
        // Each Lua read goes through the property, so it sees the last value set.
        LuaScriptMgr.Push(L, game.OverNightTimestamp);
        // Lua takes as many values from the top of the stack as this count says, so it must equal
        // the number of pushes above. Returning 0 would leave the script's read as nil.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_GuestAccount(IntPtr L)
    {
        // When slot 1 is not a live NManagerGame, the guard raises its Lua error before anything
        // is pushed, so no result from this getter reaches the stack on that path.
        NManagerGame game = GetManagerGameForMember(L, "GuestAccount");
        LuaScriptMgr.Push(L, game.GuestAccount);
        return 1;
    }

    /// <summary>
    /// playerInfo is the lowercase member that NManagerGame's PlayerInfo property returns. Lua
    /// scripts therefore reach the same instance through this name.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_playerInfo(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "playerInfo");
        // Pushes the current PlayerInfo message. It is immutable, so Lua replaces it through
        // set_playerInfo.
        LuaScriptMgr.PushObject(L, game.playerInfo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_PrivateKey(IntPtr L)
    {
        // PrivateKey goes out through the same Push call as the other strings. The guard runs
        // first, so a nil or table self raises an error instead of reaching the property.
        NManagerGame game = GetManagerGameForMember(L, "PrivateKey");
        // The string is handed to Lua as is. A null value reaches Lua as nil, not as an empty
        // string.
        LuaScriptMgr.Push(L, game.PrivateKey);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Vip(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "Vip");
        // Vip goes through PushObject, unlike most int members here, which use Push. Switching the
        // call changes the kind of value Lua scripts receive.
        LuaScriptMgr.PushObject(L, game.Vip);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_RewardVipDaily(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "RewardVipDaily");
        LuaScriptMgr.Push(L, game.RewardVipDaily);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_NickName(IntPtr L)
    {
        // NickName, IconName and IconKuang are pushed one per call. A script that needs all three
        // makes three getter calls, and each call reruns the guard.
        NManagerGame game = GetManagerGameForMember(L, "NickName");
        LuaScriptMgr.Push(L, game.NickName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IconName(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "IconName");
        LuaScriptMgr.Push(L, game.IconName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IconKuang(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "IconKuang");
        LuaScriptMgr.Push(L, game.IconKuang);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_UserID(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "UserID");
        LuaScriptMgr.Push(L, game.UserID);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_buyToFreshNum(IntPtr L)
    {
        // buyToFreshNum and buyToFreshCost are read separately. A script reading both sees
        // whatever each property holds at the moment of its own call, and nothing here reads them
        // as a pair.
        NManagerGame game = GetManagerGameForMember(L, "buyToFreshNum");
        LuaScriptMgr.Push(L, game.buyToFreshNum);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_buyToFreshCost(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "buyToFreshCost");
        LuaScriptMgr.Push(L, game.buyToFreshCost);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_syncHeart(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "syncHeart");
        // syncHeart, syncCourage, sync_practiceParameter and syncSkill also use PushObject. Keep
        // the same push path if scripts depend on it.
        LuaScriptMgr.PushObject(L, game.syncHeart);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_BuyHeartCount(IntPtr L)
    {
        // BuyHeartCount uses Push, while syncHeart just above uses PushObject, so the two heart
        // members reach Lua through different push paths.
        NManagerGame game = GetManagerGameForMember(L, "BuyHeartCount");
        LuaScriptMgr.Push(L, game.BuyHeartCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_syncCourage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "syncCourage");
        LuaScriptMgr.PushObject(L, game.syncCourage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_TramsVipLevel(IntPtr L)
    {
        // TramsVipLevel is read under this spelling, and the name string keeps the same spelling
        // so the error text names the real member.
        NManagerGame game = GetManagerGameForMember(L, "TramsVipLevel");
        LuaScriptMgr.Push(L, game.TramsVipLevel);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IsShowCommonReword(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "IsShowCommonReword");
        LuaScriptMgr.Push(L, game.IsShowCommonReword);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ComposeItemId(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "ComposeItemId");
        LuaScriptMgr.Push(L, game.ComposeItemId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_sync_practiceParameter(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "sync_practiceParameter");
        LuaScriptMgr.PushObject(L, game.sync_practiceParameter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_sync_isNewCompetition(IntPtr L)
    {
        // sync_isNewCompetition and Sync_IsShowEventBtn differ in case from each other and from
        // the members around them. Each name string copies its member's spelling exactly.
        NManagerGame game = GetManagerGameForMember(L, "sync_isNewCompetition");
        LuaScriptMgr.Push(L, game.sync_isNewCompetition);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Sync_IsShowEventBtn(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "Sync_IsShowEventBtn");
        LuaScriptMgr.Push(L, game.Sync_IsShowEventBtn);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ChapterStarData(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "ChapterStarData");
        // Pushes the list reference itself, which may be null if it was never assigned.
        LuaScriptMgr.PushObject(L, game.ChapterStarData);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_VipAwardActorId(IntPtr L)
    {
        // VipAwardActorId and VipGiftPacksState go through PushObject, like syncSkill, not through
        // the value overloads of Push.
        NManagerGame game = GetManagerGameForMember(L, "VipAwardActorId");
        LuaScriptMgr.PushObject(L, game.VipAwardActorId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_VipGiftPacksState(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "VipGiftPacksState");
        LuaScriptMgr.PushObject(L, game.VipGiftPacksState);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_syncSkill(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "syncSkill");
        LuaScriptMgr.PushObject(L, game.syncSkill);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_UserToken(IntPtr L)
    {
        // UserToken, RoomID and Sign use plain Push. The property is read again on every Lua
        // access.
        NManagerGame game = GetManagerGameForMember(L, "UserToken");
        LuaScriptMgr.Push(L, game.UserToken);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_RoomID(IntPtr L)
    {
        // A script that polls RoomID sees changes made on the C# side between its calls, because
        // nothing is cached in this getter.
        NManagerGame game = GetManagerGameForMember(L, "RoomID");
        LuaScriptMgr.Push(L, game.RoomID);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Sign(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "Sign");
        LuaScriptMgr.Push(L, game.Sign);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IsOpenChat(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "IsOpenChat");
        LuaScriptMgr.Push(L, game.IsOpenChat);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AppsflyerPayFactor(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "AppsflyerPayFactor");
        // This factor goes out through Push exactly as the property holds it. No scaling or
        // conversion is applied here.
        LuaScriptMgr.Push(L, game.AppsflyerPayFactor);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ManagerLeanCloud(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "ManagerLeanCloud");
        // The cast picks the Push overload for Unity objects. The property's declared type is what
        // makes this cast compile.
        LuaScriptMgr.Push(L, (UnityEngine.Object)game.ManagerLeanCloud);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_HasInitGotyeSDK(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "HasInitGotyeSDK");
        LuaScriptMgr.Push(L, game.HasInitGotyeSDK);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelectCloisterRank(IntPtr L)
    {
        // SelectCloisterRank, SelectLevelID and SelectBecomeID are plain pushes. SelectPowerType
        // and SelectLevelType below need the int cast because they are enums.
        NManagerGame game = GetManagerGameForMember(L, "SelectCloisterRank");
        LuaScriptMgr.Push(L, game.SelectCloisterRank);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelectLevelID(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "SelectLevelID");
        LuaScriptMgr.Push(L, game.SelectLevelID);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelectPowerType(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "SelectPowerType");
        // Sent as int for the same reason as DeviceType. Lua receives the enum's numeric value.
        LuaScriptMgr.Push(L, (int)game.SelectPowerType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelectLevelType(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "SelectLevelType");
        // Also sent as its numeric enum value.
        LuaScriptMgr.Push(L, (int)game.SelectLevelType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelectBecomeID(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "SelectBecomeID");
        LuaScriptMgr.Push(L, game.SelectBecomeID);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IsOnline(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "IsOnline");
        // Setters are not wrapped here, so Lua can read these flags but cannot change them.
        LuaScriptMgr.Push(L, game.IsOnline);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IsInGame(IntPtr L)
    {
        // IsInGame, IsBreak, AutoAttack and SpeedUp are pushed the same way as IsOnline. Like it,
        // they are read-only to Lua through this file.
        NManagerGame game = GetManagerGameForMember(L, "IsInGame");
        LuaScriptMgr.Push(L, game.IsInGame);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IsBreak(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "IsBreak");
        LuaScriptMgr.Push(L, game.IsBreak);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AutoAttack(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "AutoAttack");
        LuaScriptMgr.Push(L, game.AutoAttack);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SpeedUp(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "SpeedUp");
        LuaScriptMgr.Push(L, game.SpeedUp);
        return 1;
    }

    /// <summary>
    /// Every package getter from here to get_RibbonPackage pushes its member with PushObject. Lua
    /// receives the package object itself, not a number or string.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_GamePackage(IntPtr L)
    {
        // A null package still goes to PushObject. The guard checks only the NManagerGame
        // instance, never the member being pushed.
        NManagerGame game = GetManagerGameForMember(L, "GamePackage");
        LuaScriptMgr.PushObject(L, game.GamePackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_RankPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "RankPackage");
        LuaScriptMgr.PushObject(L, game.RankPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_GuildPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "GuildPackage");
        LuaScriptMgr.PushObject(L, game.GuildPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_CardInfoPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "CardInfoPackage");
        LuaScriptMgr.PushObject(L, game.CardInfoPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_RunePackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "RunePackage");
        LuaScriptMgr.PushObject(L, game.RunePackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_BecomePackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "BecomePackage");
        LuaScriptMgr.PushObject(L, game.BecomePackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Trialpackage(IntPtr L)
    {
        // Trialpackage keeps its lowercase p in both the member access and the error string.
        NManagerGame game = GetManagerGameForMember(L, "Trialpackage");
        LuaScriptMgr.PushObject(L, game.Trialpackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ActivityPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "ActivityPackage");
        LuaScriptMgr.PushObject(L, game.ActivityPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LottoPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "LottoPackage");
        LuaScriptMgr.PushObject(L, game.LottoPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_StarAwardPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "StarAwardPackage");
        LuaScriptMgr.PushObject(L, game.StarAwardPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_PataPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "PataPackage");
        LuaScriptMgr.PushObject(L, game.PataPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MailPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "MailPackage");
        LuaScriptMgr.PushObject(L, game.MailPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_rmbChangeGoldPackage(IntPtr L)
    {
        // rmbChangeGoldPackage starts in lowercase, and the name string matches it so errors name
        // the member correctly.
        NManagerGame game = GetManagerGameForMember(L, "rmbChangeGoldPackage");
        LuaScriptMgr.PushObject(L, game.rmbChangeGoldPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ProductPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "ProductPackage");
        LuaScriptMgr.PushObject(L, game.ProductPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_StuffInfoPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "StuffInfoPackage");
        LuaScriptMgr.PushObject(L, game.StuffInfoPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_CompetionPackage(IntPtr L)
    {
        // CompetionPackage is spelled here exactly as the member is. Changing one spelling without
        // the other breaks either the build or the error text.
        NManagerGame game = GetManagerGameForMember(L, "CompetionPackage");
        LuaScriptMgr.PushObject(L, game.CompetionPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_APvpPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "APvpPackage");
        LuaScriptMgr.PushObject(L, game.APvpPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AwardsPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "AwardsPackage");
        LuaScriptMgr.PushObject(L, game.AwardsPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SignInPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "SignInPackage");
        LuaScriptMgr.PushObject(L, game.SignInPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_VipShopPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "VipShopPackage");
        LuaScriptMgr.PushObject(L, game.VipShopPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LevelInfoPackage(IntPtr L)
    {
        // LevelInfoPackage, LevelElitePackage and LevelNightmarePackage are three separate
        // members, each with its own getter and its own guard call.
        NManagerGame game = GetManagerGameForMember(L, "LevelInfoPackage");
        LuaScriptMgr.PushObject(L, game.LevelInfoPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LevelElitePackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "LevelElitePackage");
        LuaScriptMgr.PushObject(L, game.LevelElitePackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LevelNightmarePackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "LevelNightmarePackage");
        LuaScriptMgr.PushObject(L, game.LevelNightmarePackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_CloisterPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "CloisterPackage");
        LuaScriptMgr.PushObject(L, game.CloisterPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_TalentPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "TalentPackage");
        LuaScriptMgr.PushObject(L, game.TalentPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_JunglingPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "JunglingPackage");
        LuaScriptMgr.PushObject(L, game.JunglingPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_CeremonyPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "CeremonyPackage");
        LuaScriptMgr.PushObject(L, game.CeremonyPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MPVPPackage(IntPtr L)
    {
        // MPVPPackage and MPVEPackage follow the same one-push form as the other packages and
        // return a single result.
        NManagerGame game = GetManagerGameForMember(L, "MPVPPackage");
        LuaScriptMgr.PushObject(L, game.MPVPPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MPVEPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "MPVEPackage");
        LuaScriptMgr.PushObject(L, game.MPVEPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_OperActivityPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "OperActivityPackage");
        LuaScriptMgr.PushObject(L, game.OperActivityPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_BehaviorPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "BehaviorPackage");
        LuaScriptMgr.PushObject(L, game.BehaviorPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_WishingWellPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "WishingWellPackage");
        LuaScriptMgr.PushObject(L, game.WishingWellPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_WeaponPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "WeaponPackage");
        LuaScriptMgr.PushObject(L, game.WeaponPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_FightGuildPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "FightGuildPackage");
        LuaScriptMgr.PushObject(L, game.FightGuildPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_FightPlayerPackage(IntPtr L)
    {
        // FightGuildPackage, FightPlayerPackage and BattlePointPackage are independent reads. A
        // script that needs several of them calls each getter in turn, and each call reruns the
        // guard.
        NManagerGame game = GetManagerGameForMember(L, "FightPlayerPackage");
        LuaScriptMgr.PushObject(L, game.FightPlayerPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_BattlePointPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "BattlePointPackage");
        LuaScriptMgr.PushObject(L, game.BattlePointPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_RibbonPackage(IntPtr L)
    {
        // RibbonPackage is the last instance getter. Any member added after it needs the same
        // guard call, a single push and a return of 1.
        NManagerGame game = GetManagerGameForMember(L, "RibbonPackage");
        LuaScriptMgr.PushObject(L, game.RibbonPackage);
        return 1;
    }

    /// <summary>
    /// This getter keeps the callback attribute and returns one result even though it reads no
    /// argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LoadingTipsIndex(IntPtr L)
    {
        // LoadingTipsIndex is static on NManagerGame, so no instance is fetched and the guard is
        // skipped. This read succeeds even when slot 1 holds nil or a table, cases in which every
        // other getter here raises an error.
        LuaScriptMgr.Push(L, NManagerGame.LoadingTipsIndex);
        return 1;
    }
}
