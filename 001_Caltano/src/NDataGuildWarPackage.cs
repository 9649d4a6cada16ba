/*
 * Stores guild war state for the client: the war home page, battle reports, the latest fight
 * result, both sides' army info and UI flags. Lua starts server requests through the Request
 * methods, and each response handler writes into these fields before it calls the supplied
 * LuaFunction, so Lua should read the properties after its callback runs. The power helpers work
 * out totals and ratios for the player's army and the defending army through
 * NGlobal.MGame.FightPlayerPackage, and they return 0 or null when the needed army info is not
 * set. Fight responses are also forwarded to NContainerGuildFight.
 */
using System.Collections;
using com.norbelio.common.proto.client;
using LuaInterface;
///////////////////////公会战数据包/////////////////////////
public class NDataGuildWarPackage : NDataPackage
{
    private GuildBattlePage m_guildWarBattlePage;
    private GuildBattleReport m_myGuildReport;
    private GuildBattleReport m_ememyGuildReport;
    private GuildBattlePersonalReport m_selfPersonReport;
    private GuildBattlePersonalReport m_mvpPersonReport;

    private GuildBattleEventFight m_guildBattleEventFight;
    private bool m_isMyWin;
    private GuildBattleOneGarrisonInfo m_enemyInfo;
    private GuildBattleOneArmyInfo m_myArmyInfo;
    private int m_mapId;
    private float m_myCurrentPowentPercent;
    private float m_defencePowerPercent;
    private bool m_isPlayAnimFinish;

    private bool m_isReport;

    /// <summary>
    /// Both report flags start true until GuildWarViewNewsRequest overwrites them.
    /// </summary>
    private bool m_isEmemyGuildReport = true;
    private bool m_isMvpPersonReport = true;

    private int m_guildWarMsgType;
    #region 公会战首界面

    /// <summary>
    /// 初始化首界面数据
    /// </summary>
    /// <param name="response"></param>
    private void Init(GuildBattlePageResponse response)
    {
        // Stores the page and copies its MapId, so MapId follows the latest full page response.
        m_guildWarBattlePage = response.PageInfo;
        m_mapId = response.PageInfo.MapId;
    }
    public GuildBattlePage GuildWarBattlePage
    {
        get
        {
            return m_guildWarBattlePage;
        }

        set
        {
            m_guildWarBattlePage = value;
        }
    }

    #endregion

    #region 公会战播报
    public GuildBattleReport MyGuildReport
    {
        get
        {
            return m_myGuildReport;
        }

        set
        {
            m_myGuildReport = value;
        }
    }

    public GuildBattleReport EmemyGuildReport
    {
        get
        {
            return m_ememyGuildReport;
        }

        set
        {
            m_ememyGuildReport = value;
        }
    }

    public bool IsEmemyGuildReport
    {
        get
        {
            return m_isEmemyGuildReport;
        }

        set
        {
            m_isEmemyGuildReport = value;
        }
    }
    public GuildBattlePersonalReport SelfPersonReport
    {
        get
        {
            return m_selfPersonReport;
        }

        set
        {
            m_selfPersonReport = value;
        }
    }

    public GuildBattlePersonalReport MvpPersonReport
    {
        get
        {
            return m_mvpPersonReport;
        }

        set
        {
            m_mvpPersonReport = value;
        }
    }
    public bool IsMvpPersonReport
    {
        get
        {
            return m_isMvpPersonReport;
        }

        set
        {
            m_isMvpPersonReport = value;
        }
    }
    #endregion

    #region 战斗数据
    public GuildBattleEventFight GuildBattleFightData
    {
        get
        {
            return m_guildBattleEventFight;
        }

        set
        {
            m_guildBattleEventFight = value;
        }
    }

    public bool IsMyWin
    {
        get
        {
            return m_isMyWin;
        }

        set
        {
            m_isMyWin = value;
        }
    }

    public GuildBattleOneGarrisonInfo EnemyInfo
    {
        get
        {
            return m_enemyInfo;
        }

        set
        {
            m_enemyInfo = value;
        }
    }

    public GuildBattleOneArmyInfo MyArmyInfo
    {
        get
        {
            return m_myArmyInfo;
        }

        set
        {
            m_myArmyInfo = value;
        }
    }

    public int MapId
    {
        get
        {
            return m_mapId;
        }

        set
        {
            m_mapId = value;
        }
    }

