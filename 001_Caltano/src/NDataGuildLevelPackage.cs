/*
 * Keeps the guild level state sent by the server, namely the published level, its boss health
 * percent and per-level daily data, and derives chapter opening, level type and status, remaining
 * attempts and buy cost from it. Init runs in the RequestGuildLevel callback and resets that
 * state; RequestPublish and RequestBuyLevelCount each patch one entry through UpdateLevelData.
 * Only one level is published at a time: a positive _publishLevelId marks it, and BossBloodPercent
 * applies only to that level. Chapter and level structure comes from NGlobal.MapInfoList, and pass
 * state comes from the stars in m_levelMap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.norbelio.common.proto.client;
using LuaInterface;

public class NDataGuildLevelPackage : NDataPackage
{
    public enum EGuildLevelType
    {
        /// <summary>
        /// 已过关卡
        /// </summary>
        EGLT_Passed = 1,
        /// <summary>
        /// 开启的新关卡
        /// </summary>
        EGLT_New = 2,
        /// <summary>
        /// 未开启上一关没过
        /// </summary>
        EGLT_Lock = 3,
    };

    public enum EGuildLevelStatus
    {
        /// <summary>
        /// 没有发布
        /// </summary>
        EGLS_UnPublish = 1,
        /// <summary>
        /// 已经发布
        /// </summary>
        EGLS_Publish = 2,
        /// <summary>
        /// 锁住状态
        /// </summary>
        EGLS_Lock = 3,
        /// <summary>
        /// 击杀Boss
        /// </summary>
        EGLS_Death = 4,
    };

    /// <summary>
    /// Read in Init, so it stays 0 until the first RequestGuildLevel completes; BuyLevelIsMax
    /// compares the published level's buy count with it.
    /// </summary>
    private int MaxBuyLevelCount;

    public int PublishLevel
    {
        get { return _publishLevelId; }
        set { _publishLevelId = value; }
    }

    /// <summary>
    /// Boss health percent of the published level only; GetLevelCompletePercent returns it just for
    /// that level.
    /// </summary>
    private int BossBloodPercent { get; set; }

    public int GuildRankingRewardMailId
    {
        get { return _guildRankingMailId; }
    }

    private int _publishLevelId;
    private int _guildRankingMailId;
    /// <summary>
    /// Keyed by LevelId; Init rebuilds it, and UpdateLevelData inserts or replaces single entries.
    /// </summary>
    private Dictionary<int, LevelData> m_levelMap = new Dictionary<int, LevelData>();

    public NDataGuildLevelPackage()
    {
    }

    private void Init(GuildLevelResponse response)
    {
        MaxBuyLevelCount = NGlobal.SysConfig.GetIntConfigValue("guild_buy_level_max_count");
        _publishLevelId = response.PublishLevelId;
        // Clearing drops levels the new response no longer lists.
        m_levelMap.Clear();
        BossBloodPercent = response.GuildLevelBossBlood;
        for (int i = 0; i < response.MapDataCount; i++)
        {
            LevelData levelData = response.GetMapData(i);
            // For a duplicate LevelId the first entry is kept and the later one is only logged.
            if (!m_levelMap.ContainsKey(levelData.LevelId))
            {
                m_levelMap.Add(levelData.LevelId, levelData);
            }
            else
            {
                NDebug.LogWarning("GuildLevel Init has the same levelId : {0}", levelData.LevelId);
            }
        }
        _guildRankingMailId = response.MyArawdmailId;
        
    }
    /// <summary>
    /// 获得杀死boss评分
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public int GetLevelKillBossScore(int levelId)
    {
        NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
        if (mapInfo != null)
        {
            return mapInfo.GuildScore;   
        }
        return 0;
        
    }
    public LevelData GetLevelData(int levelId)
    {
        if (m_levelMap.ContainsKey(levelId))
        {
            return m_levelMap[levelId];
        }
        return null;
    }
    public void UpdateLevelData(LevelData levelData)
    {
        int levelId = levelData.LevelId;
        if (m_levelMap.ContainsKey(levelId))
        {
            m_levelMap[levelId] = levelData;
        }
        else
        {
            m_levelMap.Add(levelId, levelData);
        }
    }

    /// <summary>
    /// 已过关
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public bool IsPassLevel(int levelId)
    {
        LevelData levelData = GetLevelData(levelId);
        // A level counts as passed only with at least one star; a level with no data is not
        // passed.
        if (levelData != null && levelData.Star > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取所有章节数
    /// </summary>
    /// <returns></returns>
    public int GetTotalChapterCount()
    {
        int TotalChapter = NGlobal.MapInfoList.GetMapChatperByType(LevelType.LEVEL_TYPE_GUILD);
        return TotalChapter;
    }
    /// <summary>
    /// 已经开启的章节数
    /// </summary>
    /// <returns></returns>
    public int OpenChapterCount()
    {
        int TotalChapter = NGlobal.MapInfoList.GetMapChatperByType(LevelType.LEVEL_TYPE_GUILD);
        // Starts at chapter 1, so the result is at least 1 even when no chapter qualifies.
        int OpeningChapter = 1;

        //只有当开了的当天判断目前所开启的章节！

        if (IsPublishedToday())
        {
            // When a level is published, the result is the chapter that contains it; every chapter
            // is scanned with no break, so the last match wins.
            for (int chapter = 1; chapter <= TotalChapter; chapter++)
            {
                ArrayList chapterMaps = GetChapterMaps(chapter);
                foreach (NMapInfo mapInfo in chapterMaps)
                {
                    if (_publishLevelId == mapInfo.ID)
                    {
                        OpeningChapter = chapter;
                    }
                }
            }
        }
        else
        {
            // Otherwise chapters open one by one while the previous chapter is fully cleared and
            // the guild level meets the limit, stopping at the first failure. Example: chapter 1
            // cleared, chapter 2 limit met but chapter 2 not cleared gives 2.
            for (int chapter = 1; chapter <= TotalChapter; chapter++)
            {
                if (GetChapterIsAllClear(chapter - 1) && GetChapterMeetLevelLimit(chapter))
                {
                    OpeningChapter = chapter;
                }
                else
                {
                    break;
                }
            }
        }
        return OpeningChapter;
    }

    /// <summary>
    /// 指定章节的所有关卡都是否已打通
    /// </summary>
    /// <param name="chapter">指定章节</param>
    /// <returns>true-已经打通，false-没有全部打通</returns>
    public bool GetChapterIsAllClear(int chapter)
    {
        //先获取该大关卡上最后一个小关卡的数据
        NMapInfo mapInfo = NGlobal.MapInfoList.GetLastMapByChapter(LevelType.LEVEL_TYPE_GUILD, chapter);
        // Only the chapter's last map is checked; when no map is found the chapter counts as
        // clear, which is how chapter 1's check on chapter 0 can pass.
        if (mapInfo != null && !IsPassLevel(mapInfo.ID))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 章节开启是否满足等级限制 true满足否则不满足
    /// </summary>
    /// <returns></returns>
    public bool GetChapterMeetLevelLimit(int chapter)
    {
        List<NMapInfo> mapInfos = NGlobal.MapInfoList.GetMapListByTypeAndChatper(LevelType.LEVEL_TYPE_GUILD, chapter);
        // The chapter's first map ID is passed to GetRankLimitByGuildLevel; an empty or missing
        // chapter fails the test.
        if (mapInfos != null && mapInfos.Count > 0)
        {
            NMapInfo info = mapInfos[0];
            int limit = NGlobal.SysGuildRankList.GetRankLimitByGuildLevel(info.ID);
            return NGlobal.MGame.GuildPackage.MyGuildInfo.GuildLv >= limit;
        }
        return false;
    }
    public int GetLimitGuildLevelByChapter(int chapter)
    {
        // Same lookup as GetChapterMeetLevelLimit, but returns the limit itself, or 0 for an empty
        // chapter.
        List<NMapInfo> mapInfos = NGlobal.MapInfoList.GetMapListByTypeAndChatper(LevelType.LEVEL_TYPE_GUILD, chapter);
        if (mapInfos != null && mapInfos.Count > 0)
        {
            NMapInfo info = mapInfos[0];
            int limit = NGlobal.SysGuildRankList.GetRankLimitByGuildLevel(info.ID);
            return limit;
        }
        return 0;
    }
    /// <summary>
    /// 获取关卡Boss ID
    /// </summary>
    /// <param name="chater"></param>
    /// <returns></returns>
    public int GetChapterBossID(int chater)
    {
        NSysMonster sysMonster = GetChapterBossInfo(chater);
        if (sysMonster != null)
        {
            return sysMonster.ID;
        }
        return 0;
    }
    /// <summary>
    /// 获取关卡Boss的名字
    /// </summary>
    /// <param name="chater"></param>
    /// <returns></returns>
    public string GetChapterBossName(int chater)
    {
        NSysMonster sysMonster = GetChapterBossInfo(chater);
        if (sysMonster != null)
        {
            return sysMonster.Name;
        }
        return string.Empty;
    }
    /// <summary>
    /// 获取关卡Bossinfo
    /// </summary>
    /// <param name="chapter"></param>
    /// <returns></returns>
    public NSysMonster GetChapterBossInfo(int chapter)
    {
        NSysMonster monster = null;
        NMapInfo mapInfo = NGlobal.MapInfoList.GetLastMapByChapter(LevelType.LEVEL_TYPE_GUILD, chapter);
        if (mapInfo != null)
        {
            // The boss is the first entry of monsterBoss on the chapter's last map.
            int monsterID = mapInfo.monsterBoss[0];
            monster = NGlobal.SysMonsterList[monsterID];
        }
        return monster;
    }
    /// <summary>
    /// 获取当前章节地图信息
    /// </summary>
    /// <param name="chapter"></param>
    /// <returns></returns>
    public ArrayList GetChapterMaps(int chapter)
    {
        ArrayList mapInfos = new ArrayList();
        List<NMapInfo> mapInfoArray = NGlobal.MapInfoList.GetMapListByTypeAndChatper(LevelType.LEVEL_TYPE_GUILD, chapter);
        // Copies the typed list into a new ArrayList.
        NExtension.CopyFromEnumerator(mapInfos, mapInfoArray.GetEnumerator());
        return mapInfos;
    }

    /// <summary>
    /// 获得关卡类型
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public EGuildLevelType GetLevelType(int levelId)
    {
        // Passed wins first; otherwise a level is new when it has no preceding map or that map is
        // passed, and locked in every other case.
        if (IsPassLevel(levelId))
        {
            return EGuildLevelType.EGLT_Passed;
        }

        NMapInfo beforeMap = NGlobal.MapInfoList.GetBeforeMapByLevelId(levelId);
        if (beforeMap == null || (beforeMap != null && IsPassLevel(beforeMap.ID)))
        {
            return EGuildLevelType.EGLT_New;
        }
        return EGuildLevelType.EGLT_Lock;

    }
    /// <summary>
    /// 获得关卡状态
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public EGuildLevelStatus GetLevelStatus(int levelId)
    {
        // The published level is Publish, and becomes Death when its boss percent is 0; any other
        // level is Lock or UnPublish according to GetLevelType.
        EGuildLevelStatus levelStatus = EGuildLevelStatus.EGLS_UnPublish;
        if (levelId == _publishLevelId)
        {
            levelStatus = EGuildLevelStatus.EGLS_Publish;
        }
        else
        {
            EGuildLevelType levelType = GetLevelType(levelId);
            if (levelType == EGuildLevelType.EGLT_Lock)
            {
                levelStatus = EGuildLevelStatus.EGLS_Lock;
            }
            else
            {
                levelStatus = EGuildLevelStatus.EGLS_UnPublish;
            }
        }

        if (levelStatus == EGuildLevelStatus.EGLS_Publish && IsBossDeath(levelId))
        {
            levelStatus = EGuildLevelStatus.EGLS_Death;
        }

        return levelStatus;
    }

    /// <summary>
    /// 从最大开启章节获取最新开启关卡的ID 
    /// </summary>
    /// <returns></returns>
    public int GetNewLevelIdInNewChapter()
    {
        int OpeningChapter = OpenChapterCount();
        ArrayList mapInfos = GetChapterMaps(OpeningChapter);
        // Returns the first New level in map-list order within the opening chapter, or 0 when
        // there is none.
        foreach (NMapInfo mapInfo in mapInfos)
        {
            int levelId = mapInfo.ID;
            if (GetLevelType(levelId) == EGuildLevelType.EGLT_New)
            {
                return levelId;
            }
        }
        return 0;
    }

    /// <summary>
    /// 关卡剩余次数
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public bool IsLevelRemainCount(int levelId)
    {
        return GetLevelLeftCount(levelId) > 0;
    }

    /// <summary>
    /// 关卡剩余次数
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public virtual int GetLevelLeftCount(int levelId)
    {
        int LeftCount = 0;
        LevelData levelData = GetLevelData(levelId);
        if (levelData != null)
        {
            // Left = bought + free - used, clamped at 0. Example: free 3, bought 1, used 2 leaves
            // 2. A level with no data gives 0.
            LeftCount = levelData.DailyBuyCount + GetLevelMaxCount(levelId) - levelData.DailyCount;
        }
        return Math.Max(0, LeftCount);
    }
    /// <summary>
    /// 获取关卡最大次数
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public int GetLevelMaxCount(int levelId)
    {
        NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
        if (mapInfo != null)
        {
            return mapInfo.dailyFreeCount;
        }
        return 0;
    }

    /// <summary>
    /// 获取推荐战力值
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public int GetRecommendFightNumber(int levelId)
    {
        NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
        if(mapInfo != null)
        {
            return mapInfo.Recommemd_fight_num;
        }
        return 0;
    }

    /// <summary>
    /// 获取关卡进度(0-100)
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public int GetLevelCompletePercent(int levelId)
    {
        // Every level other than the published one reports 100.
        if (_publishLevelId != levelId)
        {
            return 100;
        }
        return BossBloodPercent;
    }

    public void SetBossBloodPercent(int percent)
    {
        BossBloodPercent = percent;
    }
    public bool IsBossDeath(int levelId)
    {
        if (levelId == _publishLevelId)
        {
            // The published level's boss counts as dead at 0 percent; every other level counts as
            // dead.
            return GetLevelCompletePercent(levelId) == 0;
        }
        return true;
    }
    /// <summary>
    /// 已发布关卡的Boss是否存活,用于显示提示点
    /// </summary>
    /// <returns></returns>
    public bool IsShowPoint()
    {
        // A point is shown only while a level is published and its boss percent is above 0.
        if (_publishLevelId > 0 && !IsBossDeath(_publishLevelId))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取对应排名的奖励
    /// </summary>
    /// <param name="rank"></param>
    /// <returns></returns>
    public ArrayList GetGuildRankAwards(int rank)
    {
        return null;
    }

    /// <summary>
    /// 获得当前购买次数
    /// </summary>
    /// <returns></returns>
    private int BuyLevelCount()
    {
        // Counts purchases only on the published level; with no data for it the count is 0.
        LevelData data = GetLevelData(_publishLevelId);
        if (data == null)
        {
            NDebug.LogWarning("get level data == null : {0}",_publishLevelId);
            return 0;
        }
        return data.DailyBuyCount;
    }
    /// <summary>
    /// 购买次数的钻石数
    /// </summary>
    /// <returns></returns>
    public int BuyLevelRMB()
    {
        // Prices the next purchase, so the index is the current count plus one.
        int grmb = NGlobal.SysPurchase.GetPurchase(20, BuyLevelCount() + 1);
        return grmb;
    }
    /// <summary>
    /// 购买是否已经达到最大值
    /// </summary>
    /// <returns></returns>
    public bool BuyLevelIsMax()
    {
        return BuyLevelCount() >= MaxBuyLevelCount;
    }

    public bool IsPublishedToday()
    {
        // A positive id is treated as a published level.
        return _publishLevelId > 0;
    }

    /// <summary>
    /// 请求关卡信息
    /// </summary>
    /// <param name="callback"></param>
    public void RequestGuildLevel(LuaFunction callback)
    {
        NRequest.RequestGuildLevel((response) =>
        {
            // Init runs before the Lua callback, so the callback sees the new state.
            Init(response);
            callback.Call();
        });
    }

    /// <summary>
    /// 请求发布关卡
    /// </summary>
    /// <param name="levelId"></param>
    /// <param name="callback"></param>
    public void RequestPublish(int levelId, LuaFunction callback)
    {
        // Refuses locally, without a request, when a level is already published, and reports
        // false.
        if (_publishLevelId > 0)
        {
            callback.Call(false);
            return;
        }
        NRequest.RequestPublishGuildLevel(levelId, (response) =>
        {
            // Stores the requested id, not one read from the response.
            _publishLevelId = levelId;
            UpdateLevelData(response.PublishLevelData);
            callback.Call(true);
        });
    }

    /// <summary>
    /// 请求购买挑战次数
    /// </summary>
    /// <param name="callback"></param>
    public void RequestBuyLevelCount(LuaFunction callback)
    {
        // Checks the purchase cap locally before sending the request; at the cap the callback gets
        // false.
        if (BuyLevelIsMax())
        {
            callback.Call(false);
            return;
        }
        NRequest.RequestBuyGuildLevel((response) =>
        {
            UpdateLevelData(response.PublishLevelData);
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
            callback.Call(true);
        });
    }

  
}
