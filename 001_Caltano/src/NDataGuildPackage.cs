/*
 * Holds the client-side guild state: the guild list, search results, own guild, members,
 * applicants, logs, red packets, mercenaries, welfare steps and donation data, plus nested buffer,
 * level and guild-war packages. Most members are plain property wrappers over fields that other
 * code fills from server responses. The helpers here scan those lists, often keyed by the current
 * player's user id from NGlobal.MGame.playerInfo. Member and red-packet lookups cast each list
 * entry with as and then dereference it, so they rely on the lists holding the expected message
 * types. IsApply broadcasts an event when set, and IsOpenByFunctionId sends a guild page request
 * when no guild info is loaded yet.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using com.norbelio.common.proto.client;
using LuaInterface;

///////////////////////公会数据包/////////////////////////
public class NDataGuildPackage : NDataPackage
{
    private ArrayList m_guildInfoList = new ArrayList();
    private GuildInfo m_myGuildInfo;
    private int m_guildBattleScore;
    private GuildRole m_myGuildRole;
    private ArrayList m_donatedUserIdList = new ArrayList();
    private ArrayList m_searchInfoList = new ArrayList();
    private ArrayList m_guildLogList = new ArrayList();
    private ArrayList m_guildMemberList = new ArrayList();
    private ArrayList m_canGetRedBagAwardList = new ArrayList();
    /// <summary>
    /// Maps a red packet id to the ArrayList of RedPackageOneGainLog entries recorded for it; read
    /// through GetGainRedBagAwardsInfoById.
    /// </summary>
    [NoToLua] public Dictionary<int, ArrayList> GetRedBagAwardMembers = new Dictionary<int, ArrayList>();
    private ArrayList m_gainRedBagAwardList = new ArrayList();
    private int m_gainMaxRedBagCount;
    private ArrayList m_gainRedBagRankingList = new ArrayList();

    private ArrayList m_applyMemberList = new ArrayList();
    private MyActive m_myActive;

    private ArrayList m_myMercenary = new ArrayList();
    private int m_todayMercenaryCount;

    /// <summary>
    /// Has no initializer, so it stays null until assigned; AllMercenaryHasCache treats null as not
    /// loaded yet.
    /// </summary>
    private ArrayList m_allMercenary;

    private bool m_isApply;

    private NDataGuildBufferPackage m_guildBufferPackage = new NDataGuildBufferPackage();
    private NDataGuildLevelPackage m_guildLevelPackage = new NDataGuildLevelPackage();

    private NDataGuildWarPackage m_guildWarPackage = new NDataGuildWarPackage();
    
    private ArrayList m_outputInfoList = new ArrayList();
    /// <summary>
    /// Maps a ranking to its award list; GetRankAwardsByRanking returns null for rankings with no
    /// entry.
    /// </summary>
    [NoToLua] public Dictionary<int, ArrayList> RankingAwardsMap = new Dictionary<int, ArrayList>();

    /// <summary>
    /// 公会操练增加的人数
    /// </summary>
    private int m_clearancePlus;
    /// <summary>
    /// 公会操练增加时间
    /// </summary>
    private int m_clearanceTime;
    /// <summary>
    /// 公会捐献增加的绩效
    /// </summary>
    private int m_performancePlus;

    private int m_todayHasDonateExpTime;

    /// <summary>
    /// Null until InitDonateExpLog runs; GetLastDonateExpLog handles that case.
    /// </summary>
    private ArrayList m_donateExpLogs;

    /// <summary>
    /// Welfare step values; IsCanWelfareAwards tests the count and GetStateByStep tests membership
    /// in this list.
    /// </summary>
    private List<int> m_cashaStep = new List<int>();
    #region 公会列表相关
    public ArrayList GuildInfoList
    {
        get
        {
            return m_guildInfoList;
        }

        set
        {
            m_guildInfoList = value;
        }
    }

    #endregion

    #region 公会详情相关

    public GuildInfo MyGuildInfo
    {
        get
        {
            return m_myGuildInfo;
        }

        set
        {
            m_myGuildInfo = value;
        }
    }
    /// <summary>
    /// 官会战功
    /// </summary>
    public int GuildBattleScore
    {
        get { return m_guildBattleScore; }
        set { m_guildBattleScore = value; }
    }

    /// <summary>
    /// 根据公会战功获取公会段位
    /// </summary>
    /// <returns></returns>
    public string GetGradesStringByScore(int guildScore)
    {
        // The grades table maps the score to a step, and the step becomes the language key, e.g.
        // step 3 gives key guild_war_duan_3.
        int step = NGlobal.SysGuildBattleGradesList.GetStepByScore(guildScore);
        string key = string.Format("guild_war_duan_{0}", step);
        return NManagerLanguage.TextByKeyAndValue(key);
    }

    /// <summary>
    /// 根据段位获取公会段位文字
    /// </summary>
    /// <returns></returns>
    public string GetGradesStringByGrade(int grade)
    {
        // Same key format as GetGradesStringByScore, but the grade is used directly without a
        // score lookup.
        string key = string.Format("guild_war_duan_{0}", grade);
        return NManagerLanguage.TextByKeyAndValue(key);
    }

    public int GuildMemberCount()
    {
        return m_guildMemberList.Count;
    }

    public GuildMember GetMyGuildMember()
    {
        // Matches on the long player id and returns the first matching member, or null; an empty
        // member list gives null.
        long userId = NGlobal.MGame.playerInfo.UserId;
        for(int i = 0;i < m_guildMemberList.Count;i++)
        {
            GuildMember member = m_guildMemberList[i] as GuildMember;
            if(member.UserId == userId)
            {
                return member;
            }
        }
        return null;
    }
    public GuildRole MyGuildRole
    {
        get
        {
            return m_myGuildRole;
        }

        set
        {
            m_myGuildRole = value;
        }
    }

    public ArrayList DonatedUserIdList
    {
        get
        {
            return m_donatedUserIdList;
        }

        set
        {
            m_donatedUserIdList = value;
        }
    }

    public int DonatedUserCount()
    {
        return m_donatedUserIdList.Count;
    }

    public void AddDonateUserId(int userId)
    {
        m_donatedUserIdList.Add(userId);
    }

    #endregion

    #region 公会搜索相关

    public ArrayList SearchGuildInfoList
    {
        get
        {
            return m_searchInfoList;
        }

        set
        {
            m_searchInfoList = value;
        }
    }

    #endregion

    #region 公会动态相关

    public ArrayList GuildLogList
    {
        get
        {
            return m_guildLogList;
        }

        set
        {
            m_guildLogList = value;
        }
    }

    #endregion

    #region 公会成员相关

    public ArrayList GuildMemberList
    {
        get
        {
            return m_guildMemberList;
        }

        set
        {
            m_guildMemberList = value;
        }
    }

    #endregion

    #region 公会红包相关

    public ArrayList CanGetRedBagAwardList
    {
        get
        {
            return m_canGetRedBagAwardList;
        }

        set
        {
            m_canGetRedBagAwardList = value;
        }
    }

    /// <summary>
    /// Returns a fresh empty list rather than null for unknown ids, so callers can read Count
    /// without a null check.
    /// </summary>
    public ArrayList GetGainRedBagAwardsInfoById(int id)
    {
        if (GetRedBagAwardMembers.ContainsKey(id))
        {
            return GetRedBagAwardMembers[id];
        }
        ArrayList array = new ArrayList();
        return array;
    }

    /// <summary>
    /// 该成员是否为该红包手气最佳者
    /// </summary>
    /// <returns></returns>
    public bool IsBestLuckMember(int id,long userId)
    {
        // Copies the logs into a typed list so they can be sorted without reordering the stored
        // ArrayList.
        List<RedPackageOneGainLog> list = new List<RedPackageOneGainLog>();
        for (int i = 0; i < GetGainRedBagAwardsInfoById(id).Count; i++)
        {
            RedPackageOneGainLog oneGainLog = GetGainRedBagAwardsInfoById(id)[i] as RedPackageOneGainLog;
            list.Add(oneGainLog);
        }
        // Sorts by GainDiamondCount in descending order, so index 0 holds the largest gain; e.g.
        // gains 5, 12, 8 sort to 12, 8, 5.
        list.Sort(CompareList);
        for (int k = 0; k < list.Count; k++)
        {
            // Only the entry at index 0 can match, so the result is true only when userId owns the
            // top gain; an empty log list gives false.
            if (userId.Equals(list[k].UserId) && k.Equals(0))
            {
                return true;
            }
        }

       return false;
    }
    /// <summary>
    /// Compares param2 to param1, which reverses the usual order and gives descending diamond
    /// counts; equal counts return 0.
    /// </summary>
    private static int CompareList(RedPackageOneGainLog param1, RedPackageOneGainLog param2)
    {
        int result = 0;
        if (param1.GainDiamondCount != param2.GainDiamondCount)
        {
            return param2.GainDiamondCount.CompareTo(param1.GainDiamondCount);
        }
        return result;
    }
    public bool IsMyselfGetAward(int id)
    {
        long userId = NGlobal.MGame.playerInfo.UserId;
        // True as soon as any gain log for this packet carries the current player's id; unknown
        // ids yield an empty list and false.
        ArrayList array = GetGainRedBagAwardsInfoById(id);
        for(int i=  0; i < array.Count;i++)
        {
            RedPackageOneGainLog log = array[i] as RedPackageOneGainLog;
            if(log.UserId.Equals(userId))
            {
                return true;
            }
        }
        return false;
    }
    public int GainMaxRedBagCount
    {
        get
        {
            return m_gainMaxRedBagCount;
        }

        set
        {
            m_gainMaxRedBagCount = value;
        }
    }

    public ArrayList GainRedBagAwardList
    {
        get
        {
            return m_gainRedBagAwardList;
        }

        set
        {
            m_gainRedBagAwardList = value;
        }
    }

    public ArrayList GainRedBagRankingList
    {
        get
        {
            return m_gainRedBagRankingList;
        }

        set
        {
            m_gainRedBagRankingList = value;
        }
    }

    // <summary>
    /// 判断是否有红包
    /// </summary>
    /// <returns></returns>
    public bool IsCanGetRedPacket()
    {
        // A packet counts as still claimable while its flag b stays false, and one such packet is
        // enough to return true.
        long userId = NGlobal.MGame.playerInfo.UserId;
        if (CanGetRedBagAwardList.Count > 0)
        {
            List<bool> boolArray = new List<bool>();
            for (int i = 0; i < CanGetRedBagAwardList.Count; i++)
            {
                RedPacketInfo info = CanGetRedBagAwardList[i] as RedPacketInfo;
                bool b = false;
                // b becomes true if any log entry is the player's own, or if an entry from someone
                // else is seen while no packets remain, meaning TotalPacketCount minus UsedCount
                // is at or below zero.
                for(int k=0;k<info.GainLog .OneLogCount;k++)
                {
                    if(info.GainLog.GetOneLog(k).UserId == userId)
                    {
                        b = true; 
                    }
                    else
                    {
                        int totalPacketCount = info.TotalPacketCount; 
                        // Example: 10 total and 10 used gives 0, so the packet is treated as used
                        // up; 10 total and 7 used gives 3 and leaves b unchanged.
                        int diffCount = totalPacketCount - info.UsedCount;
                        if(diffCount <= 0)
                        {
                            b = true;
                        }
                    }
                }
                // A packet with no gain logs never enters the inner loop, so b stays false and the
                // packet counts as claimable.
                boolArray.Add(b);
               
            }
            for (int j = 0; j < boolArray.Count; j++)
            {
                if (boolArray[j] == false)
                {
                    return true;
                }
            }

            return false;
        }
        return false;
    }

    #endregion

    #region 公会成员列表

    // user Id
    private int GuildMemberIndexByUserId(int userId)
    {
        // Linear scan that returns the first index whose UserId matches, or -1;
        // GuildMemberByUserId, RemoveGuildMember and ModifyGuildMemberGuildRole all test for that
        // -1.
        int index = -1;
        for (int i = 0; i < m_guildMemberList.Count; ++i)
        {
            GuildMember guildMember = m_guildMemberList[i] as GuildMember;
            if (guildMember.UserId == userId)
            {
                index = i;
                break;
            }
        }
        return index;
    }

    /// <summary>
    /// 获取昨日点赞排名前三的公会成员
    /// </summary>
    /// <returns></returns>
    public ArrayList GetThreeMemberByEnlivensRanking()
    {
        // Returns every member with HasYesterdayRanking, in list order; it neither sorts nor
        // limits the count itself.
        ArrayList memberArray = new ArrayList();
        for(int i = 0; i < m_guildMemberList.Count;i++)
        {
            GuildMember guildMemer = m_guildMemberList[i] as GuildMember;
            if(guildMemer.HasYesterdayRanking)
            {
                memberArray.Add(guildMemer);
            }
        }
        return memberArray;
    }
    /// <summary>
    /// 获取公会领袖
    /// </summary>
    /// <returns></returns>
    public GuildMember GetLearderByGuildMember()
    {
        for(int i = 0; i < m_guildMemberList.Count; i ++)
        {
            GuildMember guildMemer = m_guildMemberList[i] as GuildMember;         
            // Returns the first member whose role is GuildRoleArchduke, or null when no member has
            // it.
            if (guildMemer.GuildRole.Equals(GuildRole.GuildRoleArchduke))
            {
                return guildMemer;
            }
        }
        return null;
    }

    public MyActive MyActiveData
    {
        get
        {
            return m_myActive;
        }

        set
        {
            m_myActive = value;
        }
    }

    public GuildMember GuildMemberByUserId(int userId)
    {
        int index = GuildMemberIndexByUserId(userId);
        if (index != -1)
        {
            return m_guildMemberList[index] as GuildMember;
        }
        return null;
    }

    public GuildMember GuildMemberSelf()
    {
        // The long player id is narrowed to int to match the int-keyed index lookup.
        return GuildMemberByUserId((int)NGlobal.MGame.playerInfo.UserId);
    }

    public bool RemoveGuildMember(int userId)
    {
        int index = GuildMemberIndexByUserId(userId);
        if (index != -1)
        {
            // Removes only the first matching entry, because the index helper stops at the first
            // match.
            m_guildMemberList.RemoveAt(index);
            return true;
        }

        return false;
    }

    public void AddGuildMember(GuildMember guildMember)
    {
        m_guildMemberList.Add(guildMember);
    }

    public void ModifyGuildMemberGuildRole(int userId, GuildRole guildRole)
    {
        int index = GuildMemberIndexByUserId(userId);
        if (index != -1)
        {
            // The member is rebuilt through its builder with the new role, and the new instance
            // replaces the old one at the same index, so the other list positions stay unaffected.
            GuildMember.Builder guildMemberBuilder = GuildMemberByUserId(userId).ToBuilder();
            guildMemberBuilder.GuildRole = guildRole;
            m_guildMemberList[index] = guildMemberBuilder.Build();
        }
        else
        {
            // When the user is not found, nothing is added to the list; only a warning is logged.
            NDebug.LogWarning("ModifyGuildMemeber guildRole faild! userId : {0}", userId);
        }
    }

    #endregion

    #region 申请人管理

    public ArrayList ApplyMemberList
    {
        get
        {
            return m_applyMemberList;
        }

        set
        {
            m_applyMemberList = value;
        }
    }

    public void RemoveApplyList(int userId)
    {
        // Stops after the first applicant with this id, so later duplicates stay; a missing id
        // leaves the list unchanged.
        for (int i = 0; i < m_applyMemberList.Count; ++i)
        {
            if ((m_applyMemberList[i] as ApplyInfo).UserId == userId)
            {
                m_applyMemberList.RemoveAt(i);
                break;
            }
        }
    }

    #endregion

    #region 佣兵管理

    public ArrayList MyMercenary
    {
        get
        {
            return m_myMercenary;
        }

        set
        {
            m_myMercenary = value;
        }
    }

    public int MyMercenaryCount()
    {
        return m_myMercenary.Count;
    }

    public int TodayMercenaryCount
    {
        get
        {
            return m_todayMercenaryCount;
        }

        set
        {
            m_todayMercenaryCount = value;
        }
    }

    public ArrayList AllMercenary
    {
        get
        {
            return m_allMercenary;
        }

        set
        {
            m_allMercenary = value;
        }
    }

    public bool AllMercenaryHasCache()
    {
        // Null means the full mercenary list has not been stored yet; assigning null resets this
        // cache state.
        return m_allMercenary != null;
    }

    #endregion

    #region 公会战管理

    public bool IsApply
    {
        get
        {
            return m_isApply;
        }

        set
        {
            // Every assignment broadcasts the new value, even when it equals the current one.
            m_isApply = value;
            NForestRoot.Broadcast("_applyGuildPoint", m_isApply);
        }
    }

    public NDataGuildBufferPackage GuildBufferPackage
    {
        get
        {
            return m_guildBufferPackage;
        }
        
    }
    public NDataGuildLevelPackage GuildLevelPackage
    {
        get
        {
            return m_guildLevelPackage;
        }
    }
    public NDataGuildWarPackage GuildWarPackage
    {
        get
        {
            return m_guildWarPackage;
        }
    }
    #endregion

    #region 公会邀请

    public ArrayList OutputInfoList
    {
        get
        {
            return m_outputInfoList;
        }

        set
        {
            m_outputInfoList = value;
        }
    }

    #endregion

    [NoToLua] public ArrayList SplitAwardsString(string awardKey, bool isVip = false)
    {
        ArrayList rewards = new ArrayList();
        // Expects groups separated by ';' and fields separated by ','; e.g. "1,100,5;2,200,1;"
        // yields two items, and the empty trailing group is skipped.
        string[] rewardGroup = awardKey.Split(';');
        for (int i = 0; i < rewardGroup.Length; i++)
        {
            if (!string.IsNullOrEmpty(rewardGroup[i]))
            {
                string[] reward = rewardGroup[i].Split(',');
                NRewardItemData data = new NRewardItemData();
                // Fields are read as type, id and count, in that order; a non-numeric field makes
                // Convert.ToInt32 throw, and a group with fewer than three fields throws on index
                // access.
                data.AwardType = (CommonAwardType)Convert.ToInt32(reward[0]);
                data.AwardId = Convert.ToInt32(reward[1]);
                data.AwardCount = Convert.ToInt32(reward[2]);
                if(isVip)
                {
                    // Marks every item from this call as a VIP reward; non-VIP items keep the
                    // default RewardVip.
                    data.RewardVip = 1;
                }
                rewards.Add(data);
               
            }
        }
        return rewards;
    }

    //获取排名奖励 ranking
    public ArrayList GetRankAwardsByRanking(int ranking)
    {
        if (RankingAwardsMap.ContainsKey(ranking))
        {
            return RankingAwardsMap[ranking];
        }
        return null;
    }
    /// <summary>
    /// 公会操练增加的人数
    /// </summary>
    public int ClearancePlus
    {
        get
        {
            return m_clearancePlus;
        }

        set
        {
            m_clearancePlus = value;
        }
    }

    /// <summary>
    /// 公会操练增加时间
    /// </summary>
    public int ClearanceTime
    {
        get
        {
            return m_clearanceTime;
        }

        set
        {
            m_clearanceTime = value;
        }
    }

    /// <summary>
	/// 公会捐献增加的绩效
	/// </summary>
	public int PerformancePlus
    {
        get
        {
            return m_performancePlus;
        }

        set
        {
            m_performancePlus = value;
        }
    }

    public int TodayHasDonateExpCount
    {
        get
        {
            return m_todayHasDonateExpTime;
        }

        set
        {
            m_todayHasDonateExpTime = value;
        }
    }



    [NoToLua] public void InitDonateExpLog(GuildDonateExpLog log)
    {
        // Replaces any previous log list and wraps each server log entry in NGuildLogExtension,
        // keeping the server's order.
        m_donateExpLogs = new ArrayList();
        for (int i = 0; i < log.LogCount; ++i)
        {
            m_donateExpLogs.Add(new NGuildLogExtension(log.GetLog(i)));
        }
    }

    public ArrayList GetDonateExpLogs()
    {
        return m_donateExpLogs;
    }

    public NGuildLogExtension GetLastDonateExpLog()
    {
        if (m_donateExpLogs != null && m_donateExpLogs.Count > 0)
        {
            // Treats the entry at index 0 as the latest, following the order kept by
            // InitDonateExpLog.
            return m_donateExpLogs[0] as NGuildLogExtension;
        }

        // Returns an empty extension instead of null, so callers can read it even when no logs are
        // held.
        return new NGuildLogExtension();
    }

    // 获取公会等级下对应的buff等级
    public ArrayList GetBuffLvByGuildRank(int rank)
    {
        // Delegates straight to the global buffer info table.
        return NGlobal.GuildBufferInfoList.GetGuildBufferTypesByGuildRank(rank);
    }
    //福利
    [NoToLua]public List<int> CashaStep
    {
        get
        {
            return m_cashaStep;
        }

        set
        {
            m_cashaStep = value;
        }
    }

    /// <summary>
    /// 判断是否显示福利红点
    /// </summary>
    /// <returns></returns>
    public bool IsCanWelfareAwards()
    {
        // Shows the welfare marker whenever the step list does not hold exactly three entries,
        // whether it holds fewer or more.
        if (CashaStep.Count != 3)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 通过step获取当前的状态 现在key 只做两个 所以 如果为-1 就已经领取了
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public int GetStateByStep(int step)
    {
        // Returns 0 when step appears in CashaStep and -1 otherwise; e.g. with steps 1 and 2 held,
        // step 2 gives 0 and step 3 gives -1.
        for (int i = 0; i < CashaStep.Count; i ++)
        {
            if (step.Equals(CashaStep[i]))
            {
                return 0;
            }
        }
        return -1;
    }

    /// <summary>
    /// 判断是否开启
    /// </summary>
    /// <param name="functionId"></param>
    public bool IsOpenByFunctionId(int functionId)
    {
        // The rank table gives the guild level the function needs, and the function counts as open
        // once GuildLv reaches that level.
        int rank = NGlobal.SysGuildRankList.GetRankByFunctionType(functionId);
       if(null == MyGuildInfo)
        {
            bool isOpen = false;
            // With no guild info held, the guild page is requested, and the level check runs
            // inside the request callback.
            NRequest.CallGuildPage(() =>
            {
                isOpen =  MyGuildInfo.GuildLv >= rank;
            });
             return isOpen;
        }
        return MyGuildInfo.GuildLv >= rank;
    }
}
