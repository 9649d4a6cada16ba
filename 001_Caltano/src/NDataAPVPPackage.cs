/*
 * Holds the client-side arena state received from the server and answers UI queries about it.
 * InitData is the entry point: it replaces the competitor list, the claimed ranking award ids and
 * the cumulative rewards, sets the counters and the cooldown, and copies three defend and three
 * attack team strings with their stance strings. Later getters read from that state. Team and
 * stance accessors take 1-based team indexes, with type 1 meaning attack and any other type
 * meaning defend. The refresh cooldown is kept as an absolute server time and compared against
 * NGlobal.MGame.ServerTime().
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using System;

// Lua#SDat#NDataAPVPPackage#CData#APVP竞技场数据包
public class NDataAPVPPackage {
    // 当前排名
    int m_curRank = 0;
    // 被攻击了
    bool m_isAttackedAPVP;
    // 刷新冷却时间
    int m_syncTimer = 0;
    // 领取最高排行奖励列表
    public Dictionary<int, int> SyncAPvpAwardsId = new Dictionary<int, int>();
    // 竞技场对手列表
    List<APVPCompetitor> m_competitorList = new List<APVPCompetitor>();
    //结算累加奖邑列表
    List<CommonItem> m_rewardsList = new List<CommonItem>();
    // 我的防守队
    string[] m_defendPlayerTeam = new string[3];
    // 队伍站位信息
    string[] m_defendPlayerTeamStances = new string[3];
    // 我的攻击队
    string[] m_attackPlayerTeam = new string[3];
    // 队伍站位信息
    string[] m_attackPlayerTeamStances = new string[3];
    // 记录列表
    public List<APvpHistory> APvpHistoryList = new List<APvpHistory>();

    #region 初始化相关数据
    //初始化
    public void InitData(OpenAPVPPageResponse response) {
        // Each list initializer clears before copying, so calling InitData again replaces the
        // stored data rather than appending to it.
        IntiAPvpCompetitor(response.ApvpCompetitorsList);
        InitSyncRankingAwards(response.SyncRankingAwardResponse.RankingAwardIdList);
        InitRewardsList(response.GetCumulativeRewardList);

        CurRank = response.CurrentRank;
        FreshCount = response.TodayFreshCount;
        // SyncTimer's setter adds the current server time, which turns the remaining cooldown
        // seconds into an absolute deadline.
        SyncTimer = response.LeftCDSec;
        TodayBuyCount = response.TodayBuyCount;
        TodayCompetitionedNum = response.TodaycompetitionedNum;

        //战队信息
        m_defendPlayerTeam[0] = response.MyDefendTeamActors.Team1PlayerCardIds;
        m_defendPlayerTeam[1] = response.MyDefendTeamActors.Team2PlayerCardIds;
        m_defendPlayerTeam[2] = response.MyDefendTeamActors.Team3PlayerCardIds;
        m_defendPlayerTeamStances[0] = response.MyDefendTeamActors.PositionInfo1;
        m_defendPlayerTeamStances[1] = response.MyDefendTeamActors.PositionInfo2;
        m_defendPlayerTeamStances[2] = response.MyDefendTeamActors.PositionInfo3;

        // Slots 0 to 2 hold teams 1 to 3, matching the accessors below that subtract one from a
        // 1-based teamIndex.
        m_attackPlayerTeam[0] = response.MyActackTeamActors.Team1PlayerCardIds;
        m_attackPlayerTeam[1] = response.MyActackTeamActors.Team2PlayerCardIds;
        m_attackPlayerTeam[2] = response.MyActackTeamActors.Team3PlayerCardIds;
        m_attackPlayerTeamStances[0] = response.MyActackTeamActors.PositionInfo1;
        m_attackPlayerTeamStances[1] = response.MyActackTeamActors.PositionInfo2;
        m_attackPlayerTeamStances[2] = response.MyActackTeamActors.PositionInfo3;
    }

    //自己排名
    public int CurRank {
        get { return m_curRank; }
        set { m_curRank = value; }
    }

    //最高排名
    public int APVPMaxRank { get; set; }

    //被攻击了
    public bool IsAttackedAPVP {
        get { return m_isAttackedAPVP; }
        set {
            m_isAttackedAPVP = value;
            // Every assignment broadcasts "_apvpPonit" with the new value, even when the value has
            // not changed.
            NForestRoot.Broadcast("_apvpPonit", m_isAttackedAPVP);
        }
    }

    [NoToLua]
    public int StartTimeAPVP { get; set; }
    [NoToLua]
    public int EndTimeAPVP { get; set; }

    //Pvp竞技场开始活动是否结束
    public bool APVPIsStart() {
        int serverTime = NGlobal.MGame.ServerTime();
        // Both bounds are inclusive: with start 100 and end 200, server times 100 and 200 both
        // count as started.
        if (serverTime >= StartTimeAPVP && serverTime <= EndTimeAPVP) {
            return true;
        }
        return false;
    }

    //更新对手列表的时间是否结束
    public int SyncTimer {
        get { return m_syncTimer; }
        // Stores a deadline rather than a duration. Setting 30 at server time 1000 stores 1030,
        // and the getter returns 1030, not the remaining 30.
        set { m_syncTimer = value + NGlobal.MGame.ServerTime(); }
    }

    public int LeftTimer() {
        // Clamped at zero: with deadline 1030 this returns 20 at time 1010 and 0 at time 1040.
        int leftTime = SyncTimer - NGlobal.MGame.ServerTime();
        return Mathf.Max(leftTime, 0);
    }

    public bool WaitTimerIsOver() {
        return LeftTimer() == 0;
    }

    //获取到服务器当前时间的下一个整点是第几秒
    public int GetNextHourTime() {
        int tempTime = NGlobal.MGame.ServerDayTime();
        // Rounds the day time up to the next multiple of 3600. An exact hour still moves on a full
        // hour, so 7200 gives 10800.
        int nextHourTime = tempTime - tempTime % 3600 + 3600;
        // Adds the seconds left until that boundary to the absolute server time: day time 5000
        // rounds to 7200, so the result is ServerTime() + 2200.
        return nextHourTime - tempTime + NGlobal.MGame.ServerTime();
    }

    public int SubLeftTime() {
        // Subtracting ServerTime() again leaves just the seconds until the next hour boundary, for
        // example 2200 in the case above.
        int diffTime = GetNextHourTime() - NGlobal.MGame.ServerTime();
        return Mathf.Max(diffTime, 0);
    }

    public long SelectUserId { get; set; }
    //今天购入的次数
    public int TodayBuyCount { get; set; }
    //今天竞技的次数
    public int TodayCompetitionedNum { get; set; }
    // 刷新次数
    public int FreshCount { get; set; }

    //初始化APvp竞技场数据
    public void IntiAPvpCompetitor(IList<APVPCompetitor> competitorList) {
        // Copies element by element into the owned list, so later changes to the caller's list do
        // not affect it.
        m_competitorList.Clear();
        for (int i = 0; i < competitorList.Count; i++) {
            m_competitorList.Add(competitorList[i]);
        }
    }

    //初始化领取最高排行奖励
    public void InitSyncRankingAwards(IList<int> awardsListIds) {
        SyncAPvpAwardsId.Clear();
        for (int i = 0; i < awardsListIds.Count; i++) {
            // Every claimed id maps to 1, which is the value GetAPvpAwardStateById returns for it.
            // Dictionary.Add throws on a duplicate id.
            SyncAPvpAwardsId.Add(awardsListIds[i], 1);
        }
    }

    //初始化结算累加奖邑
    public void InitRewardsList(IList<CommonItem> rewardsList) {
        m_rewardsList.Clear();
        for (int i = 0; i < rewardsList.Count; i++) {
            m_rewardsList.Add(rewardsList[i]);
        }
    }

    public void ClearRewardsList() {
        m_rewardsList.Clear();
    }

    [NoToLua]
    //根据用户ID，查找APvp竞技场用户
    public APVPCompetitor GetAPvpCompetitiorByUseId(long userId) {
        APVPCompetitor m_apvpCompetitor = null;
        // Linear search that returns the first competitor with a matching UserId, or null when
        // none matches or the list is empty.
        for (int i = 0; i < m_competitorList.Count; i++) {
            APVPCompetitor m_tempApvpCompetitor = m_competitorList[i];
            if (m_tempApvpCompetitor.UserId == userId) {
                m_apvpCompetitor = m_tempApvpCompetitor;
                break;
            }
        }
        return m_apvpCompetitor;
    }

    //根据ID获取等待出战的战队
    public ArrayList GetCompetitorTeam(long userId, int teamIndex) {
        ArrayList m_actorList = new ArrayList();
        APVPCompetitor m_apvpCompetitor = GetAPvpCompetitiorByUseId(userId);
        if (m_apvpCompetitor == null) {
            return m_actorList;
        }
        // An unknown userId, or any teamIndex other than 1, 2 or 3, returns the empty list.
        switch (teamIndex) {
            case 1:
                return m_actorList.CopyFromEnumerator(m_apvpCompetitor.Team1ActorsList.GetEnumerator());
            case 2:
                return m_actorList.CopyFromEnumerator(m_apvpCompetitor.Team2ActorsList.GetEnumerator());
            case 3:
                return m_actorList.CopyFromEnumerator(m_apvpCompetitor.Team3ActorsList.GetEnumerator());
        }
        return m_actorList;
    }

    //获取APVP竞技场用户列表
    public ArrayList GetAPVPCompetitors() {
        ArrayList m_userCompetitorList = new ArrayList();
        m_userCompetitorList.CopyFromEnumerator(m_competitorList.GetEnumerator());
        return m_userCompetitorList;
    }

    //根据用户ID返回APVP竞技场等级
    public int GetAPVPCompetitorRank(long userId) {
        APVPCompetitor m_competitor = GetAPvpCompetitiorByUseId(userId);
        if (m_competitor != null) {
            // An unknown userId yields 0 instead of a rank.
            return m_competitor.CurrentRank;
        }
        return 0;
    }

    #region 稍后领取
    //获取累加的奖励礼包列表
    public ArrayList GetCumulativeRewardList() {
        ArrayList m_rewardList = new ArrayList();
        for (int i = 0; i < m_rewardsList.Count; i++) {
            // Each CommonItem becomes an NRewardItemData, with StuffItemId and StuffItemCount
            // copied into AwardId and AwardCount.
            NRewardItemData m_rewardItemData = new NRewardItemData();
            m_rewardItemData.AwardType = m_rewardsList[i].AwardType;
            m_rewardItemData.AwardId = m_rewardsList[i].StuffItemId;
            m_rewardItemData.AwardCount = m_rewardsList[i].StuffItemCount;
            m_rewardList.Add(m_rewardItemData);
        }
        return m_rewardList;
    }
    #endregion

    #endregion

    #region 战队UI相关数据
    // 0 防守队 1 攻击队
    public string GetPlayerTeam(int type, int teamIndex) {
        // Any type other than 1, not just 0, selects the defend team.
        if (type == 1) {
            return GetAttackPlayerTeam(teamIndex);
        }
        return GetDefendPlayerTeam(teamIndex);
    }

    public void UpdatePlayerTeam(int type, int teamIndex, string team) {
        if (type == 1) {
            UpdateAttackPlayerTeam(teamIndex, team);
        } else {
            UpdateDefendPlayerTeam(teamIndex, team);
        }
    }

    public string GetPlayerStance(int type, int teamIndex) {
        // Converts the 1-based teamIndex to a slot in the stance arrays.
        teamIndex--;
        if (type == 1) {
            return m_attackPlayerTeamStances[teamIndex];
        }
        return m_defendPlayerTeamStances[teamIndex];
    }

    public void ExchangePlayerStance(int type, int teamIndex1, int teamIndex2) {
        // Both stances are read before either is written, so the swap keeps both values; equal
        // indexes leave the stances unchanged.
        string team1 = GetPlayerStance(type, teamIndex1);
        string team2 = GetPlayerStance(type, teamIndex2);
        UpdatePlayerStance(type, teamIndex1, team2);
        UpdatePlayerStance(type, teamIndex2, team1);
    }

    public void UpdatePlayerStance(int type, int teamIndex, string stances) {
        teamIndex--;
        if (type == 1) {
            m_attackPlayerTeamStances[teamIndex] = stances;
        } else {
            m_defendPlayerTeamStances[teamIndex] = stances;
        }
    }

    public string GetDefendPlayerTeam(int teamIndex) {
        teamIndex--;
        // An index past the third team returns string.Empty instead of throwing.
        if (teamIndex < m_defendPlayerTeam.Length) {
            return m_defendPlayerTeam[teamIndex];
        }
        return string.Empty;
    }

    public ArrayList GetDefendPlayerTeamIds(int teamIndex) {
        string team = GetDefendPlayerTeam(teamIndex);
        return ParsePlayerTeam(team);
    }

    public void UpdateDefendPlayerTeam(int teamIndex, string team) {
        teamIndex--;
        // An index past the third team leaves the array unchanged and only logs an error.
        if (teamIndex < m_defendPlayerTeam.Length) {
            m_defendPlayerTeam[teamIndex] = team;
        } else {
            NDebug.LogError("UpdateDefendPlayerTeam Error");
        }
    }

    public string GetAttackPlayerTeam(int teamIndex) {
        teamIndex--;
        if (teamIndex < m_attackPlayerTeam.Length) {
            return m_attackPlayerTeam[teamIndex];
        }
        return string.Empty;
    }

    public void UpdateAttackPlayerTeam(int teamIndex, string team) {
        teamIndex--;
        if (teamIndex < m_attackPlayerTeam.Length) {
            m_attackPlayerTeam[teamIndex] = team;
        } else {
            NDebug.LogError("UpdateAttackPlayerTeam ");
        }
    }

    public ArrayList GetAttackPlayerTeamIds(int teamIndex) {
        string team = GetAttackPlayerTeam(teamIndex);
        return ParsePlayerTeam(team);
    }

    ArrayList ParsePlayerTeam(string team) {
        ArrayList ids = new ArrayList();
        // Team strings are semicolon-separated integer ids. Empty pieces from leading, trailing or
        // doubled separators are skipped, so "12;;34;" gives [12, 34].
        string[] pidStrs = team.Split(';');
        for (int i = 0; i < pidStrs.Length; i++) {
            string pidStr = pidStrs[i];
            try {
                if (!string.IsNullOrEmpty(pidStr)) {
                    ids.Add(Convert.ToInt32(pidStrs[i]));
                }
            } catch (Exception ex) {
                NDebug.LogError("ParseAPVPAttackPlayerTeam Error : {0}, {1}", ex.Message, team);
            }
        }
        return ids;
    }

    //获取APVP用户战队
    public ArrayList GetCompetitorActorTeamByUserId(long userId, int teamIndex) {
        ArrayList m_competitorList = new ArrayList();
        //根据Id找用户
        //再根据ID查战队数据
        APVPCompetitor m_apvpCompetitor = GetAPvpCompetitiorByUseId(userId);
        if (m_apvpCompetitor != null) {
            List<IList<CompetitorActor>> m_teamList = new List<IList<CompetitorActor>>();
            m_teamList.Add(m_apvpCompetitor.Team1ActorsList);
            m_teamList.Add(m_apvpCompetitor.Team2ActorsList);
            m_teamList.Add(m_apvpCompetitor.Team3ActorsList);
            // teamIndex 2 picks Team2ActorsList at position 1; teamIndex 4 or more fails the count
            // check and returns an empty list.
            if (m_teamList.Count > teamIndex - 1) {
                m_competitorList.CopyFromEnumerator(m_teamList[teamIndex - 1].GetEnumerator());
            }
        }
        return m_competitorList;
    }


    #endregion

    #region 战报记录

    //战报列表
    [NoToLua]
    public void SetAPvpHistoryList(IList<APvpHistory> apvpHistorys) {
        // Clears and then copies, so each call replaces the stored history.
        APvpHistoryList.Clear();
        for (int i = 0; i < apvpHistorys.Count; i++) {
            APvpHistoryList.Add(apvpHistorys[i]);
        }
    }

    public ArrayList GetAPvpHistoryList() {
        ArrayList m_reportList = new ArrayList();
        if (APvpHistoryList.Count > 0) {
            m_reportList.CopyFromEnumerator(APvpHistoryList.GetEnumerator());
        }
        return m_reportList;
    }
    #endregion

    #region APVP竞技场排行奖励
    //重置
    public void ClearData() {
        // Only TodayBuyCount is reset; every other field keeps its value.
        TodayBuyCount = 0;
    }

    /*
    * 获取领取排行奖励状态
    * rankDown:最高排行
    * awardId:奖励ID
    * (0:立即领取:1:已领取);
    */
    public int GetAPvpAwardStateById(int rankDown, int awardId) {
        int m_state = 0;
        int maxRank = NGlobal.MGame.playerInfo.APVPMaxRank;
        // A best-rank number larger than rankDown yields 2 before the claimed ids are checked. For
        // example, best rank 50 against rankDown 20 gives 2, while best rank 10 gives 1 if the id
        // is recorded and 0 otherwise.
        if (maxRank > rankDown) {
            m_state = 2;
        } else if (SyncAPvpAwardsId.ContainsKey(awardId)) {
            m_state = SyncAPvpAwardsId[awardId];
        } else {
            m_state = 0;
        }
        return m_state;
    }
    #endregion

    #region 一键领取
    public int AddGlod { get { return m_addGold; } set { m_addGold = value; } }
    public int AddRmb { get { return m_addRmb; } set { m_addRmb = value; } }
    public int AddCurrency { get { return m_addCurrency; } set { m_addCurrency = value; } }
    int m_addGold, m_addRmb, m_addCurrency;

    public int ViewIndex { get { return m_viewIndex; } set { m_viewIndex = value; } }
    int m_viewIndex;

    public void SetAllMoney(int rankType) {
        List<NSysRankingAward> list = NGlobal.SysRankingAwardList.GetRankingAwardByType(rankType);
        // All three totals are reset first, so repeated calls do not accumulate.
        m_addGold = m_addRmb = m_addCurrency = 0;
        for (int i = 0; i < list.Count; i++) {
            NSysRankingAward _award = list[i];
            int state = GetAPvpAwardStateById(_award.rank_down, _award.ID);
            // Only awards in state 0 contribute; amounts of types 1, 2 and 8 go to AddRmb, AddGlod
            // and AddCurrency respectively.
            if (state == 0) {
                m_addRmb += _award.AwardCountByType(1);
                m_addGold += _award.AwardCountByType(2);
                m_addCurrency += _award.AwardCountByType(8);
            }
        }
    }
    #endregion

    #region UI 获取是否可领取奖励
    public bool GetAPvpAwardBtnPoint() {
        // True whenever at least one claimed award id is recorded, whatever the player's rank.
        if (SyncAPvpAwardsId.Count > 0) {
            return true;
        } else {
            return false;
        }
    }
    #endregion
}
