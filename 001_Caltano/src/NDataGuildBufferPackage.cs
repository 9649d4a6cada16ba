/*
 * Keeps the player's guild buff state from the server and answers UI queries about buff unlocks,
 * progress, donation goals and quick-donate cost by combining that state with global config
 * tables. The MyGuildBuffInfo setter is the only place m_myGuildBuffInfo is assigned, and every
 * request callback goes through it, which also rebuilds the donation log list. Most queries read
 * GuildBuffInfo or DonateExp through that snapshot, so a request must have completed first.
 * Donation thresholds are percentages of MaxDonateBuffExp, which Init reads from config at
 * construction. Donate callbacks compare the old and new buff type and step before replacing
 * state, and refetch the card list when they differ before calling back with rewards.
 */
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using com.norbelio.common.proto.client;

public class NDataGuildBufferPackage : NDataPackage
{
    /// <summary>
    /// Divisor that turns missing donation experience into the quick-donate cost in
    /// GetQuickDonateRMB; loaded from config by Init.
    /// </summary>
    private float QuickDonateBuffRatio;
    /// <summary>
    /// Holds NGuildLogExtension entries in server order; InitLogs rebuilds it in full on every
    /// snapshot assignment, and GetDonateLogs hands out this same instance.
    /// </summary>
    private ArrayList m_donateBuffLogs = new ArrayList();
    /// <summary>
    /// Null until the first response is assigned, so GuildBuffInfo and every query built on it need
    /// a completed request first.
    /// </summary>
    private MyGuildBuffInfo m_myGuildBuffInfo;
    
    public NDataGuildBufferPackage()
    {
        Init();    
    }

    /// <summary>
    /// Reads both config values; the constructor calls it, and calling it again reloads them.
    /// </summary>
    public void Init()
    {
        MaxDonateBuffExp = NGlobal.SysConfig.GetIntConfigValue("guild_donate_buff_max_exp");
        QuickDonateBuffRatio = NGlobal.SysConfig.GetFloatValue("guild_quick_donate_buff_ratio");
    }
    /// <summary>
    /// 最大捐献经验
    /// </summary>
    public int MaxDonateBuffExp { get; private set; }
    /// <summary>
    /// 帮派Buff进度信息
    /// </summary>
    public GuildBuffInfo GuildBuffInfo { get { return m_myGuildBuffInfo.GuildBuffInfo; } }
    /// <summary>
    /// 玩家个人Buff信息
    /// </summary>
    public MyGuildBuffInfo MyGuildBuffInfo 
    {
        get { return m_myGuildBuffInfo; }
        set 
        {
            // Assigning a snapshot always rebuilds the log list from its Log, so the logs and buff
            // state come from the same response.
            m_myGuildBuffInfo = value;
            GuildDonateBuffLog log = m_myGuildBuffInfo.Log;
            InitLogs(log);
        }
    }

    private void InitLogs(GuildDonateBuffLog logs)
    {
        // Clearing first keeps repeated assignments from stacking old entries onto new ones.
        m_donateBuffLogs.Clear();
        for(int i = 0;i < logs.LogCount;i++)
        {
            m_donateBuffLogs.Add(new NGuildLogExtension(logs.GetLog(i)));
        }
    }

