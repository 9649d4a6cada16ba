/*
 * Keeps the client-side state of a guild battle: the map of every player's position, the local
 * player's armies, another player's armies when requested, and the local player's score. SetData
 * takes a GuildBattleEnterGameResponse and rebuilds the position map and army map, so it must run
 * before the lookups and broadcast handlers. The On* handlers then replace protobuf messages
 * through ToBuilder/Build and broadcast named events through NForestRoot. The Request* methods
 * send requests through NRequest and pass the results to NContainerGuildFight or back into this
 * package before calling a Lua callback.
 */
using UnityEngine;
using System.Collections;
using System;
using com.norbelio;
using com.norbelio.common.proto.client;
using System.Reflection;
using LuaInterface;
using Google.ProtocolBuffers.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.Linq;

public class NDataFightPlayerPackage : NDataPackage
{
    /// <summary>
    /// Local player identity, read from NGlobal.MGame in SetData and BuildPlayersFromData; used to
    /// form the self key and to match fight, arrange and recall events.
    /// </summary>
    long m_selfUserId;
    int m_selfZoneId;
    /// <summary>
    /// Every player's position keyed by GetUserKey (zone digits followed by user digits). It is
    /// null until SetData runs and again after ClearData.
    /// </summary>
    Dictionary<string, GuildBattlePlayerPosition> m_playersPosition;
    /// <summary>
    /// Own armies keyed by army Number. Entries are immutable protobuf messages, so each change
    /// stores a newly built message under the same key.
    /// </summary>
    private Dictionary<int, GuildBattleOneArmyInfo> m_selfArmyInfoDic = new Dictionary<int, GuildBattleOneArmyInfo>();
    /// <summary>
    /// Armies of the player last fetched by RequestGetGuildBattleOneUserAllInfo; it stays null
    /// until such a response arrives with army data.
    /// </summary>
    private ArrayList m_otherArmyInfo;
    private UniqueUserInfo m_otherUniqueUserInfo;
    private int m_selfVipLevel;
    /// <summary>
    /// True unless the enter response reported SelfState 1, which the code treats as a first entry
    /// with no army set up yet.
    /// </summary>
    private bool m_selfHasSetArmy;
    /// <summary>
    /// Born points for each side; OnNewPlayerEnter places a newcomer at one of them depending on
    /// whether the newcomer shares the own guild and zone.
    /// </summary>
    private int m_selfBornPoint;
    private int m_selfScore;
    private int m_enemyBornPoint;
    public NDataFightPlayerPackage()
    {

    }

    /// <summary>
    /// Invokes a method of this class by name. Type.GetMethod(string) only finds public methods and
    /// throws AmbiguousMatchException if the name is overloaded. An unknown name returns null, so
    /// the Invoke call then fails.
    /// </summary>
    public object CallFunction(string funcname, params object[] objects)
    {
        MethodInfo mi = typeof(NDataFightPlayerPackage).GetMethod(funcname);
        return mi.Invoke(this, objects);
    }
    #region 参数
    public System.Collections.ArrayList OtherArmyInfo
    {
        get { return m_otherArmyInfo; }
    }
    public UniqueUserInfo OtherUniqueUserInfo
    {
        get { return m_otherUniqueUserInfo; }
    }
    public int SelfVipLevel
    {
        get { return m_selfVipLevel; }
    }
    public bool SelfHasSetArmy
    {
        get { return m_selfHasSetArmy; }
    }
    public int SelfScore
    {
        get { return m_selfScore; }
    }
    /// <summary>
    /// Returns a snapshot array of all positions; later changes to the map do not alter the
    /// returned array.
    /// </summary>
    public GuildBattlePlayerPosition[] GetPlayersPositions()
    {
        return m_playersPosition.Values.ToArray();
    }

    /// <summary>
    /// The indexer throws KeyNotFoundException if the local player has no entry. SetData adds one
    /// itself when SelfState is 1.
    /// </summary>
    public GuildBattlePlayerPosition GetMyPlayerPosition()
    {
        return m_playersPosition[GetUserKey(m_selfUserId, m_selfZoneId)];
    }
    #endregion

    /// <summary>
    /// Returns null unless both zone and user id are set. Callers in SetData and
    /// BuildPlayersFromData log and skip such players.
    /// </summary>
    private string GetUserKey(UniqueUserInfo userInfo)
    {
        if (userInfo.HasZoneId && userInfo.HasUserId)
        {
            return GetUserKey(userInfo.UserId, userInfo.ZoneId);
        }
        return null;
    }

