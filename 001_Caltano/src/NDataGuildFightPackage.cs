/*
 * Holds the guild battle state for both sides: ids, names, icons, borders, scores, win score, map
 * id and end time. SetData fills it from the enter-game response and the player's guild data. It
 * then replays the current score through OnGuildScoreChange, so the finish check runs with the
 * loaded win score. Score updates either overwrite both totals or add to own grade points, and
 * both broadcast the same change event. When either side reaches the win score, the guild fight
 * container is asked to finish the fight.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;

/// <summary>
/// 从NGameDataManager 追加到玩家数据的GuildFightPackage数据包
/// </summary>
public class NDataGuildFightPackage : NDataPackage
{

    /// <summary>
    /// 己方服务器id
    /// </summary>
    private int m_selfZoneId;

    /// <summary>
    /// 己方帮会id
    /// </summary>
    private int m_selfGuildId;

    /// <summary>
    /// 己方帮会名字
    /// </summary>
    private string m_selfGuildName;

    /// <summary>
    /// Filled in SetData from the guild info's IconKuang value.
    /// </summary>
    private string m_selfGuildLvString;
    /// <summary>
    /// 己方帮会的Icon
    /// </summary>
    private string m_selfGuildIcon;

    /// <summary>
    /// 己方帮会的Icon边框
    /// </summary>
    private string m_selfGuildBorder;

    /// <summary>
    /// 己方积分
    /// </summary>
    private int m_selfGradesPoints;


    /// <summary>
    /// 己方比分
    /// </summary>
    private int m_selfGuildScore;

    /// <summary>
    /// 敌方服务器id
    /// </summary>
    private int m_enemyZoneId;

    /// <summary>
    /// 敌方帮会id
    /// </summary>
    private int m_enemyGuildId;

    /// <summary>
    /// 敌方帮会名字
    /// </summary>
    private string m_enemyGuildName;

    private string m_enemyGuildLvString;

    /// <summary>
    /// 敌方帮会icon
    /// </summary>
    private string m_enemyGuildIcon;

    /// <summary>
    /// 敌方帮会Icon边框
    /// </summary>
    private string m_enemyGuildBorder;


    /// <summary>
    /// 敌方积分
    /// </summary>
    private int m_enemyGradesPoints;


    /// <summary>
    /// 敌方帮会比分
    /// </summary>
    private int m_enemyGuildScore;

    /// <summary>
    /// 获胜比分
    /// </summary>
    private int m_winScore;

    /// <summary>
    /// 帮会战地图id
    /// </summary>
    private int m_mapId;

    /// <summary>
    /// 所有玩家信息
    /// </summary>
    private IList<GuildBattleOneArmyInfo> m_armyInfo;

    /// <summary>
    /// 玩家再次进入游戏是上一次保存的事件Id
    /// </summary>
    private int m_lastEventIdWhenEnter;

    /// <summary>
    /// 帮会战结束时间戳
    /// </summary>
    private long m_endTimeStemp;

    private static Callback<GuildBattleEndResponse> crp;

    public int SelfZoneId
    {
        get { return m_selfZoneId; }
    }

    public int SelfGuildId
    {
        get { return m_selfGuildId; }
    }

    public string SelfGuildName
    {
        get { return m_selfGuildName; }
        set { m_selfGuildName = value; }
    }

    public string SelfGuildIcon
    {
        get { return m_selfGuildIcon; }
        set { m_selfGuildIcon = value; }
    }

    public string SelfGuildBorder
    {
        get { return m_selfGuildBorder; }
        set { m_selfGuildBorder = value; }
    }

    public string SelfGuildLvString
    {
        get { return m_selfGuildLvString; }
        set { m_selfGuildLvString = value; }
    }

    public int SelfScore
    {
        get { return m_selfGuildScore; }
    }

    public int SelfGradesPoints
    {
        get { return m_selfGradesPoints; }
    }

    public int EnemyZoneId
    {
        get { return m_enemyZoneId; }
    }

    public int LastEventIdWhenEnter
    {
        get { return m_lastEventIdWhenEnter; }
    }

    public int EnemyGuildId
    {
        get { return m_enemyGuildId; }
    }

    public string EnemyGuildName
    {
        get { return m_enemyGuildName; }
        set { m_enemyGuildName = value; }
    }

    public string EnemyGuildIcon
    {
        get { return m_enemyGuildIcon; }
        set { m_enemyGuildIcon = value; }
    }

    public string EnemyGuildBorder
    {
        get { return m_enemyGuildBorder; }
        set { m_enemyGuildBorder = value; }
    }

    public string EnemyGuildLvString
    {
        get { return m_enemyGuildLvString; }
        set { m_enemyGuildLvString = value; }
    }

    public long EndTimeStemp
    {
        get { return m_endTimeStemp; }
    }

    public int EnemyGradesPoints
    {
        get { return m_enemyGradesPoints; }
    }

    public int EnemyGuildScore
    {
        get { return m_enemyGuildScore; }
    }

    public int MapId
    {
        get { return m_mapId; }
    }

    public int WinScore
    {
        get { return m_winScore; }
    }

    /// <summary>
    /// 总积分发生变化
    /// </summary>
    /// <param name="score"></param>
    public void OnGuildScoreChange(GuildBattleCurrentScore score)
    {
        // Both totals are replaced, not added, so each call carries the full current score.
        m_selfGuildScore = score.MyGuildScore;
        m_enemyGuildScore = score.EnemyGuildScore;
        // The check runs before the broadcast, so when a side has won, listeners get the event
        // after FinishFight has been called.
        CheckAndSetFinish();
        NForestRoot.Broadcast("_guildBattleGuildScoreChange");
    }

    /// <summary>
    /// 帮会本次得分增加
    /// </summary>
    /// <param name="score"></param>
    public void OnGuildScoreAdd(int score)
    {
        // Adds to own grade points only; enemy grade points are set only in SetData.
        m_selfGradesPoints += score;
        NForestRoot.Broadcast("_guildBattleGuildScoreChange");
    }
     
    /// <summary>
    /// 再次进入游戏
    /// </summary>
    public void OnReEnterApplication()
    {
        NForestRoot.Broadcast("_guildBattleReEnterAppliction");
    }

   
    public override void SetData(object pData)
    {
        // The base call runs first; the response is then read back from m_pData as a
        // GuildBattleEnterGameResponse.
        base.SetData(pData);
        NDataGuildPackage guildPackage = NGlobal.MGame.GuildPackage;
        // Own guild id, name and zone come from the player's guild package, not from the response.
        m_selfGuildId = guildPackage.MyGuildInfo.Id;
        m_selfGuildName = guildPackage.MyGuildInfo.Name;
        m_selfZoneId = NGlobal.MGame.ZoneID;
        m_selfGuildLvString = guildPackage.MyGuildInfo.IconKuang;
        m_selfGuildIcon = guildPackage.MyGuildInfo.Icon;
        GuildBattleEnterGameResponse response = m_pData as GuildBattleEnterGameResponse;
        m_selfGradesPoints = response.MyGuildGradesPoints;
        m_enemyGuildId = response.EnemyGuildId;
        m_enemyGuildName = response.EnemyGuildName;
        m_enemyZoneId = response.EnemyZoneId;
        m_armyInfo = response.AllArmyInfo.ArmyInfoList;
        m_lastEventIdWhenEnter = response.LastEventId;
        m_endTimeStemp = response.EndTimeStemp;
        m_selfGuildScore = response.CurrentScoreInfo.MyGuildScore;
        // Overwrites the icon taken from the guild package above, so the response value wins.
        m_selfGuildIcon = response.MyGuildIcon;
        m_selfGuildBorder = response.MyGuildIconBorder;
        m_enemyGuildScore = response.CurrentScoreInfo.EnemyGuildScore;
        m_enemyGuildIcon = response.EnemyGuildIcon;
        m_enemyGuildBorder = response.EnemyGuildIconBorder;
        m_enemyGradesPoints = response.EnemyGuildGradesPoints;

        m_mapId = NGlobal.MGame.GuildPackage.GuildWarPackage.MapId;
        // The win score is read from config keyed by map id, e.g. map 3 reads
        // guild_map_win_score_3, and is truncated to int.
        m_winScore = (int)NGlobal.SysGuildBattleConfigList.GetValueBykey("guild_map_win_score_" + m_mapId.ToString());

 
        // Must stay after m_winScore is set: with a win score still 0, any score would pass the
        // finish check. Reassigns the same scores set above and broadcasts the change.
        OnGuildScoreChange(response.CurrentScoreInfo);
    }

    /// <summary>
    /// True while no army list is stored, which includes before SetData runs and when the response
    /// carried a null list.
    /// </summary>
    public bool isFirstEnterGuildBattle()
    {
        if (m_armyInfo == null)
        {
            return true;

        }

        return false;
    }


    /// <summary>
    /// 通过zondG和guildID获取帮会名称
    /// </summary>
    /// <param name="zoneId"></param>
    /// <param name="guildId"></param>
    /// <returns></returns>
    public string GetGuildName(int zoneId, int guildId)
    {
        // Any pair that is not exactly the own zone and guild returns the enemy name.
        if (zoneId == m_selfZoneId && guildId == m_selfGuildId)
        {
            return m_selfGuildName;
        }

        return m_enemyGuildName;
    }


    /// <summary>
    /// Either side at or above the win score ends the fight, e.g. a win score of 1000 with scores
    /// 1000 and 640 finishes. The container call is skipped if no instance exists, yet true is
    /// still returned.
    /// </summary>
    private bool CheckAndSetFinish()
    {
        if (m_selfGuildScore >= m_winScore || m_enemyGuildScore >= m_winScore)
        {
            if (NContainerGuildFight.Instance != null)
            {
                NContainerGuildFight.Instance.FinishFight();
            }
            return true;
        }

        return false;
    }

    public void RequestGuildBattleEnd()
    {
        // The callback acts only when the server reports the battle finished, passing its result
        // to the container; otherwise nothing happens.
        NRequest.GuildBattleEndReq(resp =>
        {
            if (resp.IsFinish)
            {
                NContainerGuildFight.Instance.ResponseGuildBattleFinishEvent(resp.Result);
            }

        });
     
    }


}