    private bool IsBufferUnlockByBufferId(int bufferId)
    {
        // Looks up the config row by id and compares the player's guild level with its OpenRank; a
        // null row counts as locked.
        NGuildBufferInfo bufferInfo = NGlobal.GuildBufferInfoList[bufferId];
        if (bufferInfo != null)
        {
            GuildInfo myGuildInfo = NGlobal.MGame.GuildPackage.MyGuildInfo;  
            if (myGuildInfo.GuildLv >= bufferInfo.OpenRank)
            {
                return true;
            }
        }
        return false;

    }
    /// <summary>
    /// 属性是否解锁
    /// </summary>
    /// <param name="bufferType">属性类型</param>
    /// <returns>true:解锁 false:没解锁</returns>
    public bool IsBufferUnlock(int bufferType)
    {
        bool isUnlock = false;
        //帮派科技要求
        NGuildBufferInfo bufferInfo = NGlobal.GuildBufferInfoList.GetBufferByTypeAndStep(bufferType,1);
        if (bufferInfo != null)
        { 
            if (GuildBuffInfo.BuffType >= bufferType && IsBufferUnlockByBufferId(bufferInfo.ID))
            {
                isUnlock = true;
            }
        }
        return isUnlock;
    }
    /// <summary>
    /// 获取某个属性的开启条件
    /// </summary>
    /// <param name="bufferType"></param>
    /// <param name="step"></param>
    /// <returns></returns>
    public int GetBufferPercentByTypeAndStep(int bufferType,int step)
    {
        NGuildBufferInfo bufferInfo = NGlobal.GuildBufferInfoList.GetBufferByTypeAndStep(bufferType, step);
        // A missing row yields 0 instead of throwing.
        if (bufferInfo == null) return 0;
        return bufferInfo.NeedPecent;
    }
    /// <summary>
    /// 属性条件等级是否满足
    /// </summary>
    /// <param name="bufferType">帮派的属性</param>
    /// <returns></returns>
    public bool IsBufferMeetCondition(int bufferType)
    {
        bool isMeet = false;
        NGuildBufferInfo bufferInfo = NGlobal.GuildBufferInfoList.GetBufferByTypeAndStep(bufferType,1);
        if (bufferInfo != null)
        {
            // Adds the player level test on top of IsBufferUnlock; the whole type uses the
            // NeedPlayerLevel of its step-1 row.
            if (IsBufferUnlock(bufferType) && bufferInfo.NeedPlayerLevel <= NGlobal.MGame.playerInfo.Level)
            {
                isMeet = true;
            }   
        }
        return isMeet; 
    }
    /// <summary>
    /// 获得某属性所需的C级等级
    /// </summary>
    /// <param name="bufferType"></param>
    public int GetNeedPlayerLevelByType(int bufferType)
    {
        NGuildBufferInfo bufferInfo = NGlobal.GuildBufferInfoList.GetBufferByTypeAndStep(bufferType, 1);
        if (bufferInfo == null) return 0;
        return bufferInfo.NeedPlayerLevel;
    }
    /// <summary>
    /// 属性加成是否可用
    /// </summary>
    /// <param name="bufferType"></param>
    /// <param name="step"></param>
    /// <returns></returns>
    public bool IsBufferPropertyUnlock(int bufferType, int step)
    {
        bool IsUnlock = false;
        // Types before the current development type are unlocked at every step, the current type
        // only up to the guild's Step, and later types stay locked. Example: guild at type 2 step
        // 2 gives (1,3) true, (2,2) true, (2,3) false, (3,1) false.
        NGuildBufferInfo bufferInfo = NGlobal.GuildBufferInfoList.GetBufferByTypeAndStep(bufferType, step);
        if (bufferInfo != null)
        {
            if (!IsBufferUnlock(bufferType))
            {
                IsUnlock = false;
            }
            else if(GuildBuffInfo.BuffType == bufferType)
            {
                if (GuildBuffInfo.Step >= bufferInfo.Step)
                {
                    IsUnlock = true;
                }
                else
                {
                    IsUnlock = false;
                }
            }
            else if (GuildBuffInfo.BuffType > bufferType)
            {
                IsUnlock = true;
            }
        }
        return IsUnlock;
    }
    /// <summary>
    /// 属性已经达到最大等级
    /// </summary>
    /// <param name="bufferType"></param>
    /// <returns></returns>
    public bool IsBufferAccomplish(int bufferType)
    {
        // && binds tighter than ||, so this reads: an earlier type, or the same type at step 3.
        // Example: guild at type 2 step 3 makes types 1 and 2 accomplished and type 3 not.
        if (GuildBuffInfo.BuffType > bufferType || GuildBuffInfo.BuffType == bufferType && GuildBuffInfo.Step == 3)
        {
            return true;
        }  
        else
        {
            return false;
        } 
    }

