/*
 * Holds the client's game-session state as one partial class. This covers the player, VIP,
 * stamina, courage and skill-point snapshots from the server, the current level, team and mode
 * selections, and the per-feature data packages. Server snapshots are immutable protobuf messages,
 * so changes go through ToBuilder, an edited builder and a rebuilt message, usually stored through
 * a setter that also stamps a local timer or broadcasts a UI event. InitDataPackage creates the
 * packages and the mercenary and jungling lists and resets selections, so it has to run before
 * those are used. Server time is estimated from the last heart sync plus local elapsed time. Many
 * static helpers turn quality values, level ids and award types into language text, colour tags,
 * resource paths or Lua results.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using UnityEngine;
using com.norbelio.common.proto.client;

public partial class NManagerGame
{
    // Client mode
    private EClientMode _clientMode;
    public EClientMode ClientMode{get { return _clientMode; } }

    /// <summary>
    /// Sets the client mode; until this runs, _clientMode holds the enum's default value. Like the
    /// other members marked NoToLua, it is left out of the generated Lua bindings.
    /// </summary>
    [NoToLua]
	public void InitManagerGame()
    {
        _clientMode = EClientMode.kPublish;
    }

    //设备类型
    static private EDeviceType m_deviceType = EDeviceType.DeviceType_Pc;
    /// <summary>
    /// Backed by a static field initialised to DeviceType_Pc, so all instances report the same
    /// value; the property only reads it.
    /// </summary>
    public EDeviceType DeviceType
    {
        get { return NManagerGame.m_deviceType; }
    }

	// Items bought through the gold exchange (BuyStuff), summed.
	public int rStuffCount;

	//客户端配置
	private int m_clientConfig = 0;
	/// <summary>
	/// Write-only. The stored int is a bit mask that ClientConfigState tests flag by flag.
	/// </summary>
	public int ClientConfig
	{
		set{ m_clientConfig = value;}
	}
	/// <summary>
	/// True when any bit of the given flag is set in the mask. For example, mask 5 with flag 4
	/// gives true and with flag 2 gives false; a mask of 0 makes every flag false.
	/// </summary>
	public bool ClientConfigState(ClientConfigType type)
	{
		return (m_clientConfig & (int)type) != 0;
	}
	
    private int m_overNightTimestamp = 0;
    public int OverNightTimestamp
    {
        get { return m_overNightTimestamp; }
        set { m_overNightTimestamp = value; }
    }

    /// <summary>
    /// Maps a team index to an id array. Arrays are stored by reference, so a caller that later
    /// changes its array also changes what SelectIdsByTeamIndex returns.
    /// </summary>
    Dictionary<int, int[]> m_selectIds = new Dictionary<int, int[]>();
    /// <summary>
    /// Replaces any earlier array for the same index; nothing is merged.
    /// </summary>
    public void UpdateSelectIds(int playerTeamIndex, int[] value)
    {
        m_selectIds[playerTeamIndex] = value;
    }

    /// <summary>
    /// Returns null, not an empty array, for an index that was never updated, so callers must check
    /// before using the result.
    /// </summary>
    public int[] SelectIdsByTeamIndex(int playerTeamIndex)
    {
        if (m_selectIds.ContainsKey(playerTeamIndex))
        {
            return m_selectIds[playerTeamIndex];
        }
        return null;
    }

    /// <summary>
    /// For callers that hold only a GameObject. It returns an empty array when the object has no
    /// NActorHero component, rather than failing.
    /// </summary>
    public int[] SkillOutputInt(GameObject go, OwnedCardInfo cardInfo, ESkillType skillType)
    {
        NActorHero actorHero = go.GetComponent<NActorHero>();
        if (actorHero != null)
        {
            return SkillOutputInt(actorHero, cardInfo, skillType);
        }
        return new int[]{};
    }

    /// <summary>
    /// Converts each float from SkillOutput with Convert.ToInt32, which rounds to the nearest
    /// integer with ties to even instead of truncating. For example, 12.5 gives 12, 13.5 gives 14
    /// and 12.7 gives 13.
    /// </summary>
    [NoToLua]
    public int[] SkillOutputInt(NActorHero actorHero, OwnedCardInfo cardInfo, ESkillType skillType)
    {
        float[] outValues = SkillOutput(actorHero, cardInfo, skillType);
        int[] returnValues = new int[outValues.Length];
        for (int i = 0; i < outValues.Length; i++)
        {
            returnValues[i] = Convert.ToInt32(outValues[i]);
        }
        return returnValues;
    }

    /// <summary>
    /// Prepares the hero the same way as SkillOutput, but the results are written into the caller's
    /// bufferIds and values lists instead of being returned as an array.
    /// </summary>
    [NoToLua]
    public void SkillOutputArray(NActorHero actorHero, OwnedCardInfo cardInfo, ESkillType skillType, List<int> bufferIds, List<float> values)
    {
        NHeroInfo heroInfo = NGlobal.HeroInfoList[cardInfo.ActorId];
        actorHero.InitAttributeValue(cardInfo);
        actorHero.SkillOutput(heroInfo, cardInfo, skillType, bufferIds, values);        
    }

    /// <summary>
    /// Looks up static hero data by the card's ActorId, refreshes the hero's attributes from the
    /// card, then calls one of four per-skill calculators. InitAttributeValue has to run first so
    /// the calculators read this card's stats and not values left on the component. An unlisted
    /// skill type logs an error and returns null.
    /// </summary>
    public float[] SkillOutput(NActorHero actorHero, OwnedCardInfo cardInfo, ESkillType skillType)
    {
        NHeroInfo heroInfo = NGlobal.HeroInfoList[cardInfo.ActorId];
        // 更新属性
        actorHero.InitAttributeValue(cardInfo);
        float[] outValues = null;

        switch (skillType)
        {
            case ESkillType.FSkill:
                outValues = actorHero.FSkillOutput(heroInfo, cardInfo);
                break;
            case ESkillType.JSkill:
                outValues = actorHero.JSkillOutput(heroInfo, cardInfo);
                break;
            case ESkillType.ASkill:
                outValues = actorHero.ASkillOutput(heroInfo, cardInfo);
                break;
            case ESkillType.PSkill:
                outValues = actorHero.PSkillOutput(heroInfo, cardInfo);
                break;
            default:
                NDebug.LogError("----no!!!");
                break;
        }
        return outValues;
    }

    //游客账户
    private bool m_guestAccount;

	public bool GuestAccount
	{
        get { return m_guestAccount; }
        set { m_guestAccount = value; }
	}



    //玩家变量
    private PlayerInfo m_player_info;

    /// <summary>
    /// The setter goes through ResetPlayerInfo, so every assignment also triggers
    /// NGlobal.MBehavior.PlayInfo.
    /// </summary>
    public PlayerInfo playerInfo
    {
        get { return m_player_info; }
        set { ResetPlayerInfo(value);}
    }

    /// <summary>
    /// Replaces the player snapshot and fires the PlayInfo notification. SubPlayerGold,
    /// SubPlayerRmb, ClearGuildId and UpdataAllCommonReward all end up here.
    /// </summary>
    void ResetPlayerInfo(PlayerInfo info)
    {
        m_player_info = info;
        NGlobal.MBehavior.PlayInfo();
    }


    /// <summary>
    /// PlayerInfo is immutable, so the subtraction is made on a builder copy and the rebuilt
    /// message replaces the old one. No floor is applied: 100 gold minus 150 stores -50.
    /// </summary>
    public void SubPlayerGold(int gold)
    {
        PlayerInfo.Builder pInfo = playerInfo.ToBuilder();
        pInfo.Gold -= gold;
        ResetPlayerInfo(pInfo.Build());
    }

    /// <summary>
    /// Uses the same rebuild-and-replace pattern as SubPlayerGold, for the Rmb balance.
    /// </summary>
    public void SubPlayerRmb(int rmb)
    {
        PlayerInfo.Builder pInfo = playerInfo.ToBuilder();
        pInfo.Rmb -= rmb;
        ResetPlayerInfo(pInfo.Build());
    }

    //玩家的PrivateKey
    private int m_privateKey;

    public int PrivateKey
    {
        get { return m_privateKey; }
        set { m_privateKey = value; }
    }

    //Vip变量
    private VipInfo m_vipInfo;
    public VipInfo Vip
    {
        get { return m_vipInfo; }
        set { m_vipInfo = value; }
    }

    // 领取过vip额外奖励时间戳。>0说明领取过, =-1说明没领过
    int m_rewardedVipDaily = -1;
    public int RewardVipDaily
    {
        get { return m_rewardedVipDaily; }
        set { m_rewardedVipDaily = value; }
    }

    /// <summary>
    /// Clears the guild id and the guild name together. It assigns through playerInfo, so PlayInfo
    /// fires, and afterwards IsShopOpen's GuildId &gt; 0 check for the society shop fails.
    /// </summary>
    public void ClearGuildId()
    {
        PlayerInfo.Builder pInfo = m_player_info.ToBuilder();
        pInfo.GuildId = 0;
        pInfo.GuildName = string.Empty;
        playerInfo = pInfo.Build();
    }

    //当前玩家变量
    public string NickName
    {
        get { return m_player_info.NickName; }
        // Writes m_player_info directly, so no PlayInfo notification fires, unlike assignments to
        // playerInfo. Each rename also increments NickNameCount on the local copy.
        set 
        { 
            PlayerInfo.Builder pInfo =m_player_info.ToBuilder();
            pInfo.NickName = value;
            pInfo.NickNameCount++;
            m_player_info = pInfo.Build();
        }
    }
    public string IconName
    {
        get { return m_player_info.Icon; }
        // Uses the same direct write as NickName, without the count increment and without a
        // notification.
        set
        {
            PlayerInfo.Builder pInfo = m_player_info.ToBuilder();
            pInfo.Icon = value;
            m_player_info = pInfo.Build();
        }
    }
    public string IconKuang
    {
        get { return m_player_info.Iconkuang; }
        set
        {
            PlayerInfo.Builder pInfo = m_player_info.ToBuilder();
            pInfo.Iconkuang = value;
            m_player_info = pInfo.Build();
        }
    }
    /// <summary>
    /// Returns 0 before any player info has been set, instead of throwing on the null snapshot.
    /// </summary>
    public long UserID
    {
        get
        {
            if (m_player_info == null) return 0;
            return m_player_info.UserId;
        }
    }
    #region 刷新禁闭
    private int m_buyToFreshNum;
    private int m_buyToFreshCost;

    public int buyToFreshNum
    {
        set { m_buyToFreshNum = value; }
        get { return m_buyToFreshNum; }
    }

    public int buyToFreshCost
    {
        set { m_buyToFreshCost = value; }
        get { return m_buyToFreshCost; }
    }
    #endregion

    #region 体力
    //体力相关变量
    private SyncHeart m_sync_heart;

    /// <summary>
    /// Holds the local clock reading taken at each heart sync. ServerTime passes the synced
    /// CurrentTime to this timer's NowServerTime to estimate the present server time.
    /// </summary>
    public NSyncTimer syncTimer = new NSyncTimer();

    public SyncHeart syncHeart
    {
        get { return m_sync_heart; }
        set
        {
            // The local start time is stamped before the snapshot is stored, so the timer and the
            // heart's CurrentTime refer to the same moment. A CurrentTime of 0 is logged but still
            // stored. The "_updateHeart" broadcast and the level-up event follow on every
            // assignment.
            syncTimer.StartTime = NSyncTimer.GetLocalTime();
            m_sync_heart = value;
            if (m_sync_heart.CurrentTime == 0)
            {
                NDebug.LogError("SyncHeart Error!!, syncHeart : {0}", m_sync_heart);
            }
            NForestRoot.Broadcast("_updateHeart");
            NEventLevelUp.Event();
        }
    }
    /// <summary>
    /// Looks up VIP function type 1 at the player's current VIP level and returns its Count1, or 0
    /// when that level has no such entry.
    /// </summary>
    public int BuyHeartCount
    {
        get
        {
            NSysVipFunction vipFunction = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, 1);
            if (vipFunction != null)
            {
                return vipFunction.Count1;
            }
            return 0;
        }
    }
    #endregion

    #region 小奥体力
    private SyncCouragePoint m_sync_coutage;
    public NSyncTimer syncCourageTimer = new NSyncTimer();
    public SyncCouragePoint syncCourage
    {
        get { return m_sync_coutage; }
        set
        {
            // Stamps syncCourageTimer before storing the snapshot, in the same way syncHeart does,
            // then broadcasts "_updateCouragePoint" to UI listeners.
            syncCourageTimer.StartTime = NSyncTimer.GetLocalTime();
            m_sync_coutage = value;
            if (m_sync_heart.CurrentTime == 0)
            {
                NDebug.LogError("SyncHeart Error!!, m_sync_coutage : {0}", m_sync_coutage);
            }
            NForestRoot.Broadcast("_updateCouragePoint");
        }
    }
    #endregion

    #region Vip专属
    private int m_tramsVipLevel;
    private bool m_isShowCommonReword;

    public int TramsVipLevel
    {
        get { return m_tramsVipLevel; }
        set { m_tramsVipLevel = value; }
    }

    public bool IsShowCommonReword
    {
        get { return m_isShowCommonReword; }
        set { m_isShowCommonReword = value; }
    }
    #endregion

    private int m_composeItemId;
    public int ComposeItemId
    {
        get { return m_composeItemId; }
        set { m_composeItemId = value; }
    }

    #region 修行条
    private PracticeParameter m_sync_practiceParameter;
    public PracticeParameter sync_practiceParameter
    {
        get { return m_sync_practiceParameter; }
        set { m_sync_practiceParameter = value; }
    }
    /// <summary>
    /// Chapters 1 to 4 map to the physic, magic, gold and exp maximums in that order; any other
    /// chapter returns -1.
    /// </summary>
    public int GetPracticeMaxCount(int chapter)
    {
        if (chapter.Equals(1))
        {
            return sync_practiceParameter.PhysicMaxCount;
        }
        else if (chapter.Equals(2))
        {
            return sync_practiceParameter.MagicMaxCount;
        }
        else if (chapter.Equals(3))
        {
            return sync_practiceParameter.GoldMaxCount;
        }
        else if (chapter.Equals(4))
        {
            return sync_practiceParameter.ExpMaxCount;
        }
        return -1;
    }
    /// <summary>
    /// Uses the same chapter mapping as GetPracticeMaxCount, returning current counts, and -1 for
    /// other chapters.
    /// </summary>
    public int GetPracticeCurrentCount(int chapter)
    {
        if (chapter.Equals(1))
        {
            return sync_practiceParameter.PhysicCount;
        }
        else if (chapter.Equals(2))
        {
            return sync_practiceParameter.MagicCount;
        }
        else if (chapter.Equals(3))
        {
            return sync_practiceParameter.GoldCount;
        }
        else if (chapter.Equals(4))
        {
            return sync_practiceParameter.ExpCount;
        }
        return -1;
    }

    /// <summary>
    /// Returns max minus current. For example, max 5 with 2 used gives 3, and an unknown chapter
    /// gives -1 - (-1) = 0.
    /// </summary>
    public int GetPracticeLeftCount(int chapter)
    {
        return GetPracticeMaxCount(chapter) - GetPracticeCurrentCount(chapter);
    }

    /// <summary>
    /// Only TRIAL-type levels have a practice chapter. Unknown level ids and other level types give
    /// 0, which none of the count getters map.
    /// </summary>
    public int GetPracticeChapterByLevelID(int levelId)
    {
        NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
        if (mapInfo != null && mapInfo.type == (int)LevelType.TRIAL)
        {
            return mapInfo.chapter;
        }
        return 0;
    }

    /// <summary>
    /// Reads the currently selected level id, so the result changes whenever SelectLevelID changes.
    /// </summary>
    public int GetCurrentPracticeChaper()
    {
        return GetPracticeChapterByLevelID(NGlobal.MGame.m_SelectLevelID);
    }

    /// <summary>
    /// True only for chapters 3 and 4, which are the gold and exp counters in the mapping above.
    /// </summary>
    public bool IsGoldOrExpPractice(int levelId)
    {
        int chapter = GetPracticeChapterByLevelID(levelId);
        return chapter == 3 || chapter == 4;
    }

    /// <summary>
    /// Adds num, which may be negative, to the counter for the selected level's chapter, then
    /// stores a new snapshot built with BuildPartial, which skips required-field checks. Zero
    /// returns early without rebuilding. A chapter outside 1 to 4 stores an unchanged copy.
    /// </summary>
    public void PracticeModifyCount(int num)
    {
        if (num == 0)
        {
            return;
        }
        NMapInfo mapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];

        PracticeParameter.Builder b = NGlobal.MGame.sync_practiceParameter.ToBuilder();

        if (mapInfo.chapter.Equals(1))
        {
            b.PhysicCount = b.PhysicCount + num;
        }
        else if (mapInfo.chapter.Equals(2))
        {
            b.MagicCount = b.MagicCount + num;
        }
        else if (mapInfo.chapter.Equals(3))
        {
            b.GoldCount = b.GoldCount + num;
        }
        else if (mapInfo.chapter.Equals(4))
        {
            b.ExpCount = b.ExpCount + num;
        }
        NGlobal.MGame.sync_practiceParameter = b.BuildPartial();
    }
    #endregion

    private bool m_sync_isNewCompetition;
    public bool sync_isNewCompetition
    {
        get { return m_sync_isNewCompetition; }
        set
        {
            // Every assignment broadcasts "_competitionPonit" with the new value, even when the
            // value did not change.
            m_sync_isNewCompetition = value;
            NForestRoot.Broadcast("_competitionPonit", m_sync_isNewCompetition);
        }
    }

    #region 活动开启标识位
    private bool m_sync_isShowEventBtn;
    public bool Sync_IsShowEventBtn
    {
        get { return m_sync_isShowEventBtn; }
        set { m_sync_isShowEventBtn = value; }
    }
    #endregion 

    #region 章节星级奖励
    private List<ChapterStarAwardData> m_chapterStarData;
    public List<ChapterStarAwardData> ChapterStarData
    {
        get { return m_chapterStarData; }
        set { m_chapterStarData = value; }
    }
    #endregion

    #region VIP1-VIP8专属活動
    private List<int> m_vipAwardActorId;
    private List<int> m_vipGiftPacksState;

    public List<int> VipAwardActorId
    {
        get { return m_vipAwardActorId; }
        set { m_vipAwardActorId = value; }
    }


    public List<int> VipGiftPacksState
    {
        get { return m_vipGiftPacksState; }
        set { m_vipGiftPacksState = value; }
    }
    /// <summary>
    /// Returns 0 when the list is null or has no entry at the level's index. For example, level 9
    /// with 8 entries gives 0, and level 0 or below also gives 0.
    /// </summary>
    public int GetVipGiftPacksState(int viplevel)
    {
        int value = 0;
        if (VipGiftPacksState != null)
        {
            for (int i = 0; i < VipGiftPacksState.Count; i++)
            {
                // 数组下标从0开始，VIP等级是从1开始，所以都要-1
                if ((viplevel - 1).Equals(i))
                {
                    return value = VipGiftPacksState[i];
                }
            }
        }
        return value;
    }

    #endregion

    #region 行动力
    private SyncSkillPoint m_sync_skill;
    public NSyncTimer syncSkillTimer = new NSyncTimer();
    public SyncSkillPoint syncSkill
    {
        get { return m_sync_skill; }
        set
        {
            // Stamps syncSkillTimer with the local clock. SubSkillPoint later passes the stored
            // CurrentTime through this timer to estimate the present.
            syncSkillTimer.StartTime = NSyncTimer.GetLocalTime();
            m_sync_skill = value;
        }
    }
    #endregion
    /// <summary>
    /// Estimated current server time in seconds, or -1 when the timer or heart snapshot is missing.
    /// </summary>
    public int ServerTime()
    {
        if (syncTimer != null && syncHeart != null)
        {
            return syncTimer.NowServerTime(syncHeart.CurrentTime);
        }
        return -1;
    }

    public string ClientTime()
    {
        return DateTime.Now.ToString();
    }

    /// <summary>
    /// True during the first 18000 seconds, which is five hours, of the day as ServerDayTime
    /// computes it. For example, a day time of 17999 gives true and 18001 gives false.
    /// </summary>
    public bool IsSecondDay()
    {
        return ServerDayTime() <= 18000;
    }

    /// <summary>
    /// Shifts the server timestamp by the server time-zone offset and keeps the remainder after
    /// whole days. A shifted value of 86400 * N + 3600 gives 3600, one hour into the day.
    /// </summary>
    public int ServerDayTime()
    {
        int seconds = ServerTime() + NSyncTimer.ServerTimeZoneSeconds;
        int daySeconds = seconds % 86400;
        return daySeconds;
    }

    /// <summary>
    /// Converts the raw ServerTime through NUtils; unlike ServerDayTime, no time-zone offset is
    /// added here.
    /// </summary>
    public DayOfWeek ServerDayOfWeek()
    {
        return NUtils.GetDateTimeByTimestamps(ServerTime()).DayOfWeek;
    }

    /// <summary>
    /// Unlocked only when the VIP config has an entry for this VIP level and type and that entry
    /// has UnLock set.
    /// </summary>
    public bool VipFunctionUnLock(EVipType vipType, int count = 0)
    {
        bool result = true;
        NSysVipFunction vipFunction = NGlobal.VipFunctionList.VipFunction(Vip.VipLevel, (int)vipType);
        if (vipFunction == null || vipFunction.UnLock == false)
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Compares current skill points with the SkillBuy entry's Count1 for the player's VIP level.
    /// Only exact equality counts, so a value above Count1 returns false.
    /// </summary>
    public bool IsSkillPointMax()
    {
        NSysVipFunction skillVipInfo = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)EVipType.SkillBuy);
        SyncSkillPoint skillPointInfo = syncSkill;
        if (skillPointInfo.SkillPoint == skillVipInfo.Count1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True only when skill points are exactly one below that Count1, for example 9 points when
    /// Count1 is 10.
    /// </summary>
    public bool IsSkillPointSecondMax()
    {
        NSysVipFunction skillVipInfo = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)EVipType.SkillBuy);
        SyncSkillPoint skillPointInfo = syncSkill;
        if (skillPointInfo.SkillPoint == skillVipInfo.Count1 - 1 )
        {
            return true;
        }
        return false;
    }

    public bool IsSkillPointEmpty()
    {
        return syncSkill.SkillPoint == 0 ? true : false;
    }

    /// <summary>
    /// Price table keyed by purchase number; the first range that IsRange accepts supplies the
    /// price. For example, the 7th purchase falls in 6 to 10 and costs 100, and the 150th falls in
    /// the open-ended last range and costs 10000. An index no range covers, such as 0, returns
    /// int.MaxValue.
    /// </summary>
    public int AddSkillPointGold(int buyIndex)
    {
        List<NRange> valueList = new List<NRange>();
        valueList.Add(NRange.CreateRange(1, 1, 10));
        valueList.Add(NRange.CreateRange(2, 3, 20));
        valueList.Add(NRange.CreateRange(4, 5, 40));
        valueList.Add(NRange.CreateRange(6, 10, 100));
        valueList.Add(NRange.CreateRange(11, 20, 200));
        valueList.Add(NRange.CreateRange(21, 30, 400));
        valueList.Add(NRange.CreateRange(31, 50, 1000));
        valueList.Add(NRange.CreateRange(51, 70, 2000));
        valueList.Add(NRange.CreateRange(71, 100, 4000));
        valueList.Add(NRange.CreateRange(101, int.MaxValue, 10000));

        for (int i = 0; i < valueList.Count; i++)
        {
            if (valueList[i].IsRange(buyIndex))
            {
                return valueList[i].value;
            }
        }
        return int.MaxValue;
    }

    /// <summary>
    /// Spends up to count points. The request is clamped to what is held, so 3 points with a
    /// request of 5 spend 3 and leave 0.
    /// </summary>
    public void SubSkillPoint(int count)
    {
        count = syncSkill.SkillPoint >= count ? count : syncSkill.SkillPoint;
        var tmpSkill = syncSkill.ToBuilder();
        tmpSkill.SkillPoint -= count;
        // The snapshot's CurrentTime is advanced to the estimated present, so the regeneration
        // times below are measured from now.
        tmpSkill.CurrentTime = syncSkillTimer.NowServerTime(syncSkill.CurrentTime);

        NSysVipFunction skillVipInfo = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)EVipType.SkillBuy);
        // The left side equals the point total before spending. If the pool was full, regeneration
        // restarts: SkillFullTime becomes now plus count times HeartCDSkillTime. Otherwise the
        // same amount is added to the existing full time. The result is stored through syncSkill,
        // which restamps the timer.
        if (tmpSkill.SkillPoint + count == skillVipInfo.Count1)
        {
            tmpSkill.SkillFullTime = tmpSkill.CurrentTime + count * NConstValue.HeartCDSkillTime;
        }
        else
        {
            tmpSkill.SkillFullTime += count * NConstValue.HeartCDSkillTime;
        }
        syncSkill = tmpSkill.Build();
    }

    //帐号登录令牌
    private string m_usertoken = string.Empty;
    public string UserToken
    {
        get { return m_usertoken; }
        set { m_usertoken = value; }
    }

    /// <summary>
    /// Backed by GamePackage, which InitDataPackage creates, so reading or writing before that call
    /// throws a NullReferenceException. ZoneName below has the same dependency.
    /// </summary>
    [NoToLua]
    public int ZoneID
    {
        get { return GamePackage.ZoneID; }
        set { GamePackage.ZoneID = value; }
    }

    [NoToLua]
    public string ZoneName
    {
        get { return GamePackage.ZoneName; }
        set { GamePackage.ZoneName = value; }
    }

    private string m_roomID = string.Empty;
    public string RoomID
    {
        get { return m_roomID; }
        set { m_roomID = value; }
    }
    private string m_sign = string.Empty;
    public string Sign
    {
        get { return m_sign; }
        set { m_sign = value; }
    }

    //自己是否可聊天
    public bool m_isOpenChat;

    public bool IsOpenChat
    {
        get { return m_isOpenChat; }
        set { m_isOpenChat = value; }
    }
	
    //真实玩家支付评估系数。玩家第一次付费时获取
	private float m_appsflyerPayFactor = 1;
	public float AppsflyerPayFactor
	{
		get{return m_appsflyerPayFactor;}
		set{m_appsflyerPayFactor = value;}
	}
    //leanClound数据
    public NManagerLeanCloud ManagerLeanCloud { get; set; }

    //初始化次数
    private bool m_hasInitGotyeSDK = false;

    public bool HasInitGotyeSDK
    {
        get { return m_hasInitGotyeSDK; }
        set { m_hasInitGotyeSDK = value; }
    }

    //当前选中的修仙国难度
    private int m_selectCloisterRank = -1;
    /// <summary>当前选中的修仙国难度</summary>
    public int SelectCloisterRank
    {
        get { return m_selectCloisterRank; }
        set { m_selectCloisterRank = value; }
    }

    // 当前选中的关卡
    private int m_SelectLevelID = -1;
    public int SelectLevelID
    {
        get { return m_SelectLevelID; }
        set { m_SelectLevelID = value; }
    }

    // 当前选择的战斗力类型
    private MultiplyingPowerType m_SelectPowerType = MultiplyingPowerType.MPT_PVE;
    public MultiplyingPowerType SelectPowerType
    {
        get { return m_SelectPowerType; }
        set { m_SelectPowerType = value; }
    }

    // 当前选择的战场类型。PVE or Elite
    private LevelType m_SelectLevelType;
    public LevelType SelectLevelType
    {
        get { return m_SelectLevelType; }
        set 
        {
            // Changing the level type clears selections that belong to other modes. The become id
            // returns to -1 unless the type is BECOME, and the cloister rank returns to -1 unless
            // the type is CLOISTER.
            m_SelectLevelType = value; 
            //当强制设置为非蜕变就重置ID
            if (value != LevelType.BECOME) { m_SelectBecomeID = -1; }
            if (value != LevelType.CLOISTER) { m_selectCloisterRank = -1; }
        }
    }
    /// <summary>
    /// NORMAL, ELITE and NightMare count as PVE; TRIAL, BECOME, CLOISTER and any other type do not.
    /// </summary>
    public bool IsPve()
    {
        return m_SelectLevelType.Equals(LevelType.NORMAL) || m_SelectLevelType.Equals(LevelType.ELITE) || m_SelectLevelType.Equals(LevelType.NightMare);
    }

    // 当前选中蜕变ID
    private int m_SelectBecomeID = -1;
    public int SelectBecomeID
    {
        get { return m_SelectBecomeID; }
        set { m_SelectBecomeID = value; }
    }

	// 是否在线。（包括：是否还活着？）
    private bool m_IsOnline = false;
    public bool IsOnline
    {
        get { return m_IsOnline; }
        set 
        { 
            // Each assignment of false unregisters the multiplayer PVE push and closes the game
            // connection, even if the client was already offline; assigning true has no side
            // effect. InitDataPackage triggers this path too.
            m_IsOnline = value;
            //下线的时候解注册
            if (!m_IsOnline)
            {
                NGlobal.MGame.MPVEPackage.UnRegisterPush();
                //强制退出的时候关闭游戏服的连接
                NManagerNet.Instance.CloseConnect(NManagerNet.ENetType.Game);
            }
        }
    }

    // 是否正在游戏
    public bool IsInGame
    {
        // Not stored: the value is computed on each read from whether the game container singleton
        // exists.
        get { return NContainerGame.Instance != null; }
    }

    // 是否挂机（包括：是否正在游戏过程中？）
    private bool m_IsBreak = false;
    public bool IsBreak
    {
        get { return m_IsBreak; }
        set { m_IsBreak = value; }
    }

    // 是否处于自动战斗状态
    private bool m_AutoAttack = false;
    public bool AutoAttack
    {
        get { return m_AutoAttack; }
        set { m_AutoAttack = value; }
    }

    // 是否开启加速战斗
    private bool m_SpeedUp = false;
    public bool SpeedUp
    {
        get { return m_SpeedUp; }
        set { m_SpeedUp = value; }
    }        

    // 修仙国数据
    public GodRoadResponse godRoadCacheData = null;//PS:为了容错已有的客户端功能如聊天，连接等功能的使用。

	//副本中佣兵血量信息（当前）
    [NoToLua]
	public List<MercenaryInfo> godRoadMercenaryInfos;

    // 魔神塔中佣兵信息（只存储上阵5个武将的血量、能量信息）
    [NoToLua]
    public List<MercenaryInfo> demonTowerMercenaryInfo;
    /// <summary>
    /// The list is created only in InitDataPackage, so this and AddDemonTowerMercenaryInfo need
    /// that call first.
    /// </summary>
    public void ClearDemonTowerMercenaryInfo()
    {
        demonTowerMercenaryInfo.Clear();
    }
    public void AddDemonTowerMercenaryInfo(MercenaryInfo info)
    {
        demonTowerMercenaryInfo.Add(info);
    }

    public List<int> junglingEndTime;

    /// <summary>
    /// Scans the stuff package's list for the first entry with this item id; returns null when the
    /// player holds none.
    /// </summary>
    public StuffInfo GetStuffInfo(int itemid)
    {
        List<StuffInfo> stuffList = m_pStuffInfoPackage.GetData(null) as List<StuffInfo>;
        for (int i = 0; i < stuffList.Count; i++)
        {
            if (stuffList[i].ItemId == itemid)
            {
                return stuffList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Only qualities exactly 20, 30 and 40 unlock; values such as 21, 31 or 50 do not.
    /// </summary>
    public bool IsUnLockSkill(int quality)
    {
        bool unLock = false;
        switch (quality)
        {
            case 20:
            case 30:
            case 40:
                unLock = true;
                break;
            default:
                break;
        }
        return unLock;
    }

    /// <summary>
    /// Drops the units digit first, so 32 and 35 both look up the 30 entry. A band not in the
    /// four-entry map falls back to ASkill.
    /// </summary>
    public ESkillType CardTopSkill(int quality)
    {
        Dictionary<ECardQuality, ESkillType> topSkills = new Dictionary<ECardQuality, ESkillType>();
        topSkills.Add(ECardQuality.White, ESkillType.ASkill);
        topSkills.Add(ECardQuality.Green, ESkillType.FSkill);
        topSkills.Add(ECardQuality.Blue, ESkillType.JSkill);
        topSkills.Add(ECardQuality.Purple, ESkillType.PSkill);
        ECardQuality cardQuality = (ECardQuality)(quality - quality % 10);
        if (topSkills.ContainsKey(cardQuality))
        {
            return topSkills[cardQuality];
        }
        return ESkillType.ASkill;
    }

    /// <summary>
    /// Checks, without changing anything, whether the item can be obtained from the current
    /// inventory. Counts are copied into a local dictionary and decremented as parts are used, so
    /// two recipes that need the same sub-item cannot share one copy. An id that is not held and
    /// has neither a chip recipe nor an item config ends the search with false.
    /// </summary>
    public bool ItemCanEquip(int itemId)
    {
        Dictionary<int, int> ownedCounts = new Dictionary<int, int>();
        List<StuffInfo> stuffList = m_pStuffInfoPackage.GetData(null) as List<StuffInfo>;
        for (int i = 0; i < stuffList.Count; i++)
        {
            ownedCounts[stuffList[i].ItemId] = stuffList[i].Count;
        }
        // Queue of ids still needed. Example: A is built from B and C, B is held, and C is made
        // from 3 of D while 5 D are held. A is dequeued with no stock, B is spent, C is queued,
        // then 3 D are spent and the result is true.
        Queue<int> needItems = new Queue<int>();
        needItems.Enqueue(itemId);
        bool canEquip = true;
        while (needItems.Count > 0 && canEquip)
        {
            int needId = needItems.Dequeue();
            if (ownedCounts.ContainsKey(needId) && ownedCounts[needId] >= 1)
            {
                ownedCounts[needId]--;
            }
            else
            {
                // The chip recipe is checked before the item config, so an id that has both is
                // judged only by its chip cost.
                NSysItemInfoList.NChipData chipData = NGlobal.SysItemInfoList.ChipDataByItemId(needId);
                NSysItemConfig itemConfig = NGlobal.SysItemConfigList[needId];
                if (chipData != null)
                {
                    if (ownedCounts.ContainsKey(chipData.ItemId) && ownedCounts[chipData.ItemId] >= chipData.ItemCount)
                    {
                        ownedCounts[chipData.ItemId] -= chipData.ItemCount;
                    }
                    else
                    {
                        canEquip = false;
                    }
                }
                else if (itemConfig != null)
                {
                    for (int i = 0; i < itemConfig.SubItem.Count; i++)
                    {
                        if (ownedCounts.ContainsKey(itemConfig.SubItem[i]) && ownedCounts[itemConfig.SubItem[i]] >= 1)
                        {
                            ownedCounts[itemConfig.SubItem[i]]--;
                        }
                        else
                        {
                            needItems.Enqueue(itemConfig.SubItem[i]);
                        }
                    }
                }
                else
                {
                    canEquip = false;
                }
            }
        }
        return canEquip;
    }

    /// <summary>
    /// Only NORMAL, ELITE and NightMare have level packages; other types give null. The callers
    /// below turn that null into null, false, 0 or -1.
    /// </summary>
    public NDataLevelPackage LevelDataPackageByType(int type)
    {
        NDataLevelPackage dataPackage = null;
        switch (type)
        {
            case (int)LevelType.NORMAL:
                dataPackage = NGlobal.MGame.LevelInfoPackage;
                break;
            case (int)LevelType.ELITE:
                dataPackage = NGlobal.MGame.LevelElitePackage;
                break;
            case (int)LevelType.NightMare:
                dataPackage = NGlobal.MGame.m_pLevelNightmarePackage;
                break;
            default:
                break;
        }
        return dataPackage;
    }

    /// <summary>
    /// Resolves the level's type from the map table, then asks that type's package. Returns null if
    /// either lookup fails.
    /// </summary>
    public LevelData LevelDataByLevelId(int levelId)
    {
        NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
        NDataLevelPackage dataPackage = null;
        if (mapInfo != null)
        {
            dataPackage = LevelDataPackageByType(mapInfo.type);
        }
        if (dataPackage != null)
        {
            return dataPackage.GetLevelData(levelId);
        }
        return null;
    }

    public bool LevelIsComplete(int levelId)
    {
        bool complete = false;
        NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
        if (mapInfo != null)
        {
            NDataLevelPackage dataPackage = LevelDataPackageByType(mapInfo.type);
            if (dataPackage != null)
            {
                complete = dataPackage.LevelIsComplete(levelId);
            }
        }
        return complete;
    }

    public int LevelCompleteCount(LevelType levelType)
    {
        NDataLevelPackage dataPackage = LevelDataPackageByType((int)levelType);
        if (dataPackage != null)
        {
            return dataPackage.LevelCompleteCount();
        }
        return 0;
    }

    public int GetCurLevelId(LevelType leveltype)
    {
        NDataLevelPackage dataPackage = LevelDataPackageByType((int)leveltype);
        if (dataPackage != null)
        {
            return dataPackage.GetCurLevelId();
        }
        return -1;
    }

    public int GetLastOrdinaryId()
    {
        NMapInfo mapInfo = NGlobal.MapInfoList.GetLastByType(LevelType.NORMAL);
        if (mapInfo != null)
        {
            return mapInfo.ID;
        }
        return -1;
    }

    /// <summary>
    /// Returns -1 when the type has no package; ResetLastAddId writes the same -1 into an existing
    /// package.
    /// </summary>
    public int GetLastAddId(LevelType leveltype)
    {
        NDataLevelPackage dataPackage = LevelDataPackageByType((int)leveltype);
        if (dataPackage != null)
        {
            return dataPackage.lastaddLevelId;
        }
        return -1;
    }

    public void ResetLastAddId(LevelType leveltype)
    {
        NDataLevelPackage dataPackage = LevelDataPackageByType((int)leveltype);
        if (dataPackage != null)
        {
            dataPackage.lastaddLevelId = -1;
        }
    }

    /// <summary>
    /// Logs a warning and drops the data when the level type has no package.
    /// </summary>
    public void ReplaceLevelData(LevelType leveltype, LevelData data)
    {
        NDataLevelPackage dataPackage = LevelDataPackageByType((int)leveltype);
        if (dataPackage != null)
        {
            dataPackage.ReplaceLevelData(data);
        }
        else
        {
            NDebug.LogWarning("dataPackage == null");
        }
    }

    // 游戏数据
    private NDataGamePackage m_gamePackage;
    private NDataRankingPackage m_rankPackage;
    private NDataGuildPackage m_guildPackage;
    private NDataCardPackage m_cardInfoPackage;   //英雄基本信息接口
    private NDataRunePackage m_runePackage;
    private NDataBecomePackage m_pBecomePackage;  //蜕变副本信息
    private NDataTrialPackage m_pTrialPackage;
    private NDataActivityPackage m_pActivityPackage;
    private NDataLottoPackage m_pLottoPackage;  // 抽奖
    private NDataStarAwardPackage m_starAwardPackage;
    private NDataPataPackage m_pataPackage;   //爬塔信息
    private NDataMailPackage m_mailPackage;
    private NDataRmbChangeGoldPackage m_rmbChangeGoldPackage;
    private NDataProductPackage m_productPackage;

    private NDataStuffPackage m_pStuffInfoPackage;
    private NDataCompetitionPackage m_competionPackage;

    private NDataAPVPPackage m_aPvpPackage;  //竞技场信息
    private NDataAwardsPackage m_pAwardsPackage;  // 每日奖励

    //签到请求
    private NDataSignInPackage m_singInPackage;

    //vip商店
    private NDataVipShopPackage m_vipShopPackage;

    private NDataLevelPackage m_pLevelInfoPackage;
    private NDataLevelElitePackage m_pLevelElitePackage;
    private NDataLevelNightmarePackage m_pLevelNightmarePackage;

    //修仙国
    private NDataCloisterPackage m_pcloisterPackage;
    //天赋
    private NDataTalentPackage m_pTalentPackage;
    //精神之域
    private NDataJunglingPackage m_pJunglingPackage;
    //仪式
    private NDataCeremonyPackage m_ceremonyPackage;
    //多人PVP
    private NDataMPVPPackage m_mpvpPackage;
    //多人PVE
    private NDataMPVEPackage m_mpvePackage;
    //副本活动
    private NDataOperActivityPackage m_operActivityPackage;
    //行为统计
    private NDataBehaviorPackage m_behaviorPackage;
    //许愿之井
    private NDataWishingWellPackage m_wishingWellPackage;
    //武器
    private NDataWeaponPackage m_weaponPackage;

    //帮战
    private NDataGuildFightPackage m_guildFightPackage;
    //帮战玩家
    private NDataFightPlayerPackage m_fightPlayerPackage;

    //帮战玩家
    private NDataBattlePointPackage m_battlePointPackage;

    private NDataRibbonPackage m_ribbonPackage;

    /// <summary>
    /// Rebuilds the session. Registered events are cleared and redeclared, a new instance of every
    /// data package is created, and selections, combat toggles, the team dictionary, the mercenary
    /// and jungling lists and the cached stance grids are reset. Any reference held to an old
    /// package is not updated.
    /// </summary>
    public void InitDataPackage()
    {
        NGlobal.MEventSystem.CleanEvents();
        NEventDeclareHelper.DeclareEvents();
        m_pBecomePackage = new NDataBecomePackage();
        m_pTrialPackage = new NDataTrialPackage();
        m_pActivityPackage = new NDataActivityPackage();
        m_pLottoPackage = new NDataLottoPackage();
        m_starAwardPackage = new NDataStarAwardPackage();
        m_pataPackage = new NDataPataPackage();
        m_mailPackage = new NDataMailPackage();
        m_rmbChangeGoldPackage = new NDataRmbChangeGoldPackage();
        m_productPackage = new NDataProductPackage();
        m_pStuffInfoPackage = new NDataStuffPackage();
        m_competionPackage = new NDataCompetitionPackage();
        m_aPvpPackage = new NDataAPVPPackage();
        m_pAwardsPackage = new NDataAwardsPackage();
        m_singInPackage = new NDataSignInPackage();
        m_pLevelInfoPackage = new NDataLevelPackage();
        m_pLevelElitePackage = new NDataLevelElitePackage();
        m_pLevelNightmarePackage = new NDataLevelNightmarePackage();
        m_cardInfoPackage = new NDataCardPackage();
        m_runePackage = new NDataRunePackage();
        m_vipShopPackage = new NDataVipShopPackage();
        m_guildPackage = new NDataGuildPackage();
        m_rankPackage = new NDataRankingPackage();
        m_gamePackage = new NDataGamePackage();
        m_pcloisterPackage = new NDataCloisterPackage();
        m_pTalentPackage = new NDataTalentPackage();
        m_pJunglingPackage = new NDataJunglingPackage();
        m_ceremonyPackage = new NDataCeremonyPackage();
        m_mpvePackage = new NDataMPVEPackage();
        m_mpvpPackage = new NDataMPVPPackage();
        m_behaviorPackage = new NDataBehaviorPackage();
        m_operActivityPackage = new NDataOperActivityPackage();
        m_wishingWellPackage = new NDataWishingWellPackage();
        m_weaponPackage = new NDataWeaponPackage();
        m_guildFightPackage = new NDataGuildFightPackage();
        m_fightPlayerPackage = new NDataFightPlayerPackage();
        m_battlePointPackage = new NDataBattlePointPackage();
        m_ribbonPackage = new NDataRibbonPackage();
        godRoadCacheData = null;
        AutoAttack = false;
        SpeedUp = false;
        playerTeamDict = new Dictionary<PlayerTeamIndex, PlayerTeamResponse>();
        godRoadMercenaryInfos = new List<MercenaryInfo>();
        demonTowerMercenaryInfo = new List<MercenaryInfo>();
        junglingEndTime = new List<int>();
        RoomID = string.Empty;
        SelectLevelID = 0;
        // Goes through the SelectLevelType setter, so the become id and cloister rank are cleared
        // as well.
        SelectLevelType = default(LevelType);
        m_SelectPowerType = MultiplyingPowerType.MPT_PVE;
        // The IsOnline setter calls MPVEPackage.UnRegisterPush and closes the game connection, so
        // this line has to stay after m_mpvePackage is created above.
        IsOnline = false;
        // Emptying both grids makes AttackPos and DefencePos rebuild from the current config on
        // their next read.
        m_vAttackPos.Clear();
        m_vDefencePos.Clear();
    }
   
    /// <summary>
    /// Package accessors return null until InitDataPackage runs, and return a different instance
    /// after each later call.
    /// </summary>
    public NDataGamePackage GamePackage
    {
        get { return m_gamePackage; }
    }

    public NDataRankingPackage RankPackage
    {
        get { return m_rankPackage; }
    }

    public NDataGuildPackage GuildPackage
    {
        get { return m_guildPackage; }
    }

    public NDataCardPackage CardInfoPackage
    {
        get { return m_cardInfoPackage; }
    }

    public NDataRunePackage RunePackage
    {
        get { return m_runePackage; }
    }

    public NDataBecomePackage BecomePackage
    {
        get { return m_pBecomePackage; }
    }

    public NDataTrialPackage Trialpackage
    {
        get { return m_pTrialPackage; }
    }


    public NDataActivityPackage ActivityPackage
    {
        get { return m_pActivityPackage; }
    }

    public NDataLottoPackage LottoPackage
    {
        get { return m_pLottoPackage; }
    }

    public NDataStarAwardPackage StarAwardPackage
    {
        get { return m_starAwardPackage; }
    }

    public NDataPataPackage PataPackage
    {
        get { return m_pataPackage; }
    }

    public NDataMailPackage MailPackage
    {
        get { return m_mailPackage; }
    }

    public NDataRmbChangeGoldPackage rmbChangeGoldPackage
    {
        get { return m_rmbChangeGoldPackage; }
    }

    public NDataProductPackage ProductPackage
    {
        get { return m_productPackage; }
    }

    public NDataStuffPackage StuffInfoPackage
    {
        get { return m_pStuffInfoPackage; }
    }

    public NDataCompetitionPackage CompetionPackage
    {
        get { return m_competionPackage; }
    }

    public NDataAPVPPackage APvpPackage
    {
        get { return m_aPvpPackage; }
    }

    public NDataAwardsPackage AwardsPackage
    {
        get { return m_pAwardsPackage; }
    }

    public NDataSignInPackage SignInPackage
    {
        get { return m_singInPackage; }
    }

    public NDataVipShopPackage VipShopPackage
    {
        get { return m_vipShopPackage; }
    }

    public NDataLevelPackage LevelInfoPackage
    {
        get { return m_pLevelInfoPackage; }
    }

    public NDataLevelElitePackage LevelElitePackage
    {
        get { return m_pLevelElitePackage; }
    }

    public NDataLevelNightmarePackage LevelNightmarePackage
    {
        get { return m_pLevelNightmarePackage; }
    }

    public NDataCloisterPackage CloisterPackage
    {
        get { return m_pcloisterPackage; }
    }

    public NDataTalentPackage TalentPackage
    {
        get { return m_pTalentPackage; }
    }

    public NDataJunglingPackage JunglingPackage
    {
        get { return m_pJunglingPackage; }
    }

    public NDataCeremonyPackage CeremonyPackage
    {
        get { return m_ceremonyPackage; }
    }

    public NDataMPVPPackage MPVPPackage
    {
        get { return m_mpvpPackage; }
    }

    public NDataMPVEPackage MPVEPackage
    {
        get { return m_mpvePackage; }
    }

    public NDataOperActivityPackage OperActivityPackage
    {
        get { return m_operActivityPackage; }
    }

    public NDataBehaviorPackage BehaviorPackage
    {
        get { return m_behaviorPackage; }
    }
    public NDataWishingWellPackage WishingWellPackage
    {
        get { return m_wishingWellPackage; }
    }

    public NDataWeaponPackage WeaponPackage
    {
        get { return m_weaponPackage; }
    }
    public NDataGuildFightPackage FightGuildPackage
    {
        get { return m_guildFightPackage; }
    }

    public NDataFightPlayerPackage FightPlayerPackage
    {
        get { return m_fightPlayerPackage; }
    }

    public NDataBattlePointPackage BattlePointPackage
    {
        get { return m_battlePointPackage; }
    }

    public NDataRibbonPackage RibbonPackage
    {
        get { return m_ribbonPackage; }
    }

    /// <summary>
    /// Set as a side effect of GetPlayerTeam and of both SetPlayerTeam overloads, so it holds the
    /// last team index read or written.
    /// </summary>
    public PlayerTeamIndex nowPlayerTeam;
    /// <summary>
    /// InitDataPackage replaces this with an empty dictionary.
    /// </summary>
    Dictionary<PlayerTeamIndex, PlayerTeamResponse> playerTeamDict = new Dictionary<PlayerTeamIndex, PlayerTeamResponse>();

    //主要是分离出战斗结束时后端吐出来的格式
    public List<int> ParsePlayerTeam(string info)
    {
        // Splits the string on ';' and keeps integer tokens in order, skipping empty tokens and
        // any token that parses to -1. For example, "12;7;;3;" gives [12, 7, 3]; a trailing ';'
        // only produces an empty token.
        List<int> infoList = new List<int>();
        string[] arrAll = info.Split(';');       
        for (int i = 0; i < arrAll.Length; i++)
        {
            if (!String.IsNullOrEmpty(arrAll[i]))
            {
                int ret = -1;
                Int32.TryParse(arrAll[i], out ret);
                if (ret != -1)
                {
                    infoList.Add(ret);
                }
            }
        }            
        return infoList;
    }

    /// <summary>
    /// Indices in the arena attack and defence ranges are read from the arena package by slot
    /// numbers computed as index - 31 + 1 and index - 34 + 1. Every other index parses the stored
    /// team's card id string. An unknown team gives an empty list, never null.
    /// </summary>
    public ArrayList GetPlayerTeamCards(PlayerTeamIndex index)
    {
        if ((int)index >= (int)PlayerTeamIndex.apvp_atk_team_0 && (int)index <= (int)PlayerTeamIndex.apvp_atk_team_2)
        {
            return NGlobal.MGame.APvpPackage.GetAttackPlayerTeamIds((int)index - 31 + 1);
        }
        else if ((int)index >= (int)PlayerTeamIndex.apvp_def_team_0 && (int)index <= (int)PlayerTeamIndex.apvp_def_team_2)
        {
            return NGlobal.MGame.APvpPackage.GetDefendPlayerTeamIds((int)index - 34 + 1);
        }
        PlayerTeamResponse response = GetPlayerTeam(index);
        if (response != null)
        {
            return NExtension.CopyFromEnumerator(new ArrayList(), ParsePlayerTeam(response.PlayerCardIds).GetEnumerator());
        }
        return new ArrayList();
    }

    /// <summary>
    /// Writes each stance entry followed by ';', so [4, 0, 2] becomes "4;0;2;", which
    /// GetPlayerTeamStance parses back. GetPlayerTeam also marks this index as the current team.
    /// </summary>
    public void SetPlayerTeamStance(PlayerTeamIndex index, ArrayList stance)
    {
        var tmpTeam = GetPlayerTeam(index).ToBuilder();
        string info = string.Empty;
        for (int i = 0; i < stance.Count; i++)
        {
            info = string.Format("{0}{1};", info, stance[i]);
        }
        tmpTeam.SetPositionInfos(info);
        SetPlayerTeam(index, tmpTeam.Build());
    }

    /// <summary>
    /// Uses the same routing as GetPlayerTeamCards. Arena slots ask the arena package for a stance
    /// string, side 1 for attack and 2 for defence; other indices parse the stored PositionInfos.
    /// </summary>
    public ArrayList GetPlayerTeamStance(PlayerTeamIndex index)
    {
        if ((int)index >= (int)PlayerTeamIndex.apvp_atk_team_0 && (int)index <= (int)PlayerTeamIndex.apvp_atk_team_2)
        {
            string stanceString = NGlobal.MGame.APvpPackage.GetPlayerStance(1, (int)index - 31 + 1);   
            return NExtension.CopyFromEnumerator(new ArrayList(), ParsePlayerTeam(stanceString).GetEnumerator());
        }
        else if ((int)index >= (int)PlayerTeamIndex.apvp_def_team_0 && (int)index <= (int)PlayerTeamIndex.apvp_def_team_2)
        {
            string stanceString = NGlobal.MGame.APvpPackage.GetPlayerStance(2, (int)index - 34 + 1);
            return NExtension.CopyFromEnumerator(new ArrayList(), ParsePlayerTeam(stanceString).GetEnumerator());
        }
        PlayerTeamResponse response = GetPlayerTeam(index);
        if (response != null)
        {
            return NExtension.CopyFromEnumerator(new ArrayList(), ParsePlayerTeam(response.PositionInfos).GetEnumerator());
        }
        return new ArrayList();
    }

    /// <summary>
    /// Reading also sets nowPlayerTeam, even when no team is stored and null is returned.
    /// </summary>
    public PlayerTeamResponse GetPlayerTeam(PlayerTeamIndex index)
    {
        nowPlayerTeam = index;
        if (playerTeamDict.ContainsKey(index))
        {
            return playerTeamDict[index];
        }
        return null;
    }

    /// <summary>
    /// Overwrites any response already stored for the index.
    /// </summary>
    public void SetPlayerTeam(PlayerTeamIndex index, PlayerTeamResponse response)
    {
        playerTeamDict[index] = response;
        nowPlayerTeam = index;
    }

    /// <summary>
    /// Merges into any stored team: a null players or positions argument keeps the old value, while
    /// TeamId is always replaced. BuildPartial allows storing a new builder that has only some
    /// fields set.
    /// </summary>
    public void SetPlayerTeam(PlayerTeamIndex index, string players, int teamid, string positions = null)
    {
        PlayerTeamResponse.Builder newResponse;
        if (playerTeamDict.ContainsKey(index))
        {
            newResponse = playerTeamDict[index].ToBuilder();
        }
        else
        {
            newResponse = PlayerTeamResponse.CreateBuilder();
        }
        if (players != null)
        {
            newResponse.PlayerCardIds = players;
        }
        if (positions != null)
        {
            newResponse.PositionInfos = positions;
        }
        newResponse.TeamId = teamid;        
		playerTeamDict[index] = newResponse.BuildPartial();
        nowPlayerTeam = index;
    }

    /// <summary>
    /// True when any stored team already has exactly these card ids and this team id. The
    /// comparison is on whole strings, so "1;2" and "1;2;" differ.
    /// </summary>
    public bool ChangePlayerTeam(string players, int teamid)
    {
        foreach (var player in playerTeamDict)
        {
            if (player.Value.PlayerCardIds == players && player.Value.TeamId == teamid)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Builds the path from a NConstValue prefix, the picture name and ".png", then loads it
    /// synchronously.
    /// </summary>
    public static Texture LoadTextureRootDirPic(string picName)
    {
        return NManagerResources2.Load<Texture>(string.Format("{0}{1}{2}", NConstValue.TextureRootDir, picName, ".png"));
    }

    public static Texture LoadTextureFormatDirPic(string formatpath, string picName)
    {
        return NManagerResources2.Load<Texture>(string.Format("{0}{1}/{2}{3}", NConstValue.TextureFormat, formatpath, picName, ".png"));
    }

    /// <summary>
    /// Asynchronous; the callback receives the texture when loading completes.
    /// </summary>
    public static void LoadChapterBg(String bg, Callback<Texture> callback)
    {
        NManagerResources2.LoadAsync(string.Format("{0}{1}.png", NConstValue.ChapterBg, bg), callback);
    }

    /// <summary>
    /// Uses the HeroIcon folder like LoadHeroIcon, but loads the .png file rather than the .jpg.
    /// </summary>
    public static Texture LoadLevelIcon(string icon)
    {
        return NManagerResources2.Load<Texture>(string.Format("{0}{1}.png", NConstValue.HeroIcon, icon));
    }

    public static Texture LoadHeroIcon(string icon)
    {
        return NManagerResources2.Load<Texture>(string.Format("{0}{1}.jpg", NConstValue.HeroIcon, icon));
    }

    public static Texture LoadBecomeHeroIcon(string icon)
    {
        return NManagerResources2.Load<Texture>(string.Format("{0}{1}.png", NConstValue.BecomeHeroIcon, icon));
    }

    /// <summary>
    /// Calls the Lua function GetModelNameByType; any result count other than exactly one gives an
    /// empty string. GetCurrencyName follows the same rule. LoadCurrencyIcon returns null in that
    /// case, and also when the single result is not a Texture.
    /// </summary>
    public string GetModelName(CommonAwardType awardType)
    {
        object[] res = LuaScriptMgr.Instance.CallLuaFunction("GetModelNameByType", (int)awardType);
        
        if (res.Length == 1)
        {
            return Convert.ToString(res[0]);
        }
        return string.Empty;
    }

    public string GetCurrencyName(CommonAwardType awardType)
    {
        object[] res = LuaScriptMgr.Instance.CallLuaFunction("GetCurrencyNameByType", (int)awardType);

        if (res.Length == 1)
        {
            return Convert.ToString(res[0]);
        }
        return string.Empty; 
    }

    public static Texture LoadCurrencyIcon(CommonAwardType awardType)
    {
        object[] res = LuaScriptMgr.Instance.CallLuaFunction("GetCurrencyIconByType", (int)awardType);

        if (res.Length == 1)
        {
            return res[0] as Texture;
        }
        return null;
    }

    public static Texture LoadStuffIcon(string icon)
    {
        icon = StuffIconResource(icon);
        return NManagerResources2.Load<Texture>(icon);
    }

   
    public static Texture LoadTalentIcon(string icon)
    {       
        icon = TalentIconResource(icon);
        return NManagerResources2.Load<Texture>(icon);
    }

    /// <summary>精神之域Icon资源加载</summary>
    public static Texture LoadJungjing(string icon)
    {
        icon = string.Format("UITexture/Jungling/{0}.png", icon);      
        return NManagerResources2.Load<Texture>(icon);
    }
    

    /// <summary>
    /// Six-character icon names starting with "10" or "15" resolve to the hero icon folder; for
    /// example "100123" becomes HeroIcon + "100123.jpg". Names such as "1001" or "200123" resolve
    /// to the StuffIcon folder.
    /// </summary>
    public static string StuffIconResource(string icon)
    {
        string res = string.Empty;
        if ((icon.StartsWith("10") || icon.StartsWith("15")) && icon.Length.Equals(6))
        {
            res = string.Format("{0}{1}.jpg", NConstValue.HeroIcon, icon);
        }
        else
        {
            res = string.Format("{0}{1}.jpg", NConstValue.StuffIcon, icon);
        }
        return res;
    }

    public static string TalentIconResource(string icon)
    {
        return string.Format("{0}{1}.jpg", NConstValue.TalentIcon, icon);
    }

    /// <summary>
    /// Requests the async load, then returns HasCached for the same path as checked right after the
    /// request.
    /// </summary>
    public static bool LoadStuffIconAsync(string icon, Callback<Texture> callback)
    {
        icon = StuffIconResource(icon);
        NManagerResources2.LoadAsync<Texture>(icon, (texture) =>
        {
            callback.Invoke(texture);
        });
        return NManagerResources2.HasCached(icon);
    }

    public static Texture LoadSkillIcon(string icon)
    {
        return NManagerResources2.Load<Texture>(string.Format("{0}{1}.jpg", NConstValue.SkillIcon, icon));
    }

    /// <summary>
    /// Maps the actor to its stone item id and returns how many of that item the player holds, or 0
    /// if none.
    /// </summary>
    public int GetStoneByActorID(int actorid)
    {
        int stone = NGlobal.SysItemInfoList.GetActorStoneItemID(actorid);
        StuffInfo stuffInfo = NGlobal.MGame.GetStuffInfo(stone);
        if (stuffInfo != null)
        {
            return stuffInfo.Count;
        }
        return 0;
    }

    /// <summary>
    /// Uses the same lookup as GetStoneByActorID with the fixed actor id 999.
    /// </summary>
    public int GetUniversalStoneCount()
    {
        int stone = NGlobal.SysItemInfoList.GetActorStoneItemID(999);
        StuffInfo stuffInfo = NGlobal.MGame.GetStuffInfo(stone);
        if (stuffInfo != null)
        {
            return stuffInfo.Count;
        }
        return 0;
    }

    /// <summary>
    /// The language key is 3000 plus the chapter plus the optional offset. For example, chapter 2
    /// with needindex 100 reads key 3102.
    /// </summary>
    public static string GetChapterName(int chapter, int needindex = 0)
    {
        int index = 3000 + chapter;
        if (needindex != 0)
        {
            index += needindex;
        }
        return NManagerLanguage.TextByKeyAndValue(index);
    }

    /// <summary>
    /// When TRIAL is selected, chapters 1 to 4 map through trialKeyId to 300 to 303, and a chapter
    /// above 4 throws IndexOutOfRangeException. Other level types return the chapter unchanged.
    /// </summary>
    public int GetKeyByChapter(int chapter)
    {
		if (NGlobal.MGame.SelectLevelType.Equals(LevelType.TRIAL))
		{
			return trialKeyId[chapter];
		}
		else
		{
			return chapter;
		}
    }

    int[] trialKeyId = new int[] { 0, 300, 301, 302, 303 };
    int[] becomeQualityKey = new int[] { 0, 7201, 7202, 7203, 7204, 7205, 7206, 7207, 7028 };
    /// <summary>
    /// The quality indexes becomeQualityKey to pick a language key; 0 to 8 are valid, for example 2
    /// reads 7202. A quality of 9 or more logs an error and returns an empty string.
    /// </summary>
    public string GetQuiltyStrByQuality(int quality)
    {
        if (quality < becomeQualityKey.Length)
        {
            string textValue = NManagerLanguage.TextByKeyAndValue(becomeQualityKey[quality]);
            return textValue;
        }
        NDebug.LogError("GetBecomeQuiltyByQuality Error! quality = {0}", quality);
        return string.Empty;

    }

    /// <summary>
    /// The format depends on the selected level type, not the level's own type. BECOME gives "level
    /// name-quality text", TRIAL gives "trial chapter name-quality text", and any other type gives
    /// "chapter name-level name". An unknown level id gives an empty string.
    /// </summary>
    public string GetLevelTitle(int levelid)
    {
        NMapInfo levelInfo = NGlobal.MapInfoList[levelid];
        if (levelInfo != null)
        {
            if (NGlobal.MGame.SelectLevelType.Equals(LevelType.BECOME))
            {
                return string.Format("{0}-{1}", levelInfo.Name, GetQuiltyStrByQuality(levelInfo.level));
            }
            else if (NGlobal.MGame.SelectLevelType.Equals(LevelType.TRIAL))
            {
                int trueChapter = NGlobal.MGame.GetKeyByChapter(levelInfo.chapter);
                return string.Format("{0}-{1}", GetChapterName(trueChapter), GetQuiltyStrByQuality(levelInfo.level));
            }
            return string.Format("{0}-{1}", GetChapterName(levelInfo.chapter), levelInfo.Name); 
        }
        return string.Empty;
    }
    /// <summary>
    /// Drops the units digit before the cast, so 43 becomes 40.
    /// </summary>
    public static ECardQuality QualityByInt(int q)
    {
        int qv = q - (q % 10);
        return (ECardQuality)qv;
    }

    public static string QualityNameByInt(int q)
    {
        return string.Format("c2bgq{0}", q);
    }

    /// <summary>
    /// Returns the entry just before the given quality in the ordered list; for example 31 gives
    /// 30, 40 gives 32 and 20 gives 10. The lowest entry, 10, and any value not in the list both
    /// return 10.
    /// </summary>
    public static int QualityLastId(int quality)
    {
        int[] ids = {
            10, //gray
            20, //green
            21,
            30, //blue
            31,
            32,
            40, //purple
            41,
            42,
            43,
            44,
            50, //orange
            51,
            52,
            53,
            54};
        int index = 0;
        for (int i = 0; i < ids.Length; i++)
        {
            if (ids[i] == quality)
            {
                index = i - 1;
            }
        }
        if (index < 0)
        {
            return ids[0];
        }
        return ids[index];
    }

    public static string LittleQualityNameByInt(int q)
    {
        return string.Format("c2bgx{0}", q);
    }

    /// <summary>
    /// Divides by ten, so all fragments in one tens band share a name; for example 42 gives
    /// "c2bgq4".
    /// </summary>
    public static string LittleQualityFragmentNameByInt(int q)
    {
        return string.Format("c2bgq{0}", q / 10);
    }

    /// <summary>根据品质获取数字前面对应的颜色，格式：[ffffff]</summary>
    public static string QualityColor(int q)
    {
        // The band is q / 10 rounded down, so 37 uses entry 3. Bands 1 to 5 read the table;
        // anything else, including 0 to 9 and 60 or more, gives the white tag.
        int quality = Mathf.FloorToInt(q / 10f);
        if (quality >= 1 && quality <= 5)
        {
            return sQualityColor[quality];
        }
        return "[ffffff]";

    }
    /// <summary>
    /// 获取品质（n+、+n）具体的加成数值
    /// </summary>
    /// <param name="q">品质</param>
    public static int QualityValue(int q)
    {
        // For example, 43 gives 3 and 40 gives 0, meaning no "+n" suffix.
        int number = q % 10;
        return number;
    }
    /// <summary>
    /// Uses the same banding as QualityColor but returns a Unity Color from iQualityColor.
    /// </summary>
    public static Color QualityColorEx(int q)
    {
        int quality = Mathf.FloorToInt(q / 10f);
        if (quality >= 1 && quality <= 5)
        {
            return iQualityColor[quality];
        }
        return Color.white;
    }

    /// <summary>
    /// NGUI colour tags indexed by band; QualityColor never reads index 0.
    /// </summary>
    static string[] sQualityColor = new string[]{
		"[ffffff]",
		"[ffffff]",
		"[87e87f]",
		"[7fb3e8]",
		"[cc5ce8]",
		"[ffd146]",
	};

    /// <summary>
    /// Each entry is the hex tag at the same index in sQualityColor divided by 255 per channel; for
    /// example 0x87 / 255 = 0.529. Keep the two tables in step.
    /// </summary>
    static Color[] iQualityColor = new Color[]{
        Color.white,
        Color.white,
        new Color(0.5294118f, 0.9098039f, 0.49803922f),
        new Color(0.49803922f, 0.7019608f, 0.9098039f),
        new Color(0.8f, 0.36078432f, 0.9098039f),
        new Color(1f, 0.81960785f, 0.27450982f),
    };

    #region 武将品质名称/描述
    /// <summary>获取整白、（绿、蓝、紫）+n、橙+n 带品质颜色的显示名称，英雄名称</summary>
    public static string QualityNameText(int q, int actorid)
    {
        // The name key is NUtils.NumberOffset(actorid, 1) plus the actor id. A non-zero units
        // digit appends the band's colour tag and " +n", with no closing tag. q == 1 is forced to
        // no suffix, because its units digit would otherwise add " +1".
        string name = string.Empty;
        int number = QualityValue(q);
        if (q == 1)
        {
            number = 0;
        }

        if (number == 0)
        {
            name = NManagerLanguage.TextByKeyAndValue(NUtils.NumberOffset(actorid, 1) + actorid);
        }
        else
        {
            name = NManagerLanguage.TextByKeyAndValue(NUtils.NumberOffset(actorid, 1) + actorid);         
            name = name + QualityColor(q) + " +" + number;
        }
        return name;      
    }

    /// <summary>
    /// 获取整白、（绿、蓝、紫）+n、橙+n 整行的文字描述
    /// </summary>
    public static string QualityDescribe(int quality, int blankCount)
    {
        // The key is "quality_describe_" plus the band, so 42 uses "quality_describe_4". A
        // non-zero units digit appends blankCount spaces and "+2"; with blankCount 2 the text ends
        // in "  +2".
        int number = QualityValue(quality);
        int q = Mathf.FloorToInt(quality / 10f);

        string key = string.Format("quality_describe_{0}", q);

        if (number == 0)
        {
            key = NManagerLanguage.TextByKeyAndValue(key);
        }
        else
        {
            string blank = string.Empty.PadLeft(blankCount, ' ');
            key = NManagerLanguage.TextByKeyAndValue(key) + blank + string.Format("+{0}", number);
        }
        return key;
    }

    /// <summary>
    /// 获取整白、（绿、蓝、紫）+n、橙+n 整行的文字描述(不带空格)
    /// </summary>
    public static string QualityDescribe(int quality)
    {
        return QualityDescribe(quality, 0);
    }

    /// <summary>
    /// Wraps the text in the band's colour tag and NGUI's "[-]", so the colour ends after this
    /// text.
    /// </summary>
    public static string QualityDescribeWithColor(int quality, int blankCount)
    {
        return QualityColor(quality) + QualityDescribe(quality, blankCount) + "[-]";
    }
    public static string QualityDescribeWithColor(int quality)
    {
        return QualityDescribeWithColor(quality, 0);
    }
    #endregion

    /// <summary>根据怪物ID获取怪的名称</summary>
    public static string GetMonsterName(int id)
    {
        // Monster language keys are the id minus 50000; for example 50123 reads key 123.
        int key = id - 50000;
        return NManagerLanguage.TextByKeyAndValue(key);
    }
    public static string GetPlayerActorName(int id)
    {
        return NManagerLanguage.TextByKeyAndValue(id);
    }


    /// <summary>
    /// 获取怪物类型文字
    /// </summary>
    public static string GetActorMoveType(int actorid)
    {
        // Returns an empty string when the hero is unknown, otherwise "c2zy" followed by the class
        // type as an integer.
        string key = string.Empty;
        NHeroInfo heroInfo = NGlobal.HeroInfoList[actorid];
        if (heroInfo != null)
        {
            key = string.Format("c2zy{0}", (int)heroInfo.ClassType);
        }
        return key;
    }

    #region 一级表

    /// <summary>
    /// 获取对应星级所需的觉醒石数量
    /// </summary>
    /// <param name="star">星级</param>
    /// <returns>value</returns>
    public static int StarUpStone(int star)
    {
        // The Lua result is used only when exactly one value comes back; otherwise the method
        // returns -1. StarUpGold and StarByHero below follow the same rule.
        object[] res = LuaScriptMgr.Instance.CallLuaFunction("Game_StarUpStone", star);

        if (res.Length == 1)
        {
            return Convert.ToInt32(res[0]);
        }
        return -1;
    }

    /// <summary>
    /// 获取对应星级所需的金币数量
    /// </summary>
    /// <param name="star">星级</param>
    public static int StarUpGold(int star)
    {
        object[] res = LuaScriptMgr.Instance.CallLuaFunction("Game_StarUpGold", star);

        if (res.Length == 1)
        {
            return Convert.ToInt32(res[0]);
        }
        return -1; 
    }

    /// <summary>
    /// 根据对应星级描述显示不同的Hero图片资源
    /// </summary>
    /// <param name="star">星级</param>
    public static int StarByHero(int star)
    {
        object[] res = LuaScriptMgr.Instance.CallLuaFunction("Game_StarByHero", star);

        if (res.Length == 1)
        {
            return Convert.ToInt32(res[0]);
        }
        return -1; 
    }
    #endregion

    /// <summary>
    /// Delegates directly to the purchase table, passing type and count unchanged.
    /// </summary>
    public int SysPurchaseCost(int type, int count)
    {
        return NGlobal.SysPurchase.GetPurchase(type, count);
    }

    #region 加载资源时贴图显示

    //记录当前Loading界面的句子
    static string loadingTips = string.Empty;

    /// <summary>
    /// Static, so the stored sentence is shared by all instances and survives InitDataPackage.
    /// </summary>
    [NoToLua]
    public static string LoadingTips
    {
        set { loadingTips = value; }
        get { return loadingTips; }
    }

    [NoToLua]
    public static string GetLoadingTips()
    {
        // Random.Range with int arguments excludes the upper bound, so index runs from 1 to 20. It
        // is padded to two digits and prefixed with "42"; for example 7 gives key "4207" and 15
        // gives "4215".
        int index = UnityEngine.Random.Range(1, 21);
        string strIndex = index < 10 ? string.Format("0{0}", index) : index.ToString();
        string key = string.Format("42{0}", strIndex);
        return NManagerLanguage.TextByKeyAndValue(key);
    }

    //记录当前Loading界面的底图
    static string loadingPic = string.Empty;

    [NoToLua]
    public static string LoadingPic
    {
        set { loadingPic = value; }
        get { return loadingPic; }
    }
    [NoToLua]
    public static string GetLoadingPic()
    {
        // The int upper bound is exclusive, so this picks from 1 to loadingTexMaxCount - 1. The
        // "00" prefix is fixed: 3 gives "loading003.jpg" and 12 gives "loading0012.jpg".
        int spicMax = NGlobal.SysConfig.GetIntConfigValue("loadingTexMaxCount");
        int picMax =UnityEngine.Random.Range(1, spicMax);
        return string.Format("UITexture/Loading/loading00{0}.jpg", picMax);
    }

    static int loadingTipsIndex = -1;
    public static int LoadingTipsIndex
    {
        get { return loadingTipsIndex; }
        set { loadingTipsIndex = value; }
    }

    [NoToLua]
    public static void GetLoadingTipsIndex()
    {
        int tipsIndex = UnityEngine.Random.Range(0,1);
        loadingTipsIndex = tipsIndex;
    }
    #endregion


    #region 根据属性排序
    /// <summary>
    /// Sorts in place by property names tried in order, and the first property whose values differ
    /// decides. Values are read by reflection from each element's runtime type; the first element's
    /// value type selects an int, float or ToString comparison, and up selects ascending order. An
    /// exception inside the comparison, such as a missing property or a null value, is caught and
    /// logged rather than thrown.
    /// </summary>
    public static void ListSort<T>(List<T> infos, List<SortProperty> sorts)
    {
        //必须泛型方法
        try
        {
            infos.Sort(delegate(T info1, T info2)
            {
                Type t1 = info1.GetType();
                Type t2 = info2.GetType();
                for (int i = 0; i < sorts.Count; i++)
                {

                    PropertyInfo pInfo1 = t1.GetProperty(sorts[i].property);
                    PropertyInfo pInfo2 = t2.GetProperty(sorts[i].property);
                    object value1 = pInfo1.GetValue(info1, null);
                    object value2 = pInfo2.GetValue(info2, null);
                    int result = 0;
                    if (value1.GetType() == typeof(int))
                    {
                        int pv1 = (int)value1;
                        int pv2 = (int)value2;
                        result = sorts[i].up ? pv1.CompareTo(pv2) : pv2.CompareTo(pv1);
                    }
                    else if (value1.GetType() == typeof(float))
                    {
                        float pv1 = (float)value1;
                        float pv2 = (float)value2;
                        result = sorts[i].up ? pv1.CompareTo(pv2) : pv2.CompareTo(pv1);
                    }
                    else
                    {
                        result = sorts[i].up ? value1.ToString().CompareTo(value2.ToString()) : value2.ToString().CompareTo(value1.ToString());
                    }
                    if (result != 0)
                    {
                        return result;
                    }                    
                }
                return 0;
            });
        }
        catch (Exception e)
        {
            NDebug.LogError(e.ToString());
        }       
    }
    #endregion


    #region 常用共用及获取函数

    /// <summary>
    /// Maps each award type to a sprite name; unlisted types give an empty string.
    /// </summary>
    public string SetAwardIcon(CommonAwardType awardType)
    {
        string icon = string.Empty;
        switch (awardType)
        {
            case CommonAwardType.COMMON_AWARD_TYPE_GOLD:
                icon = "c2ic01";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_RMB:
                icon = "c2ic02";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_COMING:
                icon = "c2ic11";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_RUNECOIN:
                icon = "c2ic13";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_HERO:
                icon = "c2ic20";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_SP:
                icon = "c2ic03";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_SOUL:
                icon = "c2ic10";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_WARRIORATTACK:
                icon = "c2ic12";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_BECOME_DUST:
                icon = "c2bg54";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_REPUTATION:
                icon = "c2ic18";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_LINEARPRACTICEKEY:
                icon = "c2ic19";
                break;
            case CommonAwardType.COMMON_AWARD_TYPE_JUNGLE:            
                icon = "c2ic21";
                break;
        }
        return icon;
    }

    // 图标获取方式-特殊处理需求
    public string SetBigRmbIcon(int grade)
    {
        // Only grades 1 to 3 have an icon; any other grade gives an empty string.
        string icon = string.Empty;
        if (grade.Equals(1))
        {
            icon = "zs002";            
        }
        else if (grade.Equals(2))
        {
            icon = "zs004";            
        }
        else if (grade.Equals(3))
        {
            icon = "zs006";            
        }
        return icon;
    }

    /// <summary>根据时间戳获取 yyyy年MM月dd日 hh时格式</summary>
    public string GetYearMonthDayStr(int sec)
    {
        string time = string.Empty;
        // Year, month, day and hour fill the placeholders of language entry 514 in that order.
        DateTime dt = NUtils.GetDateTimeByTimestamps(sec);
        int year = dt.Year;
        int month = dt.Month;
        int date = dt.Day;
        int hour = dt.Hour;
        time = NManagerLanguage.TextByKeyAndValue(514, year, month, date, hour);
        return time;
    }

    /// <summary>根据时间戳获取 MM月dd-MM月dd日 hh时格式</summary>
    public string GetMonthDayHoursStr(int sec1, int sec2)
    {
        string time = string.Empty;
       
        DateTime dt1 = NUtils.GetDateTimeByTimestamps(sec1);
        DateTime dt2 = NUtils.GetDateTimeByTimestamps(sec2);
       
        int month1 = dt1.Month;
        int date1 = dt1.Day;
        int hour1 = dt1.Hour;

        int month2 = dt2.Month;
        int date2 = dt2.Day;
        int hour2 = dt2.Hour;

        // Both months, both days and then both hours fill language entry 556 in that order.
        time = NManagerLanguage.TextByKeyAndValue(556, month1, date1, month2, date2, hour1, hour2);
        return time;
    }

    /// <summary>根据秒数转换日期</summary>
    public string GetCompetitionedTime(int competitionedTime)
    {
        // Elapsed seconds since the given time choose the unit: more than a day shows days, more
        // than an hour shows hours, more than a minute shows minutes, and 60 seconds or less shows
        // 1 minute. The divisions are on ints before Mathf.Ceil, so 90000 seconds gives 1 day and
        // 5400 gives 1 hour.
        string time = null;
        int timeNow = NGlobal.MGame.ServerTime();
        int time_minesec = timeNow - competitionedTime;
        int mins = 0;
        int hours = 0;
        int tomorrows = 0;

        if (time_minesec > 86400)
        {
            tomorrows = (int)Mathf.Ceil(time_minesec / 86400);
            time = NManagerLanguage.TextByKeyAndValue("time_afterdays", tomorrows);
        }
        else if (time_minesec > 3600)
        {
            hours = (int)Mathf.Ceil(time_minesec / 3600);
            time = NManagerLanguage.TextByKeyAndValue("time_afterHours", hours);
        }
        else if (time_minesec > 60)
        {
            mins = (int)Mathf.Ceil(time_minesec / 60);
            time = NManagerLanguage.TextByKeyAndValue("time_afterMins", mins);
        }
        else
        {
            time = NManagerLanguage.TextByKeyAndValue("time_afterMins", 1);
        }
        return time;
    }    
    #endregion


    #region 卡牌、抽卡、卡牌兑换掉落数据添加

    /// <summary>
    /// 更新包括PlayerInfo、StuffInfo、OwnedCardInfo、ShowNewCard的数据包
    /// </summary>
    [NoToLua]
    public void UpdataAllCommonReward(CommonRewardRes response)
    {
        // Only a PlayerInfo that is present is passed on. VIP info is stored directly, before the
        // other parts are applied.
        PlayerInfo playerInfo = null;
        if (response.HasPlayerInfo)
        {
            playerInfo = response.PlayerInfo;
        }
        if (response.HasVipInfo)
        {
            NGlobal.MGame.Vip = response.VipInfo;
        }
        UpdataAllCommonReward(playerInfo,
                                        response.OwnedStuffInfoList,
                                        response.OwnedCardInfoList,
                                        response.ShowNewCardList);
    }

    /// <summary>
    /// 更新包括PlayerInfo、StuffInfo、OwnedCardInfo、ShowNewCard的数据包
    /// </summary>
    [NoToLua]
    public void UpdataAllCommonReward(PlayerInfo playerInfo = null, IList<StuffInfo> stuffInfo = null, IList<OwnedCardInfo> ownedCardInfo = null, IList<ShowNewCard> showNewCard = null)
    {
        // Each non-null part is applied independently. Player info goes through the playerInfo
        // setter, stuff entries are replaced one by one, and each card is replaced and removed
        // from the wanted list.
        if (playerInfo != null)
        {
            NGlobal.MGame.playerInfo = playerInfo;
        }
        //玩家的道具更新
        if (stuffInfo != null)
        {
            for (int i = 0; i < stuffInfo.Count; i++)
            {
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(stuffInfo[i]);
            }
        }
        //玩家的卡牌更新
        if (ownedCardInfo != null)
        {
            for (int i = 0; i < ownedCardInfo.Count; i++)
            {
                NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(ownedCardInfo[i], true);
                NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo(ownedCardInfo[i].ActorId);
            }
        }
        //抽卡推送得到英雄
        if (showNewCard != null && showNewCard.Count > 0)
        {
            // Only the first new card is shown, and only its ActorId and StoneValue are copied
            // into the message passed to the lobby.
            ShowNewCard.Builder sNew = ShowNewCard.CreateBuilder();
            sNew.ActorId = showNewCard[0].ActorId;
            sNew.StoneValue = showNewCard[0].StoneValue;
            NContainerLobby.Instance.ShowGetNewActor(sNew.Build(), null);
        }
    }

    #endregion

    #region 战场屏幕适配过度上阵位置数据
    /// <summary>
    /// Attack slot positions, built on first read from config and emptied by InitDataPackage so
    /// they rebuild later.
    /// </summary>
    private Dictionary<int, Vector3> m_vAttackPos = new Dictionary<int, Vector3>();
    public Dictionary<int, Vector3> AttackPos
    {
        get
        {
            // Slots are numbered row by row, so id = row * column_count + col. Attack slots step
            // +interval in x per column and -interval in z per row. For example, with 3 columns
            // and interval 2, id 4 is row 1, column 1, at (x0 + 2, y0, z0 - 2).
            if (m_vAttackPos.Count == 0)
            {
                float[] initPos = NGlobal.SysConfig.GetFloatArrayValue("gamestance_attack_startpos");
                int rowCount = NGlobal.SysConfig.GetIntConfigValue("row_count");
                int colCount = NGlobal.SysConfig.GetIntConfigValue("column_count");
                float interval = NGlobal.SysConfig.GetFloatValue("interval");
                int max = rowCount * colCount;
                int id = 0;
                for (var row = 0; row < rowCount; row++)
                {
                    for (var col = 0; col < colCount; col++)
                    {
                        m_vAttackPos.Add(id, new Vector3(initPos[0] + interval * col, initPos[1], initPos[2] - interval * row));
                        id++;
                    }
                }             
            }
            return m_vAttackPos;
        }
    }

    private Dictionary<int, Vector3> m_vDefencePos = new Dictionary<int, Vector3>();
    public Dictionary<int, Vector3> DefencePos
    {
        get
        {
            // Mirrors AttackPos: from the defence start position, columns step -interval in x and
            // rows step +interval in z.
            if (m_vDefencePos.Count == 0)
            {
                float[] initPos = NGlobal.SysConfig.GetFloatArrayValue("gamestance_defence_startpos");
                int rowCount = NGlobal.SysConfig.GetIntConfigValue("row_count");
                int colCount = NGlobal.SysConfig.GetIntConfigValue("column_count");
                float interval = NGlobal.SysConfig.GetFloatValue("interval");
                int max = rowCount * colCount;
                int id = 0;
                for (var row = 0; row < rowCount; row++)
                {
                    for (var col = 0; col < colCount; col++)
                    {
                        m_vDefencePos.Add(id, new Vector3(initPos[0] - interval * col, initPos[1], initPos[2] + interval * row));
                        id++;
                    }
                }                
            }
            return m_vDefencePos;
        }
    }
    #endregion

    /// <summary>
    /// Most page types map to a single function-unlock check. VIP opens at the configured VIP
    /// level, or while a timed VIP shop has time left and is flagged to show. Society needs guild
    /// membership as well as the function. Unknown types are closed.
    /// </summary>
    public bool IsShopOpen(int type)
    {
        ShopPageType pageType = (ShopPageType)type;
        bool isOpen = false;
        switch (pageType)
        {
            case ShopPageType.ShopPageType_Normal:
                isOpen = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.NormalShop);
                break;
            case ShopPageType.ShopPageType_Coliseum:
                isOpen = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.Arena);
                break;
            case ShopPageType.ShopPageType_Arena:
                isOpen = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.ComingLevel);
                break;
            case ShopPageType.ShopPageType_Util:
                isOpen = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.SupperRoad);
                break;
            case ShopPageType.ShopPageType_VIP:
                int showLevelLimit = NGlobal.SysConfig.GetIntConfigValue("vip_shop_vipLv_limit");
                if (NGlobal.MGame.Vip.VipLevel >= showLevelLimit)
                {
                    isOpen = true;
                }
                else if (NGlobal.MGame.VipShopPackage.endSecs > 0 && NGlobal.MGame.VipShopPackage.isSyncShow)
                {
                    isOpen = true;
                }
                else
                {
                    isOpen = false;
                }
                break;
            case ShopPageType.ShopPageType_Tribe:
                isOpen = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.Pata);
                break;
            case ShopPageType.ShopPageType_APVP:
                isOpen = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.APVP);
                break;
            case ShopPageType.ShopPageType_Society:
                if (NGlobal.MGame.playerInfo.GuildId > 0 && NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.Society))
                {
                    isOpen = true;
                }
                else
                {
                    isOpen = false;
                }
                break;
            case ShopPageType.ShopPageType_TrialKey:
                isOpen = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.GhostStoneShop);
                break;
            default:
                isOpen = false;
                break;
        }
        return isOpen;
    }

    /// <summary>
    /// Shows the unlock hint for a page; VIP and unknown types show nothing.
    /// </summary>
    public void OpenTipsByShopPageType(int pageType)
    {
        ShopPageType type = (ShopPageType)pageType;
        switch (type)
        {
            case ShopPageType.ShopPageType_Normal:
                NContainerLobby.Instance.OpenTips((int)ConfigParaEnum.NORMALSHOP_UNLOCK);
                break;
            case ShopPageType.ShopPageType_Coliseum:
                NContainerLobby.Instance.OpenTips((int)ConfigParaEnum.COLISEUMSHOP_UNLOCK);
                break;
            case ShopPageType.ShopPageType_Arena:
                NContainerLobby.Instance.OpenTips((int)ConfigParaEnum.ARENASHOP_UNLOCK);
                break;
            case ShopPageType.ShopPageType_Util:
                NContainerLobby.Instance.OpenTips((int)ConfigParaEnum.UTILSHOP_UNLOCK);
                break;
            case ShopPageType.ShopPageType_VIP:
                break;
            case ShopPageType.ShopPageType_Tribe:
                NContainerLobby.Instance.OpenTips((int)ConfigParaEnum.TRIBESHOP_UNLOCK);
                break;
            case ShopPageType.ShopPageType_APVP:
                NContainerLobby.Instance.OpenTips((int)ConfigParaEnum.APVPSHOP_UNLOCK);
                break;
            case ShopPageType.ShopPageType_Society:
                NContainerLobby.Instance.OpenTips((int)ConfigParaEnum.SOCIETYSHOP_UNLOCK);
                break;
            case ShopPageType.ShopPageType_TrialKey:
                NContainerLobby.Instance.OpenTips((int)ConfigParaEnum.GHOSTSTONESHOP_UNLOCK);
                break;
            default:
                break;
        }
    }
    //修行之路触发事件的机率，开放修行之路不会触发事件关掉机率，开启修行之路一定会触发事件
    public bool GetIsOpenByRange()
    {
		// Rolls 1 to 100 and returns true when the roll is below the configured value. A value of
		// 30 opens on 29 rolls in 100, 1 never opens, and 101 always opens.
		int probability = NGlobal.SysConfig.GetIntConfigValue("RandomOpenValue");
        int result = UnityEngine.Random.Range(1, 101);
        if (result >= probability)
        {
            return false;
        }
        return true;
    }

    /// 获得min到(max-1)之间的随机数
    public int GetRandomValue(int min, int max)
    {
        int result = UnityEngine.Random.Range(min, max);
        return result;
    }

    /// <summary>
    /// -1 means the mask has not been loaded yet; AllSetValue loads it from PlayerPrefs once and
    /// caches it here.
    /// </summary>
    int m_setValue = -1;
    /// <summary>
    /// The default mask turns on the low 20 bits, then clears three push types; that default is
    /// used only when PlayerPrefs has no stored value, and a stored value replaces it completely.
    /// </summary>
    public int AllSetValue()
    {
        if (m_setValue != -1)
        {
            return m_setValue;
        }
        
        //选人没有关， 今日宗门战没有关，状态不佳没有关
        int setValueAll = 0xFFFFF;
        //关闭队长上阵推送
        setValueAll = setValueAll & (~(int)JpushType.PushTypeCaptionOrder);
        // 关灵力不足恢复推送
        setValueAll = setValueAll & (~(int)JpushType.PushTypeInsufficientSpirit);
        //关闭宗门战每日7点推送
        setValueAll = setValueAll & (~(int)JpushType.PushTypeGuildFightBegin);
        int setValue = UnityEngine.PlayerPrefs.GetInt(NConstValue.kSetKey, setValueAll);
        m_setValue = setValue;
        return setValue;
    }

    /// <summary>
    /// Writes only once the mask has been loaded or changed in this session; PushSetValue by itself
    /// does not persist anything.
    /// </summary>
    public void SaveSetValue()
    {
        if (m_setValue != -1)
        {
            UnityEngine.PlayerPrefs.SetInt(NConstValue.kSetKey, m_setValue);
            UnityEngine.PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Sets or clears the type's bits in the cached mask; for example, mask 0b1011 switched off for
    /// 0b0010 gives 0b1001. Call SaveSetValue to keep the change.
    /// </summary>
    public void PushSetValue(JpushType type, bool isOn)
    {
        int setValue = AllSetValue();
        if (isOn)
        {
            setValue |= (int)type;
        }
        else
        {
            setValue &= ~(int)type;
        }
        m_setValue = setValue;    
    }

    /// <summary>
    /// True when any bit of the type is set in the cached or default mask.
    /// </summary>
    public bool PopSetValue(JpushType type)
    {
        int setValue = AllSetValue();
        return (setValue & (int)type) != 0;
    }

	/// <summary>
	/// Writes isMask directly to useTouch, so true enables touch input on the current NGUI event
	/// camera. Nothing happens when there is no event camera.
	/// </summary>
	public void MaskTouchEvent(bool isMask)
	{
		UICamera tempUICamera = UICamera.eventHandler;
		if (tempUICamera == null)
			return;
	
		tempUICamera.useTouch = isMask;
	}
}
