/*
 * Records a battle as a list of named entries and replays it. In Record mode, RecordData,
 * RecordDir and RecordStance append entries keyed Data_n, Dir_n and Stance, with separate counters
 * for the Data and Dir series. In Play mode, PlayData, PlayDir and PlayStance look up the same
 * keys, so replay depends on calls coming in the recorded sequence. SetRecordVideo must run first:
 * it picks the mode, creates or loads the list and switches NGlobal.CustomRandom.RealCalc. The
 * three video properties pack the list as UTF-8 text into protobuf messages.
 */
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;
using System.Text;

public class NVideo
{
	private NVideoInfoList				m_pList;		//	录像数据列表
	private int							m_iDirIndex;	//	当前方向下标
	private int							m_iDataIndex;	//	当前数据下标
	private List<OwnedCardInfo>			m_pAttackInfoList;
	private List<OwnedCardInfo>			m_pDefenceInfoList;
	private string						m_sFileName = "VideoRecord";	//	录像文件名
	private EVideoType					m_eVideoType;	//	录像类型

	/// <summary>
	/// Requires SetRecordVideo with EVT_Record to have run, since only that case assigns the two
	/// card lists read here.
	/// </summary>
	public CompetitionVideo CompetitionVideoData
	{
		get
		{
			CompetitionVideo.Builder p = CompetitionVideo.CreateBuilder();
			for (int i = 0; i < m_pAttackInfoList.Count; ++i)
			{
				p.AddAttack(m_pAttackInfoList[i]);
			}
			for (int i = 0; i < m_pDefenceInfoList.Count; ++i)
			{
				p.AddDefence(m_pDefenceInfoList[i]);
			}
			p.Data = Google.ProtocolBuffers.ByteString.CopyFrom(m_pList.ToString(), System.Text.Encoding.UTF8);
			return p.Build();
		}
	}

	public PVEVideo PVEVideoData
	{
		get
		{
			PVEVideo.Builder p = PVEVideo.CreateBuilder();
			for (int i = 0; i < m_pAttackInfoList.Count; ++i)
			{
				p.AddAttack(m_pAttackInfoList[i]);
			}
			// The level id is read when the property is read; it is not stored during recording.
			p.LevelID = NGlobal.MGame.SelectLevelID;
			p.Data = Google.ProtocolBuffers.ByteString.CopyFrom(m_pList.ToString(), System.Text.Encoding.UTF8);
			return p.Build();
		}

	}
	
	public APVPVideo APVPVideoData
	{
		get
		{
			APVPVideo.Builder p = APVPVideo.CreateBuilder();
			// The three teams of each side, their counts and stances, as the fight was started with.
			LevelSceneData pScene = NGlobal.MBattleField.LevelSceneData;
			p.AddRangeAttack(pScene.playerCardInfo);
			p.AddRangeDefence(pScene.enemyPlayerCardInfo);
			p.AddRangeAttackTeamCount(pScene.dict["AttackTeamCount"] as int[]);
			p.AddRangeDefenceTeamCount(pScene.dict["DefenceTeamCount"] as int[]);
			p.AddRangeAttackStance(pScene.playerCardStanceIndex);
			p.AddRangeDefenceStance(pScene.enemyCardStanceIndex);
			p.Data = Google.ProtocolBuffers.ByteString.CopyFrom(m_pList.ToString(), System.Text.Encoding.UTF8);
			return p.Build();
		}

	}

	/// <summary>
	/// 设置录像相关
	/// eVT为录像类型，pParams为额外参数
	/// EVT_Play		第一个参数为录像文件绝对路径
	/// </summary>
    public void SetRecordVideo(EVideoType eVT, params object[] pParams)
	{
		m_eVideoType = eVT;
		switch(m_eVideoType)
		{
		case EVideoType.EVT_None:
			// Without a video RealCalc is turned on; both Play and Record turn it off.
			NGlobal.CustomRandom.RealCalc = true;
			break;
		case EVideoType.EVT_Play:		//	从文件载入录像数据
			m_iDataIndex = 0;
			m_iDirIndex = 0;
			m_pList = new NVideoInfoList();
			// pParams[0] must be the file path as a string; neither the cast nor the index is
			// checked here.
			m_pList.Load((string)pParams[0]);
			NGlobal.CustomRandom.RealCalc = false;
			break;
		case EVideoType.EVT_Record:		//	记录录像数据
			m_pList = new NVideoInfoList();
			m_iDataIndex = 0;
			m_iDirIndex = 0;
			if (pParams.Length > 0)
			{
				// An optional name replaces the default, e.g. Test makes SaveRecord2File write
				// Test.bytes; without one the previous name is kept.
				m_sFileName = (string)pParams[0];
			}

			// The lists are taken by reference from the battle state at the moment recording
			// starts.
			m_pAttackInfoList = NGlobal.MBattleField.BattleFieldState.CurAttackInfoList;
			m_pDefenceInfoList = NGlobal.MBattleField.BattleFieldState.CurDefenceInfoList;

			NGlobal.CustomRandom.RealCalc = false;
			break;
		}
	}