    /// <summary>
    /// 获得当前开发的Buff
    /// </summary>
    /// <returns></returns>
    public int GetBufferDevelopType()
    {
        return GuildBuffInfo.BuffType;
    }
    /// <summary>
    /// 获取某属性的最大经验值
    /// </summary>
    /// <param name="bufferType"></param>
    /// <returns></returns>
    public int GetBufferMaxExp(int bufferType)
    {
        NGuildBufferExpInfoList buferExpInfoList = NGlobal.GuildBufferExpInfoList; 
        // The config holds a cumulative value per type, so the span is the next type's value minus
        // this one's. Example: 500 for type 2 and 1200 for type 3 give type 2 a max of 700.
        return buferExpInfoList.GetBufferExpValueByType(bufferType+1) - buferExpInfoList.GetBufferExpValueByType(bufferType);
    }

    /// <summary>
    /// 获取某buff类型的当前经验
    /// </summary>
    /// <param name="bufferType"></param>
    /// <returns></returns>
    public int GetBufferExp(int bufferType)
    {
        // 判断与当前bufferType是否一致
        if (GetBufferDevelopType() != bufferType)
        {
            // Any type other than the one in development reports its full span; only the current
            // type reports the live BuffExp.
            return GetBufferMaxExp(bufferType);
        }
        return GuildBuffInfo.BuffExp;
    }
    /// <summary>
    /// 获取可用属性
    /// </summary>
    /// <param name="bufferType"></param>
    /// <returns></returns>
    public string GetValidPropertys(int bufferType,int step)
    {
        // Builds one "name+value " entry per property above float.Epsilon, flooring the value, so
        // each entry ends with a space. Example: {1: 12.7, 2: 0} gives the short name for 1
        // followed by "+12 "; no qualifying property gives an empty string.
        Dictionary<int, float> propertyDic = NGlobal.GuildBufferInfoList.GetBufferPropertyByTypeAndStep(bufferType,step);
        string valiPropertyStr = string.Empty;
        foreach (int propertyID in propertyDic.Keys)
        {
            float propertyValue = propertyDic[propertyID];
            if (propertyValue > float.Epsilon)
            {
                string propertyName = NManagerLanguage.TextByKeyAndValue("hero_attribute_short_" + propertyID.ToString());
                valiPropertyStr = string.Format("{0}{1}+{2} ", valiPropertyStr, propertyName, UnityEngine.Mathf.Floor(propertyValue));
            }

        }
        return valiPropertyStr;
    }
    /// <summary>
    /// 获取Log
    /// </summary>
    /// <returns></returns>
    public ArrayList GetDonateLogs()
    {
        // Returns the live list rather than a copy; it is cleared and refilled on the next
        // snapshot assignment.
        return m_donateBuffLogs;
    }
    /// <summary>
    /// 获取最后一条Log
    /// </summary>
    /// <returns></returns>
    public NGuildLogExtension GetLastDonateLog()
    {
        if (m_donateBuffLogs.Count > 0)
        {
            // Takes index 0, the first entry in server order, and returns null when there are no
            // entries.
            return m_donateBuffLogs[0] as NGuildLogExtension;
        }
        return null;
    }

