/*
 * Runs the guild battle scene: Awake registers its panels, and Start opens the loading view, the
 * map and, if needed, the team editor. Server events arrive by push or by a periodic re-fetch and
 * go through ResponseGuildBattleOneEventMsg, which dispatches by event type. Each known type
 * passes through CheckAndSetEventId first, so events apply only in consecutive id order, and a gap
 * triggers a re-fetch from the last applied id. Update polls for events every 10 seconds until
 * FinishFight is called, then polls for the battle report every 3 seconds until one arrives.
 * OnDestroy clears the battle data, removes the push handlers and closes the game connection.
 */
using System;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NContainerGuildFight : NViewContainerBase
{
	#region 成员

	/// <summary>
	/// Used only by PlayMusic; when unassigned, PlayMusic plays nothing and returns false.
	/// </summary>
	public AudioSource musicSource;

	/// <summary>
	/// Id of the last applied battle event; Awake seeds it from the value saved on entering, and a
	/// negative value disables re-fetching.
	/// </summary>
	private int m_eventId = 0;

	/// <summary>
	/// Casts the shared base instance, so it is null when the current container is of another type.
	/// </summary>
	public static NContainerGuildFight  Instance
	{
		get
		{
			return _instance as NContainerGuildFight;
		}
	}

	/// <summary>
	/// Seconds between polls for current events.
	/// </summary>
	private const float GET_EVENT_PERIODTIME = 10.0f;

	private float m_getEventtime = 0.0f;

	private const float GET_BATTLEREPORT_PERIODTIME = 3.0f;
	/// <summary>
	/// Grows only after the fight finishes; -1 marks the report as received and stops report
	/// polling.
	/// </summary>
	private float m_getReporttime = 0.0f;

	/// <summary>
	/// Set by FinishFight; it stops event polling and starts report polling.
	/// </summary>
	private bool m_isFinish = false;

	#endregion

	#region 接口


    /// <summary>
    /// Registers each panel under a name with its prefab path, then seeds m_eventId before Start
    /// registers the push handlers that read it.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        RegisterViewBaseByPerfabPath("UIGuildMapPanel", "UI/GuildFight/UIGuildMapPanel", Vector3.zero, 0);
        RegisterViewBaseByPerfabPath("UIGuildBornInfoPanel", "UI/GuildFight/UIGuildBornInfoPanel", Vector3.zero, 0);
        RegisterViewBaseByPerfabPath("UIGuildWarInGameFight", "UI/GuildFight/UIGuildWarInGameFight", Vector3.zero, 0);
        RegisterViewBaseByPerfabPath("UILuaGuildWarTeamEditPanel", "UI/GuildFight/UILuaGuildWarTeamEditPanel", Vector3.zero, 0);
        RegisterViewBaseByPerfabPath("UILuaGuildWarJoinTeamGroupPanel", "UI/GuildFight/UILuaGuildWarJoinTeamGroupPanel", Vector3.zero, 0);
        RegisterViewBaseByPerfabPath("UILuaGuildWarPlayerTeamPanel", "UI/GuildFight/UILuaGuildWarPlayerTeamPanel", Vector3.zero, 0);
		RegisterViewBaseByPerfabPath("UILuaGuildWarChooseEnemyTeamPanel", "UI/GuildFight/UILuaGuildWarChooseEnemyTeamPanel", Vector3.zero, 0);
		RegisterViewBaseByPerfabPath("UILuaGuildWarChooseMyTeamPanel", "UI/GuildFight/UILuaGuildWarChooseMyTeamPanel", Vector3.zero, 0);
		RegisterViewBaseByPerfabPath("GuildWarStrongholdPlayerShow", "UI/GuildFight/GuildWarStrongholdPlayerShow", Vector3.zero, 0);
		RegisterViewBaseByPerfabPath("UILuaGuildBattleFortInfo", "UI/GuildFight/UILuaGuildBattleFortInfo", Vector3.zero, 0);

		RegisterViewBaseByPerfabPath("UIGuildFightScorePanel", "UI/GuildFight/UIGuildFightScorePanel", Vector3.zero, 0);
		
		RegisterViewBaseByPerfabPath("UIGuildSpeedUpPanel", "UI/GuildFight/UIGuildSpeedUpPanel", Vector3.zero, 0);

		RegisterViewBaseByPerfabPath("UIGuildResult", "UI/GuildFight/UIGuildResult", Vector3.zero, 0);

		RegisterViewBaseByPerfabPath("UILuaGuildWarMainChat", "UI/GuildFight/UILuaGuildWarMainChat", Vector3.zero, 0);

		m_eventId = NGlobal.MGame.FightGuildPackage.LastEventIdWhenEnter;
    }

    protected override void Start()
    {
        base.Start();
		// LoadingLobby false with LoadingType 3 selects the loading view for this scene.
		NIntent intent = new NIntent ();
		intent.Push ("LoadingLobby", false);
		intent.Push ("LoadingType", 3);
		OpenLoading (intent);

        // Game-channel push registrations are cleaned first, then this scene's two handlers are
        // added.
        NGlobal.MNet.CleanPush(NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#GuildBattleNewEventPushResponse", OnGuildBattleNewEventPushResponse, NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#SocketCloseLocalPush", GameSocketCloseLocalPush, NManagerNet.ENetType.Game);

		int mapId = NGlobal.MGame.GuildPackage.GuildWarPackage.MapId;
		NIntent data = new NIntent ();
		data.Push ("mapid", mapId);
		OverLayerView ("UIGuildMapPanel", data);
		SetHomePagePoint ();

		// Runs last, so the team editor is layered over the map.
		OpenGuildWarEditorTeamPanel ();
    }

	/// <summary>
	/// Only regaining focus does anything: the client re-enters the battle on the server, and the
	/// callback resets the score panel's timer.
	/// </summary>
	private void OnApplicationFocus(bool hasFocus)
	{
		NDebug.Log("OnApplicationFocus");
		if (hasFocus)
		{
			NRequest.GuildBattleReEnterGameReqWithCallback(() =>
			{
				gameObject.GetComponentInChildren<NUIGuildFightScorePanel>().ResetTime();
			});
		}
	}

	/// <summary>
	/// Returns true only when the music setting is on and a source is assigned; the clip path is
	/// AudioBGM + "/" + name.
	/// </summary>
	public bool PlayMusic(string musicSourceName)
	{
		bool hasSound = NGlobal.MGame.PopSetValue(JpushType.Jpush_MusicSetting);
		if (hasSound && musicSource != null)
		{
			musicSource.clip = NManagerResources2.Load<AudioClip>(NConstValue.AudioBGM + "/" + musicSourceName);
			musicSource.Play();
			return true;
		}
		return false;
	}

    /// <summary>
    /// Applies ids strictly one at a time. With m_eventId 5: id 5 or lower is stale and returns
    /// false; 6 is accepted, m_eventId becomes 6 and it returns true; 8 means 6 and 7 are missing,
    /// so a re-fetch from 5 is sent and it returns false with m_eventId unchanged.
    /// </summary>
    public bool CheckAndSetEventId(int eventId)
    {
		NDebug.LogWarning("recive eventId :" + eventId + " m_eventid:" + m_eventId);
        if (eventId <= m_eventId)
        {
            return false;
        }
        else if (eventId > m_eventId + 1)
        {
            NDebug.LogError("eventId > m_eventId, m_eventId:" + m_eventId + " ReGetEvent form svr!!!");
            GetGuildBattleCurrentEvent();
            return false;
        }
        m_eventId = eventId;
        return true;
    }
    
    /// <summary>
    /// The editor opens only if the player has not yet set an army.
    /// </summary>
    private void OpenGuildWarEditorTeamPanel()
	{
		if (!NGlobal.MGame.FightPlayerPackage.SelfHasSetArmy)
		{
			OverLayerView("UILuaGuildWarTeamEditPanel", null);
		}
	}

	public void FinishFight()
	{
		m_isFinish = true;
	}

    #region network


     
	public void GetGuildBattleCurrentEvent()
	{
		// With an invalid (negative) event id there is nothing to re-fetch from, so no request is sent.
		if (m_eventId < 0)
		{
			return;
		}
		NDebug.LogWarning("request get guild battle current event eventid : " + m_eventId);
		// The response lists the events after m_eventId; each one goes through the same dispatcher
		// as pushed events.
		NRequest.GetGuildBattleCurrentEventReq(m_eventId, delegate(int eventId, GetGuildBattleCurrentEventResponse response){
			for (int i = 0; i < response.AllEventMsgCount; ++i)
			{
				GuildBattleOneEventMsg data = response.AllEventMsgList[i];
				NDebug.LogWarning("get guild battle current event response list ,eventid : " + data.EventId);
				// Stale events are skipped and the loop continues, but a gap stops it. With
				// m_eventId 5: list 4, 6, 7 applies 6 and 7; list 6, 9 applies 6, then 9 fails as
				// greater than 7 and the loop breaks.
				if (!ResponseGuildBattleOneEventMsg(data))
				{
					if (data.EventId > m_eventId + 1)
					{
						NDebug.LogError("excute guild battle current event response list erro,eventid : " + data.EventId.ToString() + "m_eventid:" + m_eventId);
						break;
					}
				}
			}
			// Score info is applied even if no event in the list was applied.
			if (response.HasCurrentScoreInfo)
			{
				GuildBattleCurrentScore scoreInfo = response.CurrentScoreInfo;
				NGlobal.MGame.FightPlayerPackage.OnScoreChange(scoreInfo);
				NGlobal.MGame.FightGuildPackage.OnGuildScoreChange(scoreInfo);
			}
		});
	}

	public bool ResponseGuildBattleFightEvent(int eventId, GuildBattleEventFight fightParam)
	{
		// The point package is updated before the player package, then listeners get the fight
		// through the broadcast.
		if (CheckAndSetEventId(eventId))
		{
			NGlobal.MGame.BattlePointPackage.OnFight(fightParam);
			NGlobal.MGame.FightPlayerPackage.OnFight(fightParam);
            NForestRoot.Broadcast("_guildBattleFight", fightParam);

			return true;
		}
		return false;
	}

	public bool ResponseGuildBattleMoveArmyEvent(int eventId, GuildBattleEventMove moveParam)
	{
		NDebug.Log("ResponseGuildBattleMoveArmyEvent onplayermove");
		if (CheckAndSetEventId(eventId))
		{
			NDebug.Log("ResponseGuildBattleMoveArmyEvent onplayermove  from {0}, to {1}, starttime {2} ,endtime {3} ,user {4}",
				moveParam.FromPointId,
				moveParam.EndPointId	,
			    moveParam.StartTimeStamp,
			    moveParam.EndTimeStamp,
			    moveParam.UserInfo.NickName);
			NGlobal.MGame.FightPlayerPackage.OnPlayerMove(moveParam);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Does no id check itself; the dispatcher checks before calling it. m_isFinish is set only by
	/// FinishFight, not here.
	/// </summary>
	public void ResponseGuildBattleFinishEvent(GuildBattleEventFinish finishParam)
	{
        NForestRoot.Broadcast("_guildBattleFinish", finishParam);
	}

	public bool ResponseGuildBattleArrangeEvent(int eventId, GuildBattleEventArrange response)
	{
		if (CheckAndSetEventId(eventId))
		{
			NGlobal.MGame.BattlePointPackage.OnArrange(response);
			NGlobal.MGame.FightPlayerPackage.OnArrange(response);
			
			return true;
		}
		return false;
	}

	public bool ResponseGuildBattleRecallEvent(int eventId, GuildBattleEventRecallArmy recallParam)
	{
		if (CheckAndSetEventId(eventId))
		{
			NGlobal.MGame.FightPlayerPackage.OnRecall(recallParam);
			// Recall updates the player package before the point package, the reverse of fight and
			// arrange.
			NGlobal.MGame.BattlePointPackage.OnRecall(recallParam);

			return true;
		}
		return false;
	}

	/// <summary>
	/// This variant takes an explicit item id; the dispatcher's speed-up branch passes -1 instead.
	/// </summary>
	public bool ResponeGuildBattleUseSpeedUpItem(int eventId, int itemId, GuildBattleEventUseSpeedUpItem itemParam)
	{
		if (CheckAndSetEventId(eventId))
		{
			NGlobal.MGame.FightPlayerPackage.OnPlayerUserSpeedUpItem(itemId, itemParam);
			return true;
		}
		return false;
	}


	private void OnGuildBattleNewEventPushResponse(string sName, NRpcParams results) 
	{
		// The first result parameter holds the serialized push message; the dispatcher's return
		// value is not used here.
		GuildBattleNewEventPushResponse response = GuildBattleNewEventPushResponse.ParseFrom(results[0]);
		GuildBattleOneEventMsg data = response.OneEventMsg;
		ResponseGuildBattleOneEventMsg(data);
	}

	/// <summary>
	/// Returns true only when an event was applied. An unknown type logs an error and leaves
	/// m_eventId unchanged.
	/// </summary>
	private bool ResponseGuildBattleOneEventMsg(GuildBattleOneEventMsg pData)
	{
		int eventId = pData.EventId;
		switch (pData.Type)
		{
		case GuildBattleEventType.Guild_Battle_Event_Move:
			GuildBattleEventMove param_1 = pData.MoveParam;
            if (ResponseGuildBattleMoveArmyEvent(eventId, param_1))
            {
                return true;
            }
			break;
		case GuildBattleEventType.Guild_Battle_Event_Use_SpeedUp_Item:
			GuildBattleEventUseSpeedUpItem param_2 = pData.UseSpeedUpItemParam;
			if (CheckAndSetEventId(eventId))
			{
				// Passes -1 as the item id, since the event message gives none here.
				NGlobal.MGame.FightPlayerPackage.OnPlayerUserSpeedUpItem(-1, param_2);
				return true;
			}
			break;
		case GuildBattleEventType.Guild_Battle_Event_Fight:
			GuildBattleEventFight param_3 = pData.FightParam;
			if (ResponseGuildBattleFightEvent(eventId, param_3))
			{
				return true;
			}
			break;
		case GuildBattleEventType.Guild_Battle_Event_Arrange:
			GuildBattleEventArrange param_4 = pData.ArrangeParam;
			if (ResponseGuildBattleArrangeEvent(eventId, param_4))
			{
				return true;
			}
			break;
		case GuildBattleEventType.Guild_Battle_Event_New_Player_Enter:
			GuildBattleEventNewPlayerEnter param_5 = pData.PlayerEnterParam;
			if (CheckAndSetEventId(eventId))
			{
				NGlobal.MGame.FightPlayerPackage.OnNewPlayerEnter(param_5);
				return true;
			}
			break;
		case GuildBattleEventType.Guild_Battle_Event_Game_Finish:
			GuildBattleEventFinish finish_param = pData.FinishParam;
			if (CheckAndSetEventId(eventId))
			{
				ResponseGuildBattleFinishEvent(finish_param);
				return true;
			}
			break;
		case GuildBattleEventType.Guild_Battle_Event_Recall:
			GuildBattleEventRecallArmy param_6 = pData.RecallParam;
			if(ResponseGuildBattleRecallEvent(eventId, param_6))
			{
				return true;
			}
			break;
		default:
			Debug.LogError("must excute the eGuildBattleOneEventMsg!");
			return false;
		}
		return false;
	}
     
	#endregion




	protected override void Update()
	{
		base.Update();

        #region 调试代码
        // Debug keys: they log guild and point ids, open panels with fixed test data, or trigger a
        // test death.
        if (Input.GetKeyUp(KeyCode.F4))
        {
            Debug.LogError("enemy " + NGlobal.MGame.FightGuildPackage.EnemyGuildId + " " + NGlobal.MGame.FightGuildPackage.EnemyZoneId);
            Debug.LogError("self " + NGlobal.MGame.FightGuildPackage.SelfGuildId + " " + NGlobal.MGame.FightGuildPackage.SelfZoneId);
        }
        if (Input.GetKeyUp(KeyCode.F5))
        {
			int id = gameObject.GetComponentInChildren<NUIFortRoot>().GetMyBus().GetBusInfo().GetFortId();
            GuildBattleOnePointInfo pbinfo = NGlobal.MGame.BattlePointPackage.GetPointInfoById(id);
            Debug.LogError(string.Format("point {0} {1} {2}", pbinfo.PointId, pbinfo.OccupyGuildId, pbinfo.OccupyZoneId));
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            NIntent intent = new NIntent();
            intent.Push("mapid", 101);
            OverLayerView("UIGuildMapPanel", intent);
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            NIntent intent = new NIntent();
            intent.Push("_guild_born_info_name", "我是大盗贼");
            intent.Push("_guild_born_info_count", 25);
            OverLayerView("UIGuildBornInfoPanel", intent);
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            NIntent intent = new NIntent();
            OverLayerView("UIGuildWarInGameFight", null);
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            NIntent intent = new NIntent();
            OverLayerView("UILuaGuildWarStationedTeamPanel", null);
        }
        if (Input.GetKeyDown(KeyCode.K))
		{
			NIntent intent = new NIntent();
			NGlobal.MGame.FightPlayerPackage.OnTestDead();
		}
		#endregion

		// The timer keeps growing while offline, so the re-fetch fires on the first frame back
		// online after 10 seconds have passed.
		m_getEventtime += Time.deltaTime;
		if (m_getEventtime > GET_EVENT_PERIODTIME && !m_isFinish && NManagerNet.Instance.IsSocketOnLine(NManagerNet.ENetType.Game))
		{
			GetGuildBattleCurrentEvent();

			m_getEventtime = 0.0f;
            
		}

		// Once the report arrives, m_getReporttime is -1, so it stops growing and no more requests
		// are sent.
		if (m_getReporttime >= 0.0f && m_isFinish)
		{
			m_getReporttime += Time.deltaTime;
		}

		// The timer is reset to 0 before the request, so if the response has no report, the
		// request repeats 3 seconds later. Setting -1 in the callback ends this.
		if (m_getReporttime > GET_BATTLEREPORT_PERIODTIME && NManagerNet.Instance.IsSocketOnLine(NManagerNet.ENetType.Game))
		{
			m_getReporttime = 0.0f;
			NRequest.GetGuildBattleReportReq((GetGuildBattleReportResponse resp) => 
			{
				// A report counts as present only when the response has the player's guild report;
				// then all four report parts are stored, IsReport is set and the report is
				// broadcast.
				if(resp.HasMyGuildReport)
				{
					NDataGuildWarPackage package = NGlobal.MGame.GuildPackage.GuildWarPackage;
					package.MyGuildReport = resp.MyGuildReport;
					package.EmemyGuildReport = resp.EmemyGuildReport;
					package.SelfPersonReport = resp.MyReport;
					package.MvpPersonReport = resp.MvpReport;
					package.IsReport = true;
					NForestRoot.Broadcast("_guildBattleFinishReport", resp);
					m_getReporttime = -1.0f;
				}
			});
		}

	}

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // The shared battle data packages are cleared before the push handlers are removed and the
        // game connection is closed.
        NGlobal.MGame.FightGuildPackage.ClearData();
        NGlobal.MGame.FightPlayerPackage.ClearData();
        NGlobal.MGame.BattlePointPackage.ClearData();
        NGlobal.MNet.RemovePush("#GuildBattleNewEventPushResponse", NManagerNet.ENetType.Game);
        NGlobal.MNet.RemovePush("#SocketCloseLocalPush", NManagerNet.ENetType.Game);
        NGlobal.MNet.CloseConnect(NManagerNet.ENetType.Game);
    }

    /// <summary>
    /// Records whether a wait was running and stops it, restarts it only if it was running, then
    /// calls ReworkSendMessage.
    /// </summary>
    public override void GameSocketCloseLocalPush(string name, NRpcParams results)
    {
        bool isWaiting = NViewContainerBase.Instance.Waitting();
        NViewContainerBase.StopWait();
        if (isWaiting)
        {
            NViewContainerBase.Instance.RunWait();
        }
        NManagerNet.Instance.ReworkSendMessage(); 
	}
	#endregion
}