    /// <summary>
    /// The key is the zone's digits followed by the user's digits, for example zone 12 and user 345
    /// give "12345".
    /// </summary>
    private string GetUserKey(long userId, int zoneId)
    {
        string key = zoneId.ToString() + userId.ToString();
        return key;
    }

    /// <summary>
    /// Rebuilds the package from the enter-game response. The base call stores pData in m_pData,
    /// which is then read as a GuildBattleEnterGameResponse.
    /// </summary>
    override public void SetData(System.Object pData)
    {
        base.SetData(pData);
        GuildBattleEnterGameResponse response = m_pData as GuildBattleEnterGameResponse;

        // 自己的部队信息
        m_selfArmyInfoDic.Clear();
        // Numbers must be unique within the response, because Dictionary.Add throws on a repeated
        // key.
        if (response.AllArmyInfo.ArmyInfoCount > 0)
        {
            foreach (GuildBattleOneArmyInfo oneTeam in response.AllArmyInfo.ArmyInfoList)
            {
                m_selfArmyInfoDic.Add(oneTeam.Number, oneTeam);
            }
        }
        m_selfHasSetArmy = (response.SelfState != 1);     // 初次进入未进行初始化

        // 所有玩家的位置
        m_playersPosition = new Dictionary<string, GuildBattlePlayerPosition>();
        // A new dictionary is created on each call, so positions from an earlier SetData are
        // discarded rather than merged.
        GuildBattleAllPlayerPositionInfo playersInfo = response.AllPlayerPositionInfo;
        foreach (GuildBattlePlayerPosition one in playersInfo.OnePlayerPositionList)
        {
            // Two players producing the same key would make Add throw; players without zone or
            // user id are only logged.
            string id = GetUserKey(one.UserInfo);
            if (id != null)
            {
                m_playersPosition.Add(id, one);
            }
            else
            {
                NDebug.LogError("can not get the player userinfo from GuildBattleAllPlayerPosition");
            }
        }
        // Self identity is set after the position loop; GetUserKey on the self id below depends on
        // these values.
        m_selfUserId = NGlobal.MGame.UserID;
        m_selfZoneId = NGlobal.MGame.ZoneID;

        // 己方得分
        m_selfScore = response.CurrentScoreInfo.MyScore;
        // OnScoreChange sets the same score again and also broadcasts the score-change event, so
        // listeners refresh on entry.
        OnScoreChange(response.CurrentScoreInfo);

        m_selfBornPoint = response.BornPoint;
        m_selfVipLevel = response.UserInfo.VipLevel;
        m_enemyBornPoint = response.EnemyBornPoint;

        // On a first entry the server list may not place the local player. A synthesized entry
        // standing at the own born point is therefore written under the self key, and it
        // overwrites any entry already there.
        if (response.SelfState == 1) 
        {
            string selfId = GetUserKey(m_selfUserId, m_selfZoneId);
            UniqueUserInfo.Builder uniqueBuilder = UniqueUserInfo.CreateBuilder();
            NDataGuildFightPackage fightGuildPackage = NGlobal.MGame.FightGuildPackage;
            uniqueBuilder.GuildId = fightGuildPackage.SelfGuildId;
            uniqueBuilder.ZoneId = fightGuildPackage.SelfZoneId;
            uniqueBuilder.UserId = NGlobal.MGame.playerInfo.UserId;
            uniqueBuilder.NickName = NGlobal.MGame.NickName;

            GuildBattlePlayerPosition.Builder onePlayerBuilder = GuildBattlePlayerPosition.CreateBuilder();
            onePlayerBuilder.UserInfo = uniqueBuilder.Build();
            onePlayerBuilder.PointId = m_selfBornPoint;
            onePlayerBuilder.State = (int)EGuildBattlePlayerState.EGBPS_INPOINT;
            m_playersPosition[selfId] = onePlayerBuilder.Build();
        }
    }

    /// <summary>
    /// Adds positions into the existing map without clearing it. The map must already exist
    /// (SetData creates it), and any key already present makes Add throw.
    /// </summary>
    public void BuildPlayersFromData(GuildBattleAllPlayerPositionInfo allPlayer)
    {
        foreach (GuildBattlePlayerPosition one in allPlayer.OnePlayerPositionList)
        {
            string id = GetUserKey(one.UserInfo);
            if (id != null)
            {
                m_playersPosition.Add(id, one);
            }
            else
            {
                NDebug.LogError("can not get the player userinfo from GuildBattleAllPlayerPosition");
            }
        }
        m_selfUserId = NGlobal.MGame.UserID;
        m_selfZoneId = NGlobal.MGame.ZoneID;
    }

