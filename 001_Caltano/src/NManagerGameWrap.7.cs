using LuaInterface;
using System;

// The getters that Register names and no file of the commit defines.
public partial class NManagerGameWrap
{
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

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_APvpPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "APvpPackage");
        LuaScriptMgr.PushObject(L, game.APvpPackage);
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
    private static int get_AwardsPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "AwardsPackage");
        LuaScriptMgr.PushObject(L, game.AwardsPackage);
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
    private static int get_BecomePackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "BecomePackage");
        LuaScriptMgr.PushObject(L, game.BecomePackage);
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
    private static int get_CardInfoPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "CardInfoPackage");
        LuaScriptMgr.PushObject(L, game.CardInfoPackage);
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
    private static int get_CloisterPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "CloisterPackage");
        LuaScriptMgr.PushObject(L, game.CloisterPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_CompetionPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "CompetionPackage");
        LuaScriptMgr.PushObject(L, game.CompetionPackage);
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
        NManagerGame game = GetManagerGameForMember(L, "FightPlayerPackage");
        LuaScriptMgr.PushObject(L, game.FightPlayerPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_GamePackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "GamePackage");
        LuaScriptMgr.PushObject(L, game.GamePackage);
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
    private static int get_JunglingPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "JunglingPackage");
        LuaScriptMgr.PushObject(L, game.JunglingPackage);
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
    private static int get_LevelInfoPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "LevelInfoPackage");
        LuaScriptMgr.PushObject(L, game.LevelInfoPackage);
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
    private static int get_LottoPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "LottoPackage");
        LuaScriptMgr.PushObject(L, game.LottoPackage);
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
    private static int get_MPVPPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "MPVPPackage");
        LuaScriptMgr.PushObject(L, game.MPVPPackage);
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
    private static int get_OperActivityPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "OperActivityPackage");
        LuaScriptMgr.PushObject(L, game.OperActivityPackage);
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
    private static int get_ProductPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "ProductPackage");
        LuaScriptMgr.PushObject(L, game.ProductPackage);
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
    private static int get_RibbonPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "RibbonPackage");
        LuaScriptMgr.PushObject(L, game.RibbonPackage);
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
    private static int get_SignInPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "SignInPackage");
        LuaScriptMgr.PushObject(L, game.SignInPackage);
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
    private static int get_StuffInfoPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "StuffInfoPackage");
        LuaScriptMgr.PushObject(L, game.StuffInfoPackage);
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
    private static int get_Trialpackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "Trialpackage");
        LuaScriptMgr.PushObject(L, game.Trialpackage);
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
    private static int get_WeaponPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "WeaponPackage");
        LuaScriptMgr.PushObject(L, game.WeaponPackage);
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
    private static int get_rmbChangeGoldPackage(IntPtr L)
    {
        NManagerGame game = GetManagerGameForMember(L, "rmbChangeGoldPackage");
        LuaScriptMgr.PushObject(L, game.rmbChangeGoldPackage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LoadingTipsIndex(IntPtr L)
    {
        LuaScriptMgr.Push(L, NManagerGame.LoadingTipsIndex);
        return 1;
    }
}