    /// <summary>
    /// 获得我方一队卡牌总战力
    /// </summary>
    /// <returns></returns>
    public int GetMyOneTeamPower()
    {
        if (MyArmyInfo != null)
        {
            NDataFightPlayerPackage playerPackage = NGlobal.MGame.FightPlayerPackage;
            int vipLevel = playerPackage.SelfVipLevel;
            // Passes the army info together with the local player's own VIP level to the fight
            // package, which computes the total.
            return playerPackage.GetTeamFightNumber(MyArmyInfo, vipLevel);
        }
        return 0;
    }
    public float MyCurrentPowerPercent
    {
        get
        {
            return m_myCurrentPowentPercent;
        }

        set
        {
            m_myCurrentPowentPercent = value;
        }
    }

    [NoToLua] public float GetMyOneTeamCurrentPower()
    {
        if (MyArmyInfo != null)
        {
            int currentPower = NGlobal.MGame.FightPlayerPackage.GetTeamCurrentFightNumber(MyArmyInfo);
            int power = GetMyOneTeamPower();
            // Current power divided by total power as a fraction; e.g. 4500 current of 9000 total
            // gives 0.5.
            float powerCurrent = (float)currentPower / (float)power;
            return powerCurrent;
        }
        return 0;
    }

    /// <summary>
    /// 获取当前战力。
    /// </summary>
    /// <returns></returns>
    public int GetMyCurrentPower()
    {
        if (MyArmyInfo != null)
        {
            // Returns the raw current number, unlike GetMyOneTeamCurrentPower, which divides it by
            // the total.
            return NGlobal.MGame.FightPlayerPackage.GetTeamCurrentFightNumber(MyArmyInfo);
        }
        return 0;
    }

    /// <summary>
    /// 在我方队形中取第一张卡
    /// </summary>
    /// <returns></returns>
    public GuildBattleOneArmyHeroInfo GetFirstHeroInfo()
    {
        if (MyArmyInfo != null)
        {
            ArrayList posOwnCardId = new ArrayList();
            posOwnCardId = NGlobal.MGame.FightPlayerPackage.GetOneArmyHeroInfo(MyArmyInfo);
            // Takes the element at index 0 of the army's hero list; an empty list makes the index
            // access throw.
            GuildBattleOneArmyHeroInfo guildBattleOneArmyHeroInfo = posOwnCardId[0] as GuildBattleOneArmyHeroInfo;
            return guildBattleOneArmyHeroInfo;
        }
        return null;
    }

    /// <summary>
    /// 获得敌方一队总战力
    /// </summary>
    /// <returns></returns>
    public int GetDefenceOneTeamPower()
    {
        if (EnemyInfo != null && EnemyInfo.ArmyInfo != null)
        {
             NDataFightPlayerPackage playerPackage = NGlobal.MGame.FightPlayerPackage;
             // Uses the defender's own VIP level from EnemyInfo.UserInfo, not the local player's.
             int vipLevel = EnemyInfo.UserInfo.VipLevel;
             return playerPackage.GetTeamFightNumber(EnemyInfo.ArmyInfo, vipLevel);
        }
        return 0;
    }

    public float DefencePowerPercent
    {
        get
        {
            return m_defencePowerPercent;
        }

        set
        {
            m_defencePowerPercent = value;
        }
    }

    [NoToLua] public float GetDefenceOneTeamCurrentPower()
    {
        if (EnemyInfo != null && EnemyInfo.ArmyInfo != null)
        {
            int currentPower = NGlobal.MGame.FightPlayerPackage.GetTeamCurrentFightNumber(EnemyInfo.ArmyInfo);
            int power = GetDefenceOneTeamPower();
            // Same ratio as on the player's side; e.g. 2000 current of 8000 total gives 0.25.
            float powerCurrent = (float)currentPower / (float)power;
            return powerCurrent;
        }
        return 0;
    }

    /// <summary>
    /// 获取当前战力。
    /// </summary>
    /// <returns></returns>
    public int GetDefenceCurrentPower()
    {
        if (EnemyInfo != null && EnemyInfo.ArmyInfo != null)
        {
            int currentPower = NGlobal.MGame.FightPlayerPackage.GetTeamCurrentFightNumber(EnemyInfo.ArmyInfo);
            return currentPower;
        }
        return 0;
    }

    /// <summary>
    /// 在敌方队形中取第一张卡
    /// </summary>
    /// <returns></returns>
    public GuildBattleOneArmyHeroInfo GetFirstDefenceHeroInfo()
    {
        if (EnemyInfo != null && EnemyInfo.ArmyInfo != null)
        {
            ArrayList posOwnCardId = new ArrayList();
            posOwnCardId = NGlobal.MGame.FightPlayerPackage.GetOneArmyHeroInfo(EnemyInfo.ArmyInfo);
            GuildBattleOneArmyHeroInfo guildBattleOneArmyHeroInfo = posOwnCardId[0] as GuildBattleOneArmyHeroInfo;
            return guildBattleOneArmyHeroInfo;
        }
        return null;
    }