    /// <summary>
    /// 捐献属性是否达成
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public bool IsDonateBufferAccomplish(int step)
    {
        return IsDonateBufferAccomplishByStepAndExp(step, MyGuildBuffInfo.DonateExp);
    }
    /// <summary>
    /// 可接受的条件是否达到
    /// </summary>
    /// <param name="step"></param>
    /// <param name="exp"></param>
    /// <returns></returns>
    public bool IsDonateBufferAccomplishByStepAndExp(int step, int exp)
    {
        NGuildDonateBuffInfo info = NGlobal.GuildDonateBuffInfoList.GetItemByStep(step);
        if (info != null)
        {
            // Integer arithmetic. Example: max 1000 and 35 percent give a threshold of 350. A
            // missing step row makes the result false.
            int needExp = MaxDonateBuffExp * info.DonateExpPercent / 100;
            if (exp >= needExp)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 获取捐献进度(est:0-100)
    /// </summary>
    /// <returns></returns>
    public float GetDonateBufferPercent()
    {
        // Float division, so a zero MaxDonateBuffExp gives infinity or NaN instead of an
        // exception.
        return MyGuildBuffInfo.DonateExp * 100f / MaxDonateBuffExp;
    }
    /// <summary>
    /// 快速捐献需要的钻石数
    /// </summary>
    /// <returns></returns>
    public int GetQuickDonateRMB()
    {
        int RMB = 0;
        // Walks steps 1 to 3 in order and prices only the first step whose threshold is not yet
        // reached. Example: max 1000, step percents 30/60/100, DonateExp 400 and ratio 10 skip
        // step 1 and price step 2 at ceil(200 / 10) = 20.
        for (int i = 1; i <= 3; i++)
        {
            NGuildDonateBuffInfo info = NGlobal.GuildDonateBuffInfoList.GetItemByStep(i);
            int needExp = info.DonateExpPercent * MaxDonateBuffExp / 100;
            if (MyGuildBuffInfo.DonateExp < needExp)
            {
                // The int difference is divided by the float ratio before rounding up, so a
                // partial unit costs a whole one.
                RMB = UnityEngine.Mathf.CeilToInt((needExp - MyGuildBuffInfo.DonateExp) / QuickDonateBuffRatio);
                break;
            }
        }
        // If every threshold is already met, RMB stays 0 and only a warning is logged.
        if (RMB == 0)
        {
            NDebug.LogWarning("Quick Donate RMB = 0");
        }
        return RMB;
    }
    /// <summary>
    /// 获取某个step的奖励
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public NRewardItemData GetDonateBuffRewardByStep(int step)
    {
        NGuildDonateBuffInfo info = NGlobal.GuildDonateBuffInfoList.GetItemByStep(step);
        if (info != null)
        {
            // Returns only the first reward of the step, and null when the step has no config row.
            return info.Rewards[0] as NRewardItemData;
        }
        return null;
    }
    /// <summary>
    /// 获取Buff进度的百分比花费
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public int GetDonateBuffExpPercentByStep(int step)
    {
        NGuildDonateBuffInfo info = NGlobal.GuildDonateBuffInfoList.GetItemByStep(step);
        if (info != null)
        {
            return info.DonateExpPercent;
        }
        return 0;
    }
    /// <summary>
    /// 获取捐献经验
    /// </summary>
    /// <returns></returns>
    public int GetDonateBuffExp()
    {
        return MyGuildBuffInfo.DonateExp;
    }

    /// <summary>
    /// True when the new response's buff type or step differs from the held snapshot, so it must
    /// run before the setter overwrites it.
    /// </summary>
    private bool IsSyncCards(GuildBuffInfo guildInfo)
    {
        if (MyGuildBuffInfo.GuildBuffInfo.Step != guildInfo.Step ||
            MyGuildBuffInfo.GuildBuffInfo.BuffType != guildInfo.BuffType)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 请求帮派Buff信息
    /// </summary>
    /// <param name="callback"></param>
    public void RequestGuildBuffInfo(LuaFunction callback)
    {
        // Replaces the snapshot, which also rebuilds the logs, then calls the Lua callback with no
        // arguments.
        NRequest.RequestGuildBuffInfo((response) =>
        {
            NDebug.LogWarning("response : {0}",response);
            MyGuildBuffInfo = response.MyGuildBuffInfo;     
            callback.Call();
        });
    }
    /// <summary>
    /// 请求捐献Buff
    /// </summary>
    /// <param name="ids"></param>
    /// <param name="counts"></param>
    /// <param name="callback"></param>
    public void RequestGuildDonateBuff(ArrayList ids, ArrayList counts, LuaFunction callback)
    {
        List<CommonItem> items = new List<CommonItem>();
        // Pairs ids and counts by index and stops at the shorter list. Convert.ToInt32 accepts
        // whatever numeric type the boxed entries hold.
        for (int i = 0; i < ids.Count && i < counts.Count; i++)
        {
            CommonItem.Builder item = CommonItem.CreateBuilder();
            item.AwardType = CommonAwardType.COMMON_AWARD_TYPE_JOKER;
            item.StuffItemId = System.Convert.ToInt32(ids[i]);
            item.StuffItemCount = System.Convert.ToInt32(counts[i]);
            items.Add(item.Build());
        }
        NRequest.RequestGuildDonateBuff(items, (response) =>
        {
            NDebug.LogWarning("donate buff response : {0}", response);
            // Taken before the assignment below; afterwards both sides of the comparison would be
            // the same object.
            bool isSyncCards = IsSyncCards(response.MyGuildBuffInfo.GuildBuffInfo);
            MyGuildBuffInfo = response.MyGuildBuffInfo;
            NGlobal.MGame.GuildPackage.MyActiveData = response.MyActive;
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
            ArrayList rewards = new ArrayList();
            // Collects one reward for each step the server reports as gained; steps without a
            // config row are skipped.
            for (int i = 0; i < response.GainRewardStepsCount; i++)
            {
                int step = response.GetGainRewardSteps(i);
                NRewardItemData data = GetDonateBuffRewardByStep(step);
                if (data != null)
                {
                    rewards.Add(data);
                } 
            }
            // When the buff type or step changed, the callback waits until the card list request
            // completes.
            if (isSyncCards)
            {
                NRequest.RequestCardInfoList(() =>
                {
                    callback.Call(rewards);
                });
            }
            else
            {
                callback.Call(rewards);
            }
            
        });
    }
    /// <summary>
    /// 快速捐献
    /// </summary>
    /// <param name="callback"></param>
    public void RequestGuildQuickDonateBuff(LuaFunction callback)
    {
        // Same flow as RequestGuildDonateBuff, except the response carries a single
        // GainRewardStep.
        NRequest.RequestGuildQuickDonateBuff((response) =>
        {
            NDebug.LogWarning("quick donate buff response : {0}", response);
            bool isSyncCards = IsSyncCards(response.MyGuildBuffInfo.GuildBuffInfo);
            MyGuildBuffInfo = response.MyGuildBuffInfo;
            NGlobal.MGame.GuildPackage.MyActiveData = response.MyActive;
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
            ArrayList rewards = new ArrayList();
            NRewardItemData data = GetDonateBuffRewardByStep(response.GainRewardStep);
            if (data != null)
            {
                rewards.Add(data);
            }
            if (isSyncCards)
            {
                NRequest.RequestCardInfoList(() =>
                {
                    callback.Call(rewards);
                });
            }
            else
            {
                callback.Call(rewards);
            }
        });
    }
}

/// <summary>
/// Reduces both server log message types to a nickname and a step; the default constructor gives an
/// empty name and step 0.
/// </summary>
public class NGuildLogExtension
{
    public NGuildLogExtension()
    {
        NickName = string.Empty;
        Step = 0;
    }
    public NGuildLogExtension(GuildOneDonateBuffLog log)
    {
        NickName = log.NickName;
        Step = log.Step;
    }
    public NGuildLogExtension(GuildOneDonateExpLog log)
    {
        NickName = log.NickName;
        Step = log.Step;
    }

    public string NickName { get; set; }
    public int Step { get; set; }
}