	public void RecordData()
	{
		if (m_eVideoType != EVideoType.EVT_Record)
			return;
		// RealCalc is on only while SyncRandom is read; the value is written straight back, then
		// RealCalc returns to off, the state Record mode set.
		NGlobal.CustomRandom.RealCalc = true;

		NVideoInfo pInfo	=	new NVideoInfo();
		pInfo.ElementName	=	string.Format("Data_{0}", m_iDataIndex.ToString());
		
		pInfo.SyncActorData = NSyncData.SyncActorData;
		pInfo.SyncCommonData = NSyncData.SyncCommonData;
		pInfo.SyncRandom	= NGlobal.CustomRandom.SyncRandom;
		
		NGlobal.CustomRandom.SyncRandom = pInfo.SyncRandom;

		NGlobal.CustomRandom.RealCalc = false;

		m_pList.AddElement(pInfo);
		// The counter advances only after the entry is added, so the first entry is Data_0.
		m_iDataIndex++;
	}

	/// <summary>
	/// 记录当前方向和是否发动主动技能
	/// </summary>
	public void RecordDir(Vector2 vDir, bool bASkill)
	{
		if (m_eVideoType != EVideoType.EVT_Record)
			return;

		NVideoInfo pInfo	=	new NVideoInfo();
		pInfo.ElementName	=	string.Format("Dir_{0}", m_iDirIndex.ToString());
		pInfo.Dir			=	vDir;
		pInfo.ASkill		=	bASkill;
		m_pList.AddElement(pInfo);
		m_iDirIndex++;
	}

	public void RecordStance(List<int> playerStanceList, List<int> enemyStanceList)
	{
		if(m_eVideoType != EVideoType.EVT_Record)
			return;
		NVideoInfo pInfo	= new NVideoInfo();
		pInfo.ElementName	= "Stance";
		pInfo.PlayerStance	= playerStanceList;
		pInfo.EnemyStance	= enemyStanceList;
		m_pList.AddElement(pInfo);
	}
	
	/// <summary>
	/// 清空记录的关于本关的录像
	/// </summary>
	public void RecordClear()
	{
		if(m_eVideoType == EVideoType.EVT_Record)
		{
			// Deleting from the end keeps the remaining indices valid as the list shrinks; every
			// entry, Stance included, is removed and both counters restart at 0.
			for(int i = m_pList.ElementList.Count - 1; i >= 0; --i) m_pList.DeleteElement(m_pList.ElementList[i]);
			m_iDataIndex = 0;
			m_iDirIndex = 0;
		}
	}

	/// <summary>
	/// Saves the record2 file.
	/// </summary>
	public void SaveRecord2File()
	{
		m_pList.FileName = string.Format("{0}.bytes", m_sFileName);
		// The path is the project folder (dataPath with Assets removed) plus NConstValue.TextDir
		// and the file name.
		string sPath = Application.dataPath.Replace("Assets", string.Empty) + NConstValue.TextDir + "/" + m_pList.FileName;
		m_pList.Save(sPath);
	}

    /// <summary>
    /// 读取方向数组
    /// </summary>
    public void PlayDir(NActor pActor)
	{
        // Every actor gets OnBeginTurn before the lookup, so this still happens when the entry is
        // missing and the level is lost.
        foreach (NActor i in NGlobal.MPhase.ActorGroup.ActorList)
        {
            i.OnBeginTurn(pActor);
        }
		
		string sKey	= string.Format("Dir_{0}", m_iDirIndex.ToString());
		NVideoInfo pInfo = m_pList[sKey];
		if (pInfo == null)
		{
			NDebug.LogError("video TurnStart {0} is null", m_iDirIndex);
			// A missing entry ends the level as a loss instead of replaying the turn.
			NGlobal.MBattleField.QuitLevel(EBattleRes.EBR_Lose);
			return;
		}

		NActorHero pActiveActor		= NGlobal.MPhase.ActiveActor as NActorHero;
		// The recorded active-skill flag and direction drive this turn through AutoBattle; the
		// counter then moves to the next Dir entry.
		pActiveActor.CanASkill		= pInfo.ASkill;
		NGlobal.MBattleField.BattleFieldState.AutoBattle(pInfo.Dir);
		m_iDirIndex++;
    }

	public void PlayData()
	{
		string sKey = string.Format("Data_{0}", m_iDataIndex.ToString());
		NVideoInfo pInfo = m_pList[sKey];
		if (pInfo == null)
		{
			NDebug.LogError("video SyncData {0} is null", m_iDataIndex);
			NGlobal.MBattleField.QuitLevel(EBattleRes.EBR_Lose);
			return;
		}

		// The recorded sync data and random state are restored instead of being computed.
		NSyncData.SyncActorData = pInfo.SyncActorData;
		NSyncData.SyncCommonData = pInfo.SyncCommonData;
		
		NGlobal.CustomRandom.SyncRandom = pInfo.SyncRandom;
		m_iDataIndex++;
	}
	
	public void PlayStance()
	{
		NVideoInfo pInfo	= m_pList["Stance"];
		// Without a Stance entry the current stances are left as they are.
		if(pInfo != null)
		{
			NGlobal.MBattleField.LevelSceneData.playerCardStanceIndex = pInfo.PlayerStance;
			NGlobal.MBattleField.LevelSceneData.enemyCardStanceIndex  = pInfo.EnemyStance;
		}
	}
}
