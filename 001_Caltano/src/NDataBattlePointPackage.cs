/*
 * Caches the battlefield's point records from the enter-game response, keyed by point id, and
 * keeps them current as fight, arrange and recall events arrive. SetData fills the map; CreateMap
 * and AddPointData can build it instead, and ClearData drops it, after which the lookups return
 * null, zero or EMPTY. Each event handler turns a stored record into a builder, edits it, rebuilds
 * it and writes it back under the same id, and most of them broadcast "_guildBattlePointChange"
 * with that id. Who owns a point is decided by comparing its occupier guild and zone with the self
 * and enemy ids held by the global fight-guild package.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.norbelio.common.proto.client;

public class NDataBattlePointPackage : NDataPackage
{

    /// <summary>
    /// Entries are changed only by rebuilding through ToBuilder and storing the result back under
    /// the same point id.
    /// </summary>
    private Dictionary<int, GuildBattleOnePointInfo> m_dicPointInfo;       //战斗信息包

    private int m_myBornPoint;                                             //联盟进攻出生点id
    private int m_enemyBornPoint;                                          //敌方出生点id
    /// <summary>
    /// Read by GetOneGarrisonTeamState, which looks up garrisons only at this point.
    /// </summary>
    private int m_selectPointId;                                           //选择的战斗点ID

    public NDataBattlePointPackage()
    { }

    /// <summary>
    /// Finds a public method of this class by name and invokes it on this instance with the given
    /// arguments.
    /// </summary>
    public object CallFunction(string funcname, params object[] objects)
    {
        System.Reflection.MethodInfo methodname = typeof(NDataBattlePointPackage).GetMethod(funcname);
        return methodname.Invoke(this, objects);
    }

    public int MyBornPoint
    {
        get { return m_myBornPoint; }
        set { m_myBornPoint = value; }
    }
    public int EnemyBornPoint
    {
        get { return m_enemyBornPoint; }
        set { m_enemyBornPoint = value; }
    }
    public int SelectPointId
    {
        get { return m_selectPointId; }
        set { m_selectPointId = value; }
    }
    public override void SetData(System.Object pData)
    {
        base.SetData(pData);
        GuildBattleEnterGameResponse response = m_pData as GuildBattleEnterGameResponse;
        GuildBattleAllPointInfo info = response.AllPointInfo;
        // The map is rebuilt from scratch, so points missing from this response are dropped.
        m_dicPointInfo = new Dictionary<int, GuildBattleOnePointInfo>();
        using (IEnumerator<GuildBattleOnePointInfo> enumerator = info.OnePointInfoList.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                GuildBattleOnePointInfo pinfo = enumerator.Current;
                // Dictionary.Add throws if two entries in the response share a PointId.
                m_dicPointInfo.Add(pinfo.PointId, pinfo);
            }
        }

        m_myBornPoint = response.BornPoint;
        m_enemyBornPoint = response.EnemyBornPoint;
    }



    /// <summary>
    /// Looks for a garrison at the selected point whose army id, user id and zone id all match. A
    /// matching garrison without a state, or no match at all, is logged and reported as COMMON.
    /// </summary>
    public int GetOneGarrisonTeamState(int userId, int zoneId, int armyId)
    {
        ArrayList garrisons = GetGarrisonsInfo(m_selectPointId);
        foreach (GuildBattleOneGarrisonInfo garrison in garrisons)
        {
            UniqueUserInfo u = garrison.UserInfo;
            if (garrison.ArmyId == armyId && u.UserId == userId && u.ZoneId == zoneId)
            {
                if (garrison.ArmyInfo.HasState)
                    return (int)garrison.ArmyInfo.State;
                else
                {
                    NDebug.LogError("Can not get the army state by userId:{0},zoneId:{1},armyId:{2} in point:{3} ", userId, zoneId, armyId, m_selectPointId);
                    return (int)GuildBattleArmyState.COMMON;
                }
            }
        }

        NDebug.LogError("Can not get the army by userId:{0},zoneId:{1},armyId:{2} in point:{3} ", userId, zoneId, armyId, m_selectPointId);
        return (int)GuildBattleArmyState.COMMON;
    }

    public void RegisterPush()
    {

    }

    public void UnRegisterPush()
    {

    }

    /// <summary> 获得战斗点信息集合 </summary>
    public ArrayList GetPointsInfo()
    {
        // Returns a new list on each call, so adding or removing items does not change the map.
        // Null until SetData or CreateMap has run, and again after ClearData.
        if (m_dicPointInfo != null)
        {
            return new ArrayList(m_dicPointInfo.Values);
        }
        return null;
    }

    /// <summary> 获得战斗点信息 </summary>
    public GuildBattleOnePointInfo GetPointInfoById(int pointId)
    {
        if (m_dicPointInfo != null && m_dicPointInfo.ContainsKey(pointId))
        {
            return m_dicPointInfo[pointId];
        }
        return null;
    }

    /// <summary> 获得战斗点状态 </summary>
    public int GetPointState(int pointId)
    {
        // A point whose State is EMPTY counts as empty whoever is recorded as occupier. Otherwise
        // it is OCCUPIED_SELF only when both the occupier guild id and zone id match the self ids,
        // and OCCUPIED_ENEMY in every other case. An unknown point id also gives EMPTY.
        if (m_dicPointInfo != null && m_dicPointInfo.ContainsKey(pointId))
        {
            if (m_dicPointInfo[pointId].State == (int)GuildBattleOnePointState.EMPTY)
            {
                return (int)GuildBattleOnePointState.EMPTY;
            }
            else if (m_dicPointInfo[pointId].OccupyGuildId == NGlobal.MGame.FightGuildPackage.SelfGuildId && m_dicPointInfo[pointId].OccupyZoneId == NGlobal.MGame.FightGuildPackage.SelfZoneId)
            {
                return (int)GuildBattleOnePointState.OCCUPIED_SELF;
            }
            else
            {
                return (int)GuildBattleOnePointState.OCCUPIED_ENEMY;
            }
        }
        return (int)GuildBattleOnePointState.EMPTY;
    }

    /// <summary> 获取据点驻军 </summary>
    public ArrayList GetGarrisonsInfo(int pointId)
    {
        if (m_dicPointInfo != null && m_dicPointInfo.ContainsKey(pointId))
        {
            // ToList copies the garrison list, so the result is a snapshot of the point's
            // garrisons.
            return new ArrayList(m_dicPointInfo[pointId].GarrisonInfo.GarrisonInfoList.ToList());
        }
        return null;
    }

    public int GetGarrisonsCount(int pointId)
    {
        if (m_dicPointInfo != null && m_dicPointInfo.ContainsKey(pointId))
        {
            // An unknown point gives 0, the same as a point with no garrisons.
            return m_dicPointInfo[pointId].GarrisonInfo.GarrisonInfoCount;
        }
        return 0;
    }

    public override void ClearData()
    {
        base.ClearData();
        // Afterwards the lookups return null or defaults, and AddPointData needs CreateMap first.
        m_dicPointInfo = null;
    }

    public void CreateMap()
    {
        if (m_dicPointInfo == null)
        {
            // An existing map is kept, so a second call does not lose points.
            m_dicPointInfo = new Dictionary<int, GuildBattleOnePointInfo>();
        }
    }

    /// <summary> 增加地图 </summary>
    public void AddPointData(GuildBattleOnePointInfo info)
    {
        // The indexer is used, so a record with an existing PointId replaces the old one instead
        // of throwing.
        m_dicPointInfo[info.PointId] = info;
    }


    /// <summary>
    /// Only a fight that changes the point's state alters the record. Example: if the enemy guild
    /// and zone hold the point, it passes to the self guild and the fort's ScoreOccupy is added to
    /// the guild score. In any other case, including an empty or self-held point, it passes to the
    /// enemy and no score is added.
    /// </summary>
    public void OnFight(GuildBattleEventFight fightEvent)
    {
        var point = m_dicPointInfo[fightEvent.PointId].ToBuilder();
        if (fightEvent.IsChangePointState)
        {
            if (point.OccupyGuildId == NGlobal.MGame.FightGuildPackage.EnemyGuildId && point.OccupyZoneId == NGlobal.MGame.FightGuildPackage.EnemyZoneId)
            {
                point.OccupyGuildId = NGlobal.MGame.FightGuildPackage.SelfGuildId;
                point.OccupyZoneId = NGlobal.MGame.FightGuildPackage.SelfZoneId;
                NGlobal.MGame.FightGuildPackage.OnGuildScoreAdd(NGlobal.SysGuildFortList.GetInfoByFortID(fightEvent.PointId).ScoreOccupy);
            }
            else
            {
                point.OccupyGuildId = NGlobal.MGame.FightGuildPackage.EnemyGuildId;
                point.OccupyZoneId = NGlobal.MGame.FightGuildPackage.EnemyZoneId;
            }

            point.SetOccupyUserName(fightEvent.ChallengerInfo.NickName);
            // The old garrison list is cleared and replaced by a single entry holding the
            // challenger's user info and army id.
            point.ClearGarrisonInfo();
            var garrisonInfo = GuildBattleGarrisonInfo.CreateBuilder();
            var oneGarrison = GuildBattleOneGarrisonInfo.CreateBuilder();
            oneGarrison.SetUserInfo(fightEvent.ChallengerInfo);
            oneGarrison.SetArmyId(fightEvent.ChallengerArmyId);
            garrisonInfo.AddGarrisonInfo(oneGarrison.Build());
            point.GarrisonInfo = garrisonInfo.Build();
            m_dicPointInfo[fightEvent.PointId] = point.Build();
            NForestRoot.Broadcast("_guildBattlePointChange", point.PointId);
        }
    }

    public void OnArrange(GuildBattleEventArrange arrangeEvent)
    {
        // Acts only when the flag is present and true.
        if (arrangeEvent.HasIsChangePointState && arrangeEvent.IsChangePointState)
        {
            if (m_dicPointInfo.ContainsKey(arrangeEvent.PointId))
            {

                var point = m_dicPointInfo[arrangeEvent.PointId].ToBuilder();
                // The state is set to OCCUPIED, and the occupier follows the arranging user. The
                // self guild and zone earn the fort's ScoreOccupy; any other user is recorded as
                // the enemy.
                point.SetState((int)GuildBattleOnePointState.OCCUPIED);
                if (arrangeEvent.UserInfo.GuildId == NGlobal.MGame.FightGuildPackage.SelfGuildId && arrangeEvent.UserInfo.ZoneId == NGlobal.MGame.FightGuildPackage.SelfZoneId)
                {
                    point.SetOccupyGuildId(NGlobal.MGame.FightGuildPackage.SelfGuildId);
                    point.SetOccupyZoneId(NGlobal.MGame.FightGuildPackage.SelfZoneId);
                    NGlobal.MGame.FightGuildPackage.OnGuildScoreAdd(NGlobal.SysGuildFortList.GetInfoByFortID(arrangeEvent.PointId).ScoreOccupy);
                }
                else
                {
                    point.SetOccupyGuildId(NGlobal.MGame.FightGuildPackage.EnemyGuildId);
                    point.SetOccupyZoneId(NGlobal.MGame.FightGuildPackage.EnemyZoneId);
                }
                point.SetOccupyUserName(arrangeEvent.UserInfo.NickName);
                m_dicPointInfo[arrangeEvent.PointId] = point.Build();
                NForestRoot.Broadcast("_guildBattlePointChange", point.PointId);
            }
            else
            {
                Debugger.LogError("point package on arrange erro, can not found the pointid in dic, pointid: " + arrangeEvent.PointId);
            }
        }
    }

    public void OnRecall(GuildBattleEventRecallArmy response)
    {
        // The army is removed from the garrison list whether or not the point's state changes.
        // Only a state change marks the point EMPTY and sends the broadcast.
        GuildBattleOnePointInfo pointinfo = m_dicPointInfo[response.PointId];
        var point = pointinfo.ToBuilder();
        var garrisonInfo = point.GarrisonInfo.ToBuilder();
        if (pointinfo.HasGarrisonInfo && pointinfo.GarrisonInfo.GarrisonInfoCount > 0)
        {
            // Only the first garrison with the recalled army id is removed; if none matches, the
            // list is left as it is.
            var garrison = garrisonInfo.GarrisonInfoList.FirstOrDefault(p => p.ArmyId == response.ArmyId);
            if (garrison != null)
            {
                garrisonInfo.GarrisonInfoList.Remove(garrison);
            }
        }
        point.SetGarrisonInfo(garrisonInfo);
        if (response.IsChangePointState)
        {
            point.SetState((int)GuildBattleOnePointState.EMPTY);
        }
        m_dicPointInfo[response.PointId] = point.Build();
        if (response.IsChangePointState)
        {
            NForestRoot.Broadcast("_guildBattlePointChange", pointinfo.PointId);
	    }
    }

    public void GuildBattleGetOnePointFullInfoReq(int pointId, LuaInterface.LuaFunction callback)
    {
        // The cached record is replaced with the full info from the response before the Lua
        // callback runs, so the callback reads the new data.
        NRequest.GuildBattleGetOnePointFullInfoReq(pointId, (GuildBattleGetOnePointFullInfoResponse response) => { m_dicPointInfo[pointId] = response.Info; callback.Call(); });
    }

    public void RequestGuildBattleRequestSupport(int pointId, LuaInterface.LuaFunction callback)
    {
        // The callback runs only when the response reports success; a failure calls nothing back.
        NRequest.GuildBattleRequestSupportReq(pointId, (GuildBattleRequestSupportResponse resp) => { if (resp.IsSuccess) callback.Call(); });
    }
}