    /// <summary>
    /// Ids are GetUserKey strings. The state, point and move getters below use this check and
    /// return a fallback value for unknown ids.
    /// </summary>
    public bool HasPlayer(string id)
    {
        if (m_playersPosition.ContainsKey(id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns EGBPS_NONE for unknown ids; otherwise the stored int State is cast to the enum.
    /// </summary>
    public EGuildBattlePlayerState GetPlayerState(string id)
    {
        if (HasPlayer(id))
        {
            return (EGuildBattlePlayerState)m_playersPosition[id].State;
        }
        return EGuildBattlePlayerState.EGBPS_NONE;
    }

    /// <summary>
    /// Returns -1 when the id is unknown.
    /// </summary>
    public int GetPlayerPointId(string id)
    {
        if (HasPlayer(id))
        {
            return m_playersPosition[id].PointId;
        }
        return -1;
    }


    public GuildBattleEventMove GetPlayerMoveInfo(string id)
    {
        if (HasPlayer(id))
        {
            return m_playersPosition[id].MoveInfo;
        }
        return null;
    }


    /// <summary>
    /// Sends the move request and passes the response's event id and move info to
    /// NContainerGuildFight. No local state changes here; positions update through OnPlayerMove.
    /// </summary>
    public void MoveArmyReq(string selfId, int fromPoint, int toPoint)
    {
        NRequest.GuildBattleMoveArmyReq(fromPoint, toPoint, (response) =>
        {
            NContainerGuildFight.Instance.ResponseGuildBattleMoveArmyEvent(response.EventId, response.MoveInfo);
        });
    }


    /// <summary>
    /// Copies the army messages into a new ArrayList in dictionary enumeration order. An empty map
    /// gives an empty list.
    /// </summary>
    public System.Collections.ArrayList GetSelfArmyInfo()
    {
        System.Collections.ArrayList armyInfoList = new System.Collections.ArrayList();
        if (m_selfArmyInfoDic != null)
        {
            foreach (var one in m_selfArmyInfoDic.Values)
            {
                armyInfoList.Add(one);
            }
        }
        return armyInfoList;
    }

    public GuildBattleOneArmyInfo GetSelfOneArmyInfo(int armyId)
    {
        if (m_selfArmyInfoDic.ContainsKey(armyId))
        {
            return m_selfArmyInfoDic[armyId];
        }
        return null;
    }


    /// <summary>
    /// Only a known army in EGBAS_DEAD is revived. It returns to EGBAS_FIGHT with PointId 0, and
    /// other states and unknown numbers are left unchanged.
    /// </summary>
    public void SetSelfOneArmyRevive(int teamNumber)
    {
        if (m_selfArmyInfoDic.ContainsKey(teamNumber))
        {
            GuildBattleOneArmyInfo old = m_selfArmyInfoDic[teamNumber];
            if (old.State == GuildBattleArmyState.EGBAS_DEAD)
            {
                GuildBattleOneArmyInfo.Builder b = old.ToBuilder();
                b.SetCurrentFightNum(GetTeamCurrentFightNumber(old));
                b.SetState(GuildBattleArmyState.EGBAS_FIGHT);
                b.SetPointId(0);
                GuildBattleOneArmyInfo teamInfo = GetSelfOneArmyInfo(teamNumber);
                // This later SetCurrentFightNum overrides the one above, so the revived army gets
                // its full hero total scaled by the local VIP bonus. For example, heroes totalling
                // 300 with a 20 percent bonus give 360.
                b.SetCurrentFightNum(GetTeamFightNumber(teamInfo, m_selfVipLevel));
                m_selfArmyInfoDic[teamNumber] = b.Build();
            }
        }
    }


    /// <summary>
    /// Searches the fetched list by Number and revives only the first match that is dead, then
    /// returns. It logs an error when the list is null or no dead team with that number exists.
    /// </summary>
    public void SetOtherOneArmyRevive(int teamNumber)
    {
        if (m_otherArmyInfo == null)
        {
            NDebug.LogError("the other player armysInfo is null");
            return;
        }
        for (int i = 0; i < m_otherArmyInfo.Count; i++)
        {
            GuildBattleOneArmyInfo old = m_otherArmyInfo[i] as GuildBattleOneArmyInfo;
            if (old.Number == teamNumber && old.State == GuildBattleArmyState.EGBAS_DEAD)
            {
                GuildBattleOneArmyInfo.Builder b = old.ToBuilder();
                b.SetCurrentFightNum(GetTeamCurrentFightNumber(old));
                b.SetState(GuildBattleArmyState.EGBAS_FIGHT);
                b.SetPointId(0);

                GuildBattleOneArmyInfo teamInfo = old;
                // The other player's army is also scaled with m_selfVipLevel.
                b.SetCurrentFightNum(GetTeamFightNumber(teamInfo, m_selfVipLevel));
                m_otherArmyInfo[i] = b.Build();
                return;
            }
        }
        NDebug.LogError("the other player armys has no team{0}", teamNumber);
    }

    /// <summary>
    /// Reads Count1 of the guild-battle mobility VIP function for the given VIP level.
    /// </summary>
    public int GetMoveSpeed(int vipLevel)
    {
        int speed = NGlobal.VipFunctionList.VipFunction(vipLevel, (int)VIP_FUNCTION_TYPE.GUILD_BATTLE_ADD_MOBILITY).Count1;
        return speed;
    }

    /// <summary>
    /// Counts players on one side. A player is on the own side when the guild id equals the fight
    /// package's own guild and the zone equals m_selfZoneId; every other player counts as the other
    /// side.
    /// </summary>
    public int GetPlayerCount(bool isSelf)
    {
        int num = 0;
        foreach (var one in m_playersPosition.Values)
        {
            if (one.UserInfo.GuildId == NGlobal.MGame.FightGuildPackage.SelfGuildId && one.UserInfo.ZoneId == m_selfZoneId)
            {
                if (isSelf)
                {
                    num += 1;
                }
            }
            else
            {
                if (!isSelf)
                {
                    num += 1;

                }
            }
        }
        return num;
    }

    /// <summary>
    /// Sums FightNum over all heroes of the army, then applies the VIP percentage. For example, 100
    /// + 200 = 300 with a 15 percent bonus gives 300 × 1.15 = 345.
    /// </summary>
    public int GetTeamFightNumber(GuildBattleOneArmyInfo armyInfo, int vipLevel)
    {
        //公会战部队小队总兵力规则求和
        int currentFightNum = 0;
        IList<GuildBattleOneArmyHeroInfo> teamHeroDetailFightNumInfo = armyInfo.AllHeroInfo.HeroInfoList;
        foreach (var one in teamHeroDetailFightNumInfo)
        {
            currentFightNum += one.FightNum;
        }
        // The double result is truncated toward zero by the int cast, so 333 × 1.15 = 382.95
        // becomes 382.
        double fightNum = currentFightNum * (1 + GetFightNumberAddition(vipLevel));
        return (int)fightNum;
    }

    /// <summary>
    /// Sums GetTeamFightNumber over every own army at the given VIP level.
    /// </summary>
    public int GetAllTeamFightNumber(int vipLevel)
    {
        int fightNumber = 0;
        foreach (var one in m_selfArmyInfoDic.Values)
        {
            fightNumber += GetTeamFightNumber(one, vipLevel);
        }
        return fightNumber;
    }

    public int GetTotalFightingPower(UniqueUserInfo userinfo)
    {
        return UnityEngine.Random.Range(0, 10000);
    }


    /// <summary>
    /// Converts the integer VIP percentage to a fraction, for example 15 becomes 0.15.
    /// </summary>
    public double GetFightNumberAddition(int vipLevel)
    {
        int percentage = NGlobal.VipFunctionList.VipFunction(vipLevel, (int)VIP_FUNCTION_TYPE.GUILD_BATTLE_ADD_FIGHT_POINT).Count1;
        return System.Convert.ToDouble(percentage) / 100;
    }

    public int GetTeamCurrentFightNumber(GuildBattleOneArmyInfo armyInfo)
    {
        return armyInfo.CurrentFightNum;
    }

    public int GetTeamNumber(GuildBattleOneArmyInfo armyInfo)
    {
        return armyInfo.Number;
    }

    /// <summary>
    /// Copies the hero messages into an ArrayList. A null army only logs an error and yields an
    /// empty list.
    /// </summary>
    public System.Collections.ArrayList GetOneArmyHeroInfo(GuildBattleOneArmyInfo armyInfo)
    {
        System.Collections.ArrayList heroInfoList = new System.Collections.ArrayList();
        if (armyInfo != null)
        {
            IList<GuildBattleOneArmyHeroInfo> heroInfos = armyInfo.AllHeroInfo.HeroInfoList;
            foreach (var one in heroInfos)
            {
                heroInfoList.Add(one);
            }

        }
        else
        {
            NDebug.LogError("The GuildBattleOneArmyInfo Is Null ");
        }
        return heroInfoList;
    }


    /// <summary>
    /// Collects the user info of own-side players who are moving along the road between the two
    /// points, in either direction.
    /// </summary>
    public System.Collections.ArrayList GetUserInfoFromRoad(int fromPoint, int toPoint)
    {
        System.Collections.ArrayList userInfoList = new System.Collections.ArrayList();
        foreach (var one in m_playersPosition.Values)
        {
            // Own side here means the guild and zone both equal those of FightGuildPackage, and
            // only players in EGBPS_MOVE that carry move info are considered.
            if (one.State == (int)EGuildBattlePlayerState.EGBPS_MOVE && one.HasMoveInfo && one.UserInfo.GuildId == NGlobal.MGame.FightGuildPackage.SelfGuildId && one.UserInfo.ZoneId == NGlobal.MGame.FightGuildPackage.SelfZoneId)
            {
                // Both the start and end must be one of the two points, so a move from 5 to 3
                // matches a request for road (3, 5).
                if (one.MoveInfo.FromPointId == fromPoint || one.MoveInfo.FromPointId == toPoint)
                {
                    if (one.MoveInfo.EndPointId == fromPoint || one.MoveInfo.EndPointId == toPoint)
                    {
                        userInfoList.Add(one.UserInfo);
                    }
                }
            }
        }
        return userInfoList;
    }

    public int GetGuildBattleArmyState(GuildBattleOneArmyInfo armyInfo)
    {
        return (int)armyInfo.State;
    }

    public long GetGuildBattleArmyRevivalTime(GuildBattleOneArmyInfo armyInfo)
    {
        return armyInfo.RecoverTime;
    }

    public int GetGuildBattleArmyGarrisonPointId(GuildBattleOneArmyInfo armyInfo)
    {
        return armyInfo.PointId;
    }

    /// <summary>
    /// Returns own armies in EGBAS_FIGHT. An empty result is logged as an error, but the empty list
    /// is still returned.
    /// </summary>
    public System.Collections.ArrayList GetSelfAttackableArmyInfo()
    {
        System.Collections.ArrayList attacbleArmyInfoList = new ArrayList();
        if (m_selfArmyInfoDic != null)
        {
            foreach (var one in m_selfArmyInfoDic.Values)
            {
                if (one.State == GuildBattleArmyState.EGBAS_FIGHT)
                {
                    attacbleArmyInfoList.Add(one);
                }
            }
            if (attacbleArmyInfoList.Count == 0)
            {
                NDebug.LogError("if you have no Attackable Army,you can not open this panel");
            }
        }
        else
        {
            NDebug.LogError("can not get your army");
        }
        return attacbleArmyInfoList;
    }

    /// <summary>
    /// Copies the fetched armies into a new list and replaces m_otherArmyInfo. A null argument logs
    /// an error and keeps the previous list.
    /// </summary>
    void GetOtherPlayerArmyInfo(GuildBattleOneUserAllArmyInfo allArmyInfo)
    {
        if (allArmyInfo != null)
        {
            ArrayList otherArmyInfo = new ArrayList();
            for (int i = 0; i < allArmyInfo.ArmyInfoCount; i++)
            {
                otherArmyInfo.Add(allArmyInfo.ArmyInfoList[i]);
            }
            m_otherArmyInfo = otherArmyInfo;
        }
        else
        {
            NDebug.LogError("can not get the other armyinfo");
        }
    }

    /// <summary>
    /// Returns true at the first own army in EGBAS_FIGHT, and false when none is found or the map
    /// is null.
    /// </summary>
    public bool IsSelfHaveAttackableArmy()
    {
        if (m_selfArmyInfoDic != null)
        {
            bool isHaveAttackableArmy = false;
            foreach (var one in m_selfArmyInfoDic.Values)
            {
                if (one.State == GuildBattleArmyState.EGBAS_FIGHT)
                {
                    isHaveAttackableArmy = true;
                    break;
                }
            }
            return isHaveAttackableArmy;
        }
        else
        {
            NDebug.LogError("can not get your armys");
        }
        return false;
    }

    /// <summary>
    /// Only armies whose PointId field is set are compared with the point.
    /// </summary>
    public bool IsSelfHaveGarrisonInPoint(int pointId)
    {
        foreach (var one in m_selfArmyInfoDic.Values)
        {
            if (one.HasPointId && one.PointId == pointId)
            {
                return true;
            }
        }
        return false;
    }

    ////////////////////////////////////////////////////////////////
    /// <summary>
    /// 广播事件
    /// </summary>
    public void OnPlayerMove(GuildBattleEventMove moveEvent)
    {
        // A null key skips the update. A known key is switched to EGBPS_MOVE with the event as its
        // move info, and an unknown key makes the indexer throw.
        string id = GetUserKey(moveEvent.UserInfo);
        if (id != null)
        {
            GuildBattlePlayerPosition.Builder b = m_playersPosition[id].ToBuilder();
            b.State = (int)EGuildBattlePlayerState.EGBPS_MOVE;
            b.MoveInfo = moveEvent;
            m_playersPosition[id] = b.Build();

            NDebug.Log("Broadcast OnPlayerMove");
            NForestRoot.Broadcast("_guildBattlePlayerMove", m_playersPosition[id].MoveInfo);
        }
    }

    /// <summary>
    /// Unknown keys are ignored. The arrival point is taken from the stored move info's EndPointId,
    /// so a preceding OnPlayerMove is needed for a meaningful point.
    /// </summary>
    public void OnPlayerInpoint(string userKey)
    {
        if (m_playersPosition.ContainsKey(userKey))
        {
            GuildBattlePlayerPosition.Builder b = m_playersPosition[userKey].ToBuilder();
            b.State = (int)EGuildBattlePlayerState.EGBPS_INPOINT;
            b.PointId = b.MoveInfo.EndPointId;
            m_playersPosition[userKey] = b.Build();

            NForestRoot.Broadcast("_guildbBattlePlayerInpoint", m_playersPosition[userKey]);
        }
    }

    /// <summary>
    /// Handles a speed-up item. If the player already arrived, the entry is completed through
    /// OnPlayerInpoint; otherwise only the move's end timestamp is replaced and a speed-up event is
    /// broadcast.
    /// </summary>
    public void OnPlayerUserSpeedUpItem(int itemId, GuildBattleEventUseSpeedUpItem speedupItem)
    {
        string id = GetUserKey(speedupItem.UserInfo);
        // A positive item id updates that item's count in the stuff package; zero or negative ids
        // skip this.
        if (itemId > 0)
        {
            NGlobal.MGame.StuffInfoPackage.AddStuffInfoCountByItemId(itemId, false);
        }
        if (speedupItem.IsArrive == true)
        {
            OnPlayerInpoint(id);
        }
        else
        {
            // This branch indexes the map directly, so the player must already have an entry with
            // move info.
            GuildBattlePlayerPosition.Builder player = m_playersPosition[id].ToBuilder();
            GuildBattleEventMove.Builder moveInfo = m_playersPosition[id].MoveInfo.ToBuilder();
            moveInfo.EndTimeStamp = speedupItem.NewEndTimeStamp;
            player.MoveInfo = moveInfo.Build();
            m_playersPosition[id] = player.Build();
            NForestRoot.Broadcast("_guildBattlePlayerSpeedUp", m_playersPosition[id]);
        }
    }

    /// <summary>
    /// Replaces the score with the server value. OnScoreAdd instead adds to the current value; both
    /// broadcast the same event without a payload.
    /// </summary>
    public void OnScoreChange(GuildBattleCurrentScore score)
    {
        m_selfScore = score.MyScore;
        NForestRoot.Broadcast("_guildBattleSelfScoreChange");
    }

    public void OnScoreAdd(int score)
    {
        m_selfScore += score;
        NForestRoot.Broadcast("_guildBattleSelfScoreChange");
    }

    /// <summary>
    /// 广播事件
    /// </summary>
    public void OnNewPlayerEnter(GuildBattleEventNewPlayerEnter newPlayer)
    {
        // Adds an entering player at their side's born point in EGBPS_INPOINT and broadcasts the
        // new entry. A key already present is left unchanged and nothing is broadcast.
        UniqueUserInfo userinfo = newPlayer.UserInfo;
        string userKey = GetUserKey(userinfo);
        if (!m_playersPosition.ContainsKey(userKey))
        {
            GuildBattlePlayerPosition.Builder player = GuildBattlePlayerPosition.CreateBuilder();
            player.SetUserInfo(userinfo);
            player.SetState((int)EGuildBattlePlayerState.EGBPS_INPOINT);
            // The own side is matched here on the fight package's guild id and zone id together.
            if (NGlobal.MGame.FightGuildPackage.SelfGuildId == userinfo.GuildId && NGlobal.MGame.FightGuildPackage.SelfZoneId == userinfo.ZoneId)
            {
                player.SetPointId(m_selfBornPoint);
            }
            else
            {
                player.SetPointId(m_enemyBornPoint);
            }

            m_playersPosition.Add(userKey, player.Build());
            NForestRoot.Broadcast("_guildBattleNewPlayerEnter", m_playersPosition[userKey]);
        }
    }

    /// <summary>
    /// A winning side keeps its remaining fight number and earns the success score. A losing army
    /// becomes EGBAS_DEAD with fight number 0 and the event's dead and recover times, and earns the
    /// fail score. Events involving neither side's own player return without a broadcast.
    /// </summary>
    public void OnFight(GuildBattleEventFight fightEvent)
    {
        // Both user id and zone are compared here, as in OnArrange and OnRecall. The
        // challenger is checked first, so if both ids match only the challenger army is updated.
        if (fightEvent.ChallengerInfo.UserId == m_selfUserId && fightEvent.ChallengerInfo.ZoneId == m_selfZoneId)
        {
            GuildBattleOneArmyInfo.Builder b = m_selfArmyInfoDic[fightEvent.ChallengerArmyId].ToBuilder();
            if (fightEvent.IsChallengerWin)
            {
                b.SetCurrentFightNum(fightEvent.RemainFightNum);
                // Score values come from the guild battle config and are cast to int before
                // OnScoreAdd, which also broadcasts the score change.
                OnScoreAdd((int)NGlobal.SysGuildBattleConfigList.GetValueBykey("fight_success_gain_person_score"));
                if (fightEvent.IsChangePointState)         // 是否攻下某点
                {
                    b.SetPointId(fightEvent.PointId);
                    b.SetState(GuildBattleArmyState.EGBAS_INPOINT);
                }
            }
            else
            {
                b.SetState(GuildBattleArmyState.EGBAS_DEAD);
                b.SetCurrentFightNum(0);
                b.SetDeadTime(fightEvent.DeadTime);
                b.SetRecoverTime(fightEvent.RecoverTime);
                OnScoreAdd((int)NGlobal.SysGuildBattleConfigList.GetValueBykey("fight_fail_gain_person_score"));
            }
            m_selfArmyInfoDic[fightEvent.ChallengerArmyId] = b.Build();
        }
        else if (fightEvent.DefenderInfo.UserId == m_selfUserId && fightEvent.DefenderInfo.ZoneId == m_selfZoneId)
        {
            GuildBattleOneArmyInfo.Builder b = m_selfArmyInfoDic[fightEvent.DefenderArmyId].ToBuilder();
            if (fightEvent.IsChallengerWin)
            {
                b.SetState(GuildBattleArmyState.EGBAS_DEAD);
                b.SetCurrentFightNum(0);
                b.SetDeadTime(fightEvent.DeadTime);
                b.SetRecoverTime(fightEvent.RecoverTime);
                // A defeated defender is also taken off its point with PointId -1, while a
                // defeated challenger keeps its PointId.
                b.SetPointId(-1);
                OnScoreAdd((int)NGlobal.SysGuildBattleConfigList.GetValueBykey("fight_fail_gain_person_score"));
            }
            else
            {
                b.SetCurrentFightNum(fightEvent.RemainFightNum);
                OnScoreAdd((int)NGlobal.SysGuildBattleConfigList.GetValueBykey("fight_success_gain_person_score"));
            }
            m_selfArmyInfoDic[fightEvent.DefenderArmyId] = b.Build();
        }
        else
        {
            return;
        }
        // The id of the own army that changed is sent.
        NForestRoot.Broadcast("_guildBattleSelfArmyInfoChange", (fightEvent.ChallengerInfo.UserId == m_selfUserId && fightEvent.ChallengerInfo.ZoneId == m_selfZoneId) ? fightEvent.ChallengerArmyId : fightEvent.DefenderArmyId);
    }

    public void OnTestDead()
    {
        foreach (var oneArmy in m_selfArmyInfoDic.Values)
        {
            GuildBattleOneArmyInfo.Builder b = oneArmy.ToBuilder();
            b.SetState(GuildBattleArmyState.EGBAS_DEAD);
            b.SetCurrentFightNum(0);
            b.SetDeadTime(1);                   // 已经死掉的时间(second)
            b.SetRecoverTime(20);                // 复活所需时间(second)
            m_selfArmyInfoDic[b.Number] = b.Build();
            NForestRoot.Broadcast("_guildBattleSelfArmyInfoChange", b.Number);
        }
    }

    /// <summary>
    /// Own arrangement events place an existing army in EGBAS_INPOINT at the event's point. Other
    /// players' events and unknown army ids are ignored. The broadcast carries no army id.
    /// </summary>
    public void OnArrange(GuildBattleEventArrange response)
    {
        if (response.UserInfo.UserId == m_selfUserId && response.UserInfo.ZoneId == m_selfZoneId)
        {
            if (m_selfArmyInfoDic.ContainsKey(response.ArmyId))
            {
                GuildBattleOneArmyInfo old = m_selfArmyInfoDic[response.ArmyId];
                GuildBattleOneArmyInfo.Builder b = old.ToBuilder();
                b.SetState(GuildBattleArmyState.EGBAS_INPOINT);
                b.SetPointId(response.PointId);
                m_selfArmyInfoDic[response.ArmyId] = b.Build();
                NForestRoot.Broadcast("_guildBattleSelfArmyInfoChange");

            }
        }
    }

    /// <summary>
    /// Sets an own recalled army back to EGBAS_FIGHT, keeping its PointId. Unlike OnArrange, an
    /// unknown army id makes the indexer throw.
    /// </summary>
    public void OnRecall(GuildBattleEventRecallArmy response)
    {
        if (response.UserInfo.UserId == m_selfUserId && response.UserInfo.ZoneId == m_selfZoneId)
        {
            GuildBattleOneArmyInfo old = m_selfArmyInfoDic[response.ArmyId];
            GuildBattleOneArmyInfo.Builder b = old.ToBuilder();
            b.SetState(GuildBattleArmyState.EGBAS_FIGHT);
            m_selfArmyInfoDic[response.ArmyId] = b.Build();
            NForestRoot.Broadcast("_guildBattleSelfArmyInfoChange");
        }
    }
    /////////////////////////////////////////////////////////////////
    /// <summary>
    /// 请求消息
    /// </summary>
    public void RequestGuildBattleArrange(int pointId, int armyId, LuaFunction callback)
    {
        // The Lua callback runs once the arrange response arrives. The army state itself changes
        // only through OnArrange.
        NRequest.GuildBattleArrangeReq(pointId, armyId, delegate
        {
            callback.Call();
        });
    }

    public void RequestGuildBattleSetBattleArmy(ArrayList battleArmys, ArrayList armysNumber, LuaFunction callback)
    {
        NRequest.RequestGuildBattleSetBattleArmy(battleArmys, armysNumber, delegate(GuildBattleSetBattleArmyResponse response) 
        {
            // The event id is passed to the container whether or not the request succeeded. The
            // army map and callback are touched only on success.
            NContainerGuildFight.Instance.CheckAndSetEventId(response.EventId);
            if (response.IsSuccess) 
            {
                // On success the server's full army list replaces the local one, so armies the
                // response leaves out disappear.
                if (m_selfArmyInfoDic == null)
                {
                    m_selfArmyInfoDic = new Dictionary<int, GuildBattleOneArmyInfo>();
                }
                else 
                {
                    m_selfArmyInfoDic.Clear();
                }
                foreach (var one in response.AllArmyInfo.ArmyInfoList) 
                {
                    m_selfArmyInfoDic.Add(one.Number, one);
                }
                NForestRoot.Broadcast("_guildBattleSelfArmyInfoChange");
                callback.Call();
            }
        });
    }

    public void RequestGuildBattleRecall(int pointId, int armyId, LuaFunction callback)
    {
        NRequest.GuildBattleRecallReq(pointId, armyId, delegate(GuildBattleRecallResponse resp) 
        {
            // The Lua callback runs only when the container accepts the recall result.
            if (NContainerGuildFight.Instance.ResponseGuildBattleRecallEvent(resp.EventId, resp.RecallArmyResult))
            {
                callback.Call();
            }
        });
    }

    public void RequestGetGuildBattleOneUserAllInfo(int zoneId, long userId, LuaFunction callback)
    {
        NRequest.GetGuildBattleOneUserAllInfoReq(zoneId, userId, delegate(GetGuildBattleOneUserAllInfoResponse resp) 
        {
            // Stores the fetched armies and user info before calling back, so the callback can
            // read OtherArmyInfo and OtherUniqueUserInfo.
            GetOtherPlayerArmyInfo(resp.AllArmyInfo);
            m_otherUniqueUserInfo = resp.UserInfo;
            callback.Call();
        });
    }

    /// <summary>
    /// Forwards the response's event id, the requested item id and the result to the container.
    /// </summary>
    public void RequestGuildBattleUseSpeedUpItem(int itemId)
    {
        NRequest.GuildBattleUseSpeedUpItemReq(itemId, delegate(GuildBattleUseSpeedUpItemResponse resp) 
        {
            NContainerGuildFight.Instance.ResponeGuildBattleUseSpeedUpItem(resp.EventId, itemId, resp.UseSpeenUpItemResult);
        });
    }
    #region 功能函数

    /// <summary>
    /// Drops only the position map; the army map, score and other fields keep their values. SetData
    /// recreates the map, and BuildPlayersFromData cannot run before SetData has done so.
    /// </summary>
    public override void ClearData()
    {
        base.ClearData();
        m_playersPosition = null;
    }
    #endregion
}