    public string GetNickNamebyDefence()
    {
        if(EnemyInfo != null)
        {
            // Returns the empty string rather than null when no enemy is set.
            return EnemyInfo.UserInfo.NickName;
        }
        return string.Empty;
    }
    #endregion

    #region 动画

    public bool IsPlayAnimFinish
    {
        get
        {
            return m_isPlayAnimFinish;
        }

        set
        {
            m_isPlayAnimFinish = value;
        }
    }
    #endregion

    #region

    public bool IsReport
    {
        get
        {
            return m_isReport;
        }

        set
        {
            m_isReport = value;
        }
    }

    #endregion

    public int GuildWarMsgType
    {
        get
        {
            return m_guildWarMsgType;
        }
        set
        {
            m_guildWarMsgType = value;
        }
    }
    /// <summary>
    /// 请求公会战首界面数据
    /// </summary>
    public void RequestGuildWarSignUp(LuaFunction callback)
    {
        // Init stores the page response before the Lua callback runs, so the callback can read
        // GuildWarBattlePage and MapId.
        NRequest.RequestGuildWarBattlePage((GuildBattlePageResponse response) =>
        {
            Init(response);
            callback.Call();
        });
    }

    /// <summary>
    /// 请求公会战报名
    /// </summary>
    public void RequestGuildWarBattleSignUp(int timeId, LuaFunction callback)
    {
        NRequest.RequestGuildWarBattleSignUp(timeId, (GuildBattlePage guildBattlePage) =>
        {
            // Replaces only the page; MapId keeps the value from the last full page response.
            GuildWarBattlePage = guildBattlePage;
            callback.Call();
        });
    }

    /// <summary>
    /// 请求战情数据
    /// </summary>
    public void GuildWarViewNewsRequest(LuaFunction callback)
    {
        NRequest.RequestGetGuildBattleReport((GetGuildBattleReportResponse getGuildBattleReportResponse) =>
        {
            // When none of the four reports is present, IsReport and IsMvpPersonReport become
            // false, while the stored report objects and IsEmemyGuildReport keep their previous
            // values.
            if (!getGuildBattleReportResponse.HasMyGuildReport && !getGuildBattleReportResponse.HasMyReport && !getGuildBattleReportResponse.HasEmemyGuildReport && !getGuildBattleReportResponse.HasMvpReport)
            {
                m_isReport = false;
                m_isMvpPersonReport = false;
            }
            else
            {
                m_isReport = true;
                // The guild report is copied whenever any report exists, without checking
                // HasMyGuildReport.
                m_myGuildReport = getGuildBattleReportResponse.MyGuildReport;
                if (getGuildBattleReportResponse.HasEmemyGuildReport)
                {
                    m_ememyGuildReport = getGuildBattleReportResponse.EmemyGuildReport;
                    m_isEmemyGuildReport = true;
                }
                else
                {
                    m_isEmemyGuildReport = false;
                }

                // The MVP flag needs both the MVP report and the player's own report; if only one
                // of them is present, neither stored report is updated.
                if (getGuildBattleReportResponse.HasMvpReport&&getGuildBattleReportResponse.HasMyReport)
                {
                    m_mvpPersonReport = getGuildBattleReportResponse.MvpReport;
                    m_selfPersonReport = getGuildBattleReportResponse.MyReport;
                    m_isMvpPersonReport = true; 
                }
                else
                {
                    m_isMvpPersonReport = false;
                }
                
            }
            // The callback runs on both paths, after the fields have been updated.
            callback.Call();
        });
        
    }

    /// <summary>
    /// 公会战请求进场
    /// </summary>
    public void GuildBattleEnterGameRequest(LuaFunction callback)
    {
        NRequest.GuildBattleEnterGameReq();
        // The callback runs right after the request is sent, not on a response, because no
        // response handler is passed.
        callback.Call();
    }

    /// <summary>
    /// 公会战战斗
    /// </summary>
    public void GetGuildBattleFightRequest(int pointId,int armyId,long defenceUserId,int defenceArmyId,int defenceZoneId,LuaFunction callback)
    {
        NRequest.GetGuildBattleFightReq(pointId, armyId, defenceUserId, defenceArmyId, defenceZoneId, (GuildBattleFightResponse response) =>
        {
            // The fight result and win flag are stored first, then passed to the fight container,
            // and the Lua callback runs last.
            m_guildBattleEventFight = response.FightResult;
            m_isMyWin = m_guildBattleEventFight.IsChallengerWin;
            NContainerGuildFight.Instance.ResponseGuildBattleFightEvent(response.EventId,response.FightResult);
            callback.Call();
        });
    }
}
