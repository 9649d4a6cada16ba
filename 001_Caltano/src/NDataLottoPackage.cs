/*
 * Holds the client-side state for the card-draw screens: the server's latest sync and draw
 * responses, the list of pools the player can page through, three free-draw countdown timers, and
 * pity counts read from config. InitData stores a SyncLottoTimeResponse, and CheckInterval then
 * loads config, restarts the timers and copies the pool hero ids. CheckLottoCount fills the pool
 * list that all index-based lookups and left/right paging read. RequestLotto sends a draw and, in
 * its response handler, updates player data, timers and the locally mirrored draw counters, then
 * opens the award view. Award lookups read LottoData, so InitData has to have run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;


public class NDataLottoPackage : NDataPackage 
{
    /// <summary>
    /// The three timers are restarted by their timestamp setters, and the GetXRemainTime methods
    /// pass the stored seconds back into them.
    /// </summary>
    NSyncTimer m_syncWeaponTimer = new NSyncTimer();
    public NSyncTimer SyncGoldTimer = new NSyncTimer();
    public NSyncTimer SyncRmbTimer = new NSyncTimer();
    /// <summary>
    /// These hold the server's seconds-until-free values as they were when last set.
    /// </summary>
    int m_syncWeaponTimestamp;
    int m_syncGoldTimestamp;
    int m_syncRmbTimestamp;
    // 抽卡奖励配置 ["男+猫+狗", "剑"]
    List<LottoType> m_lottoArray = new List<LottoType>();
    // 累计抽出xx英雄的次数配置
    int[] m_prophaseCount;
    // 默认的初始次数
    int m_defaultCount;
    // 单抽武器需要道具数量
    int m_oneLottoWeaponItemCount;
    // 十连抽武器需要道具数量
    int m_tenLottoWeaponItemCount;
    /// <summary>
    /// Set in CheckInterval to the ID of the first item whose ConsumeType is ECT_LOTTO_WEAPON; it
    /// keeps its old value if no item matches.
    /// </summary>
    int m_weaponLottoItemId;
    // 本次抽卡类型
    LottoRPCType m_lottoRpcType;
    // 保存名额信息
    List<int> m_actorIds = new List<int>();
    /// <summary>
    /// Parallel to m_actorIds: entry i belongs to the same pool hero, and CheckInterval fills both
    /// lists together.
    /// </summary>
    List<int> m_lottoTimes = new List<int>();
    // 抽到的卡
    int m_newHeroActorId;

    /// <summary>
    /// Every assignment restarts the timer and broadcasts "_lottoPoint", even when the value is
    /// unchanged.
    /// </summary>
    public int SyncWeaponTimestamp
    {
        get { return m_syncWeaponTimestamp; }
        set 
        { 
            m_syncWeaponTimestamp = value;
            m_syncWeaponTimer.Start();
            NForestRoot.Broadcast("_lottoPoint");
        }
    }

    /// <summary>
    /// Counts gold free draws already used. CheckInterval seeds it from the gold pool's DailyCount,
    /// each COMMON_LOTTO draw adds one, and GetGoldFreeCount subtracts it from MaxFreeCount.
    /// </summary>
    int LottoGoldFreeCount { get; set; }

    public int SyncGoldTimestamp
    {
        get { return m_syncGoldTimestamp; }
        set 
        { 
            m_syncGoldTimestamp = value;
            SyncGoldTimer.Start();
            NForestRoot.Broadcast("_lottoPoint");
        }
    }

    public int SyncRmbTimestamp
    {
        get { return m_syncRmbTimestamp; }
        set 
        { 
            m_syncRmbTimestamp = value;
            SyncRmbTimer.Start();
            NForestRoot.Broadcast("_lottoPoint");
        }
    }

    /// <summary>
    /// The latest sync response. UpdateLottoAward replaces it with a copy rebuilt through its
    /// builder.
    /// </summary>
    SyncLottoTimeResponse LottoData { get; set; }

    /// <summary>
    /// Set by the RequestLotto response handler before GetOneLottoStuffAndCard reads it.
    /// </summary>
    LottoResponse OneLottoResponse { get; set; }

    public LottoType GetLottoType()
    {
        // Returns the selected type without checking that it is in m_lottoArray.
        return LottoType;
    }

    public int LottoTypeCount 
    {
        get { return m_lottoArray.Count; }
    }

    public LottoRPCType GetLottoRpcType()
    {
        return m_lottoRpcType;
    }

    /// <summary>
    /// The currently selected pool. SetLottoIndex sets it, CanGotoLeft/CanGotoRight page around it,
    /// and UpdateLottoAward checks it.
    /// </summary>
    public LottoType LottoType { get; set; }

    /************************************
     * 方法部分
     * *********************************/

    // 检查是否开启了武器抽卡，当前等级是否开启VIP抽卡
    public void CheckLottoCount()
    {
        // Clearing first lets the method rerun. Gold and RMB always take indices 0 and 1, so an
        // index's meaning depends on which optional pools were added: with weapon draws closed and
        // VIP unlocked, index 2 is LG_HOLY_CERTAIN.
        m_lottoArray.Clear();
        m_lottoArray.Add(LottoType.LG_GOLD);
        m_lottoArray.Add(LottoType.LG_RMB);
        if (NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.WeaponLotto))
        {
            m_lottoArray.Add(LottoType.LG_HOLY_WEAPON);
        }
        // Runs the VIP check through the global package instance rather than through this.
        if (NGlobal.MGame.LottoPackage.IsUnlockVipLotto())
        {
            m_lottoArray.Add(LottoType.LG_HOLY_CERTAIN);
        }
    }

    public void SetLottoIndex(int index)
    {
        // An index beyond the list selects LG_GOLD, after GetLottoTypeByIndex logs an error.
        LottoType = GetLottoTypeByIndex(index);
    }

    public bool CanGotoRight()
    {
        int index = GetIndexByLottoType(LottoType);
        // With four pools, index 3 cannot move right. A selected type that is missing from the
        // list gives -1, so both directions report false.
        return index != -1 && index < m_lottoArray.Count - 1;
    }

    public bool CanGotoLeft()
    {
        int index = GetIndexByLottoType(LottoType);
        return index != -1 && index > 0;
    }

    public void InitData(SyncLottoTimeResponse data)
    {
        LottoData = data;
        CheckInterval();
    }

    void InitOneLottoData(LottoResponse data)
    {
        OneLottoResponse = data;
    }

    #region 抽卡奖励
    /// <summary>
    /// Item stuff comes first, tagged 0 with its Count. New cards follow, tagged 1 with their
    /// StoneValue in the count slot.
    /// </summary>
    public List<LottoAwardsListData> GetOneLottoStuffAndCard()
    {
        List<LottoAwardsListData> stuffList = new List<LottoAwardsListData>();
        for (int i = 0; i < OneLottoResponse.LottoStuffCount; i++)
        {
            LottoStuff stuff = OneLottoResponse.GetLottoStuff(i);
            stuffList.Add(new LottoAwardsListData(stuff.ItemId, stuff.Count, 0));
        }
        for (int j = 0; j < OneLottoResponse.ShowNewCardCount; j++)
        {
            ShowNewCard card = OneLottoResponse.GetShowNewCard(j);
            stuffList.Add(new LottoAwardsListData(card.ActorId, card.StoneValue, 1));
        }
        return stuffList;
    }
    #endregion

    #region 奖励方法

    /// <summary>
    /// Loads the pity thresholds and weapon-ticket costs from config, then copies the sync data
    /// into the timers and pool lists.
    /// </summary>
    void CheckInterval()
    {
        // 保底次数配置
        this.m_prophaseCount = NGlobal.SysConfig.GetIntArrayValue("LottoProphaseCount");
        this.m_defaultCount = NGlobal.SysConfig.GetIntConfigValue("LottoDefaultCount");
        this.m_oneLottoWeaponItemCount = NGlobal.SysConfig.GetIntConfigValue("OneLottoWeaponItemCount");
        this.m_tenLottoWeaponItemCount = NGlobal.SysConfig.GetIntConfigValue("TenLottoWeaponItemCount");

        // Assigning through the properties restarts each timer and broadcasts three times.
        SyncGoldTimestamp = LottoData.SecsToGoldFree;
        SyncRmbTimestamp = LottoData.SecsToRmbFreeSecs;
        SyncWeaponTimestamp = LottoData.SecsToHolyWeaponFreeSecs;
        m_newHeroActorId = LottoData.UnderActorId;

        // Clearing keeps repeated syncs from appending duplicate pool entries.
        m_actorIds.Clear();
        m_lottoTimes.Clear();
        for (int i = 0; i < LottoData.LottoPoolActorIdsCount; i++)
        {
            m_actorIds.Add(LottoData.GetLottoPoolActorIds(i).ActorId);
            m_lottoTimes.Add(LottoData.GetLottoPoolActorIds(i).LottoTime);
        }
        // If the gold pool is missing, a warning is logged and the previous free count is kept.
        LottoAwards lottoAwards = GetLottoAwardsByType(LottoType.LG_GOLD);
        if (lottoAwards != null)
        {
            LottoGoldFreeCount = lottoAwards.DailyCount;
        }

        // The scan stops at the first item with the weapon-ticket consume type.
        var list = NGlobal.SysItemInfoList.ElementList;
        for (int i = 0; i < list.Count; i++)
        {
            NSysItemInfo item = list[i];
            if (item.ConsumeType == EConsumeType.ECT_LOTTO_WEAPON)
            {
                m_weaponLottoItemId = item.ID;
                break;
            }
        }
    }
    public int NewHeroActorId
    {
        get { return m_newHeroActorId; }   
    }

    /// <summary>
    /// Returns true only when the server reported a positive UnderActorId that does not appear
    /// among the type-2 award notices.
    /// </summary>
    public bool GetIsNewUnder()
    {
        if (NewHeroActorId > 0)
        {
            ArrayList lottoAwardNoticeList = NGlobal.LottoAwardNoticeList.GetShowLottoAwardsByType(2);
            for (int i = 0; i < lottoAwardNoticeList.Count; i++)
            {
                NRewardItemData reward = lottoAwardNoticeList[i] as NRewardItemData;
                if (reward.AwardId.Equals(NewHeroActorId))
                {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Builds one CAT_UNDER entry per pool hero, then appends the type-2 notices that are not
    /// CAT_UNDER, so hero entries come only from the sync data.
    /// </summary>
    public ArrayList GetUnderHeroAwardsList()
    {
        ArrayList underList = new ArrayList();
        for (int i = 0; i < this.m_actorIds.Count; i++)
        {
            NRewardItemData reward = new NRewardItemData();
            reward.AwardType = CommonAwardType.CAT_UNDER;
            reward.AwardId = m_actorIds[i];
            reward.AwardCount = 1;
            // RewardVip is set to 2 plus the hero's LottoTime; LottoTime 3 gives 5.
            reward.RewardVip = 2 + m_lottoTimes[i];
            underList.Add(reward);
        }

        ArrayList list = NGlobal.LottoAwardNoticeList.GetShowLottoAwardsByType(2);
        for (int i = 0; i < list.Count; i++)
        {
            NRewardItemData reward = list[i] as NRewardItemData;
            if (reward.AwardType != CommonAwardType.CAT_UNDER)
            {
                underList.Add(reward);
            }
        }
        return underList;
    }

    /// <summary>
    /// 更新奖池
    /// </summary>
    [NoToLua]
    public void UpdateLottoAward()
    {
        // Mirrors this draw into the cached counters based on m_lottoRpcType, modifying at most
        // one award entry and then leaving the loop.
        LottoType type = GetLottoType();
        for (int i = 0; i < LottoData.LottoAwardsCount; i++)
        {
            LottoAwards awards = LottoData.GetLottoAwards(i);
            // The RMB entry is counted only while the RMB pool is the selected type.
            if (awards.LottoType == LottoType.LG_RMB && type == LottoType.LG_RMB)
            {//元石
                SyncLottoTimeResponse.Builder syc_builder = LottoData.ToBuilder();
                LottoAwards.Builder builder = syc_builder.GetLottoAwards(i).ToBuilder();
                // RMB_LOTTO counts as a free single, RMB_ONE_TIME_LOTTO as a paid single, and
                // RMB_TEN_LOTTO as a paid ten. Any other type rebuilds the entry unchanged.
                // GetLottoHeroCount and IsExistFirstRmbLotto read these counters.
                if (m_lottoRpcType == LottoRPCType.RMB_LOTTO)
                {
                    builder.RmbOneFreeTime += 1;
                }
                else if (m_lottoRpcType == LottoRPCType.RMB_ONE_TIME_LOTTO)
                {
                    builder.RmbOneCommonTime += 1;
                }
                else if(m_lottoRpcType == LottoRPCType.RMB_TEN_LOTTO)
                {
                    builder.RmbTenCommonTime += 1;
                }
                // Writes the modified entry into a response builder and swaps LottoData for the
                // newly built response.
                syc_builder.SetLottoAwards(i, builder.Build());
                LottoData = syc_builder.Build();
                break;
            }
            else if (awards.LottoType == LottoType.LG_HOLY_WEAPON)
            {//武器
                SyncLottoTimeResponse.Builder syc_builder = LottoData.ToBuilder();
                LottoAwards.Builder builder = syc_builder.GetLottoAwards(i).ToBuilder();
                // Both single weapon draw types raise the same counter, which
                // GetOneWeaponLottoItemCount reads.
                if (m_lottoRpcType == LottoRPCType.HOLY_WEAPON_ONE || m_lottoRpcType == LottoRPCType.HOLY_WEAPON_ONE_TIME_COIN)
                {//武器奖池，单抽
                    builder.HolyWeaponOneCommonTime += 1;
                }
                else if (m_lottoRpcType == LottoRPCType.HOLY_WEAPON_TEN_TIME)
                {
                    builder.HolyWeaponTenCommonTime += 1;
                }
                syc_builder.SetLottoAwards(i, builder.Build());
                LottoData = syc_builder.Build();
                break;
            }
        }
    }

    public LottoType GetLottoTypeByIndex(int index)
    {
        // Any index at or beyond the count logs an error and falls back to LG_GOLD.
        if (index < LottoTypeCount)
        {
            return m_lottoArray[index];
        }
        NDebug.LogError("GetLottoTypeByIndex is error, index({0}) is out of lottoArray",index);
        return LottoType.LG_GOLD;
    }

    public bool IsExistLottoType(LottoType type)
    {
        int index = GetIndexByLottoType(type);
        return index != -1;
    }

    /// <summary>
    /// Linear search that returns the first matching index, or -1.
    /// </summary>
    public int GetIndexByLottoType(LottoType type)
    {
        int result = -1;
        for (int i = 0; i < m_lottoArray.Count; i++)
        {
            if (m_lottoArray[i] == type)
            {
                result = i;
                break;
            }
        }
        return result;
    }

    public LottoAwards GetLottoAwardsByIndex(int index)
    {
        LottoType type = GetLottoTypeByIndex(index);
        return GetLottoAwardsByType(type);
    }

    /// <summary>
    /// Returns the first award entry of the given type, or null after logging a warning.
    /// </summary>
    public LottoAwards GetLottoAwardsByType(LottoType type)
    {
        LottoAwards result = null;
        for (int i = 0; i < LottoData.LottoAwardsCount; i++)
        {
            LottoAwards award = LottoData.GetLottoAwards(i);
            if (award.LottoType == type)
            {
                result = award;
                break;
            }
        }
        if (result == null)
        {
            NDebug.LogWarning("GetLottoAwards == null, type : {0}", type);
        }
        return result;
    }

    public bool IsUnlockVipLotto()
    {
        // Unlocked only when a VIP function row exists for the current VIP level and its UnLock
        // flag is set.
        NSysVipFunction vipFun = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, 7);
        if (vipFun == null || !vipFun.UnLock)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否可以进行十连抽的充钱抽卡（金蛋）
    /// </summary>
    /// <returns></returns>
    public bool IsExistFirstRmbLotto()
    {
        LottoAwards builder = GetLottoAwardsByType(LottoType.LG_RMB);
        // True while no paid RMB ten-draw has been counted.
        return builder.RmbTenCommonTime == 0;
    }

    public int GetRmbRemainTime()
    {
        // The timer turns the stored seconds into remaining seconds; a value of zero or less means
        // the draw is free.
        return SyncRmbTimer.FullRMBTime(SyncRmbTimestamp);
    }

    public int GetGoldRemainTime()
    {
        return SyncGoldTimer.FullGoldTime(SyncGoldTimestamp);
    }

    public int GetWeaponRemainTime()
    {
        return m_syncWeaponTimer.FullTime(SyncWeaponTimestamp);
    }

    public bool IsFreeByType(LottoType type)
    {
        bool result = false;
        switch (type)
        {
            case LottoType.LG_GOLD:
                // Gold needs both a finished countdown and free draws left. Types other than gold,
                // RMB and weapon return false.
                result = IsGoldFree()&& IsExistGoldFree();
                break;
            case LottoType.LG_RMB:
                result = IsRmbFree();
                break;
            case LottoType.LG_HOLY_WEAPON:
                result = IsWeaponFree();
                break;
            default:
                break;
        }
        return result;
    }

    public bool IsExistsFree()
    {
        // && binds tighter than ||, so this reads as RMB free, or gold count left and gold timer
        // done. The weapon timer counts only when weapon draws are open.
        bool isExists = IsRmbFree() || IsExistGoldFree()&&IsGoldFree();
        if (!isExists && NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.WeaponLotto))
        {
            if (IsWeaponFree())
            {
                isExists = true;
            }
        }
        return isExists;
    }

    public bool IsRmbFree()
    {
        return GetRmbRemainTime() <= 0;
    }

    public bool IsGoldFree()
    {
        return GetGoldRemainTime() <= 0;
    }

    public bool IsWeaponFree()
    {
        return GetWeaponRemainTime() <= 0;
    }


    public bool IsExistGoldFree()
    {
        return GetGoldFreeCount() > 0;
    }

    public int GetGoldFreeCount()
    {
        LottoAwards awards = GetLottoAwardsByType(LottoType.LG_GOLD);
        // MaxFreeCount 5 with 2 used gives 3.
        return awards.MaxFreeCount - LottoGoldFreeCount;
    }

    public int GetLottoPriceByIndex(int index, bool isSingle)
    {
        LottoType type = GetLottoTypeByIndex(index);
        return GetLottoPriceByType(type,isSingle);
    }

    public int GetTenLottoOffByType(LottoType type)
    {
        LottoAwards award = GetLottoAwardsByType(type);
        if (award == null)
        {
            return 0;
        }
        // Multiplying both prices by 10 leaves the integer quotient unchanged: TenPrice 900 and
        // SinglePrice 100 give 9.
        return Mathf.FloorToInt((award.TenPrice * 10) / (award.SinglePrice * 10));
    }

    public int GetLottoPriceByType(LottoType type,bool isSingle)
    {
        LottoAwards award =  GetLottoAwardsByType(type);
        if(award == null)
        {
            return 0;
        }
        // For the weapon pool, holding enough tickets makes the result a ticket count (1 for a
        // single, 10 for a ten) instead of the configured price.
        if (isSingle)
        {
            if (type.Equals(LottoType.LG_HOLY_WEAPON))
            {
                // Reads the ticket count through the global package instance.
                NDataLottoPackage lottoData = NGlobal.MGame.LottoPackage;
                if (lottoData.CanUseLottoWeaponOne())
                {
                    return 1;
                }
                else 
                {
                    return award.SinglePrice; 
                }
            }
            else
            {
                return award.SinglePrice;
            }
        }
        else
        {
            if (type.Equals(LottoType.LG_HOLY_WEAPON))
            {
                NDataLottoPackage lottoData = NGlobal.MGame.LottoPackage;
                if (lottoData.CanUseLottoWeaponTen())
                {
                    return 10;
                }
                else
                {
                    return award.TenPrice;
                }
            }
            else
            {
                return award.TenPrice;
            }
        }
    }

    // 是否是免费抽
    public bool IsLottoFree(LottoRPCType type)
    {
        // Only COMMON_LOTTO, RMB_LOTTO and HOLY_WEAPON_ONE count as free draws.
        if (type == LottoRPCType.COMMON_LOTTO || type == LottoRPCType.RMB_LOTTO || type == LottoRPCType.HOLY_WEAPON_ONE)
        {
            return true;
        }
        return false;
    }

    // 多少次武器池抽取获得武器
    public int GetOneWeaponLottoItemCount()
    {
        LottoAwards awards = GetLottoAwardsByType(LottoType.LG_HOLY_WEAPON);
        // % runs before the subtraction. With a cost of 10, counter 23 gives 10 - 3 = 7, and
        // counter 30 gives a full 10 rather than 0.
        return m_oneLottoWeaponItemCount - awards.HolyWeaponOneCommonTime %m_oneLottoWeaponItemCount;
    }

    // 多少次武器池抽取获得武器
    public int GetTenWeaponLottoItemCount()
    {
        LottoAwards awards = GetLottoAwardsByType(LottoType.LG_HOLY_WEAPON);
        // Same cycle as the single count, using the ten-draw counter and cost.
        return m_tenLottoWeaponItemCount - awards.HolyWeaponTenCommonTime % m_tenLottoWeaponItemCount;
    }

    // 距离武将召唤剩余次数
    public int GetLottoHeroCount()
    {
        LottoAwards builder = GetLottoAwardsByType(LottoType.LG_RMB);
        // The pity index is the total of single RMB draws, free and paid.
        int index = builder.RmbOneFreeTime + builder.RmbOneCommonTime;

        int length = m_prophaseCount.Length;
        int lastProphase = m_prophaseCount[length - 1];
        // Below the last threshold, the result is the distance to the first threshold above the
        // index. Past it, draws cycle every m_defaultCount. With thresholds [10,30] and default
        // 50: index 12 gives 18, index 45 gives 50 - 15 = 35, and index 80 gives 50.
        if (lastProphase > index)
        {
            int prophaseTime = 0;
            for (int i = 0; i < length; i++)
            {
                if (m_prophaseCount[i] > index)
                {
                    prophaseTime = m_prophaseCount[i];
                    break;
                }
            }
            return prophaseTime - index;
        }
        return m_defaultCount - (index - lastProphase) % m_defaultCount;
    }

    // 根据玩家抽卡类型，获得抽卡卡牌数量
    public int GetLottoCountByType(LottoRPCType rpcType)
    {
        // The four ten-draw types return 10 and every other type returns 1. RequestLotto reports
        // this count to MBehavior.Lotto.
        if (rpcType == LottoRPCType.COMMON_TEN_LOTTO || rpcType == LottoRPCType.RMB_TEN_LOTTO 
            || rpcType == LottoRPCType.RMB_TEN_TIME_LOTTO || rpcType == LottoRPCType.HOLY_WEAPON_TEN_TIME)
        {
            return 10;
        }
        return 1;
    }

    /// <summary>
    /// 获得当前玩家持有的武器抽卡道具数量
    /// </summary>
    /// <returns></returns>
    public int GetLottoWeaponItemCount()
    {
        // Uses the ticket id found in CheckInterval.
        return NGlobal.MGame.StuffInfoPackage.ItemCount(m_weaponLottoItemId);
    }

    /// <summary>
    /// 是否可以使用1个武器抽取道具抽取
    /// </summary>
    /// <returns></returns>
    public bool CanUseLottoWeaponOne()
    {
        return GetLottoWeaponItemCount() > 0;
    }

    /// <summary>
    /// 是否可以使用10个武器抽取道具抽取
    /// </summary>
    /// <returns></returns>
    public bool CanUseLottoWeaponTen()
    {
        return GetLottoWeaponItemCount() >= 10;
    }

    #endregion

    #region Request
    // 请求是否可以抽卡
    public void RequestSyncLotto(LuaInterface.LuaFunction callback)
    {
        // The Lua callback is called with no arguments once the sync request's completion callback
        // runs.
        NRequest.SyncLottoTimeRequest(() =>
        {
            callback.Call();
        });
    }


    // 请求抽卡
    public void RequestLotto(LottoRPCType rpcType, bool useItem, bool isBuyAgain , LuaInterface.LuaFunction callback = null)
    {
        // Everything below runs in the response handler, in order: record the draw type, refresh
        // the player, cards and stuff, set the timers, update the counters, call the Lua callback,
        // then show the award overlay.
        NRequest.LottoGameRequest(rpcType, useItem, (response) =>
        {
            // This has to come before UpdateLottoAward below, which reads it to pick the counter.
            m_lottoRpcType = rpcType;
            InitOneLottoData(response);        
            NManagerSoundEffect.Instance.PlaySound("luckdraw");
            NGlobal.MGame.playerInfo = response.PlayerInfo;
            NForestRoot.Broadcast("goldLabel", NGlobal.MGame.playerInfo.Gold);
            NForestRoot.Broadcast("rmbLabel", NGlobal.MGame.playerInfo.Rmb);
            // 本次新获得的武将信息
            for (int i = 0; i < response.OwnedCardInfoCount; i++)
            {
                OwnedCardInfo info = response.GetOwnedCardInfo(i);
                // Each newly owned card replaces the cached card info and is taken off the wanted
                // list.
                NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(info, true);
				NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo(info.ActorId);
            }
            // 获取武将碎片信息
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfoList);

            //获取武将的魂石信息
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.MainStuffInfo);

            // 累加
            if (rpcType.Equals(LottoRPCType.COMMON_LOTTO))
            {
                // Only the gold free draw consumes a local free count.
                LottoGoldFreeCount = LottoGoldFreeCount + 1;
            }
            // The setters restart all three timers and broadcast "_lottoPoint".
            SyncGoldTimestamp = response.SecsToGoldFree;
            SyncRmbTimestamp = response.SecsToRmbFreeSecs;
            SyncWeaponTimestamp = response.SecsToHolyWeaponFreeSecs;
			UpdateLottoAward();
            if (callback != null)
            {
                callback.Call();
            }


            NIntent intent = new NIntent();

            intent.Push("_isBuyAgain", isBuyAgain);
            // The overlay receives whether this draw was a buy-again through "_isBuyAgain".
            NViewContainerBase.Instance.OverLayerView("UIGetLottoAwards", intent);
           
            NForestRoot.Broadcast("_showLottoResponse", GetLottoType());
            // Reports how many cards were drawn: 10 for ten-draws, 1 otherwise.
            NGlobal.MBehavior.Lotto(GetLottoCountByType(rpcType));
        });
    }
    #endregion

}
