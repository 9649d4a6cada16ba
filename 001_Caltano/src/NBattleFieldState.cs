/*
 * Holds the per-level battle state that game modes build on. Enter resets the timer, ratio
 * dictionaries, video and config. InitPhase reads the selected map's phases to work out the boss
 * phase count, the gold per unit of gold weight and a drop table for each monster slot.
 * InitBattleField then pushes the field back along Z so the entry camera animation can carry it
 * forward. Team IDs, stance indexes and card lists are read lazily from
 * NGlobal.MBattleField.LevelSceneData and cached. During play, coroutines stagger actor entrances,
 * aim and launch actors, and run a countdown tied to the current time scale. Talents are applied
 * each phase, and team data is hashed with a key when a level ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;

/// <summary>
/// 战场状态顶级类
/// </summary>
public abstract class NBattleFieldState : MonoBehaviour
{
	/// <summary>
	/// 动画类型
	/// </summary>
	public enum ECamAnimType
	{
		/// <summary>
		/// 线性动画
		/// </summary>
		ECAT_EnterLinear = 0,
		/// <summary>
		/// 旋转动画
		/// </summary>
		ECAT_EnterRotate
	}

	/// <summary>
	/// 动画类型
	/// </summary>
	public enum EActorAnimType
	{
		/// <summary>
		/// 跑入战场
		/// </summary>
		EAAT_Run = 0,
		/// <summary>
		/// 天而降
		/// </summary>
		EAAT_Fall,
	}

	/// <summary>
	/// 委托的带参数的函数
	/// </summary>
	/// <param name="eBR"></param>
	public delegate void ERParaDelegate(EBattleRes eBR);

	/// <summary>
	/// 委托的无参数函数
	/// </summary>
	public delegate void NoParaDelegate();

	/// <summary>
	/// 委托回调函数-结束关卡
	/// </summary>
	public ERParaDelegate DGEndLevel;

	/// <summary>
	/// 委托回调函数-入场关卡动画之后
	/// </summary>
	public NoParaDelegate DGAfterBeginLevel;

	/// <summary>
	/// 是否准备所有数据
	/// </summary>
	protected bool m_bPrepareAll = false;

	/// <summary>
	/// 是否同步所有数据
	/// </summary>
	protected bool m_bSyncDataAll = false;

	/// <summary>
	/// 时间限制
	/// </summary>
	protected float m_fTimeLimit = 0.0f;
	
	/// <summary>
	/// 已过时间
	/// </summary>
	protected float m_fElapsedTime = 0.0f;
	
	/// <summary>
	/// System的Phase
	/// </summary>
	protected NSysPhaseInfo[] m_pSysPhaseInfos = null;

	/// <summary>
	/// 进攻方天赋
	/// </summary>
	protected int[][] m_pAttackTalents = null;

	/// <summary>
	/// 防御方天赋
	/// </summary>
	protected int[][] m_pDefenceTalents = null;

	/// <summary>
	/// 场景天赋
	/// </summary>
	protected int[][] m_pSceneTalents = null;

	/// <summary>
	/// 进攻方Actor的ID，血量的比例字典
	/// </summary>
	protected Dictionary<string, float> m_pAttackHPRatioDict = null;

	/// <summary>
	/// 进攻方Actor的ID，CD的比例字典
	/// </summary>
	protected Dictionary<string, float> m_pAttackCDRatioDict = null;

	/// <summary>
	/// 防御方Actor的ID，血量的比例字典
	/// </summary>
	protected Dictionary<string, float> m_pDefenceHPRatioDict = null;

	/// <summary>
	/// 防御方Actor的ID，CD的比例字典
	/// </summary>
	protected Dictionary<string, float> m_pDefenceCDRatioDict = null;

	/// <summary>
	/// 游戏类型
	/// </summary>
	protected EGameType m_eGameType = EGameType.EGT_PVE;
		
	/// <summary>
	/// 当前视频类型
	/// </summary>
	protected EActorSide m_eThisActorSide = EActorSide.EAS_None;

	/// <summary>
	/// 视频
	/// </summary>
	protected NVideo m_pVideo = null;

	/// <summary>
	/// 配置
	/// </summary>
	protected NBattleFieldStateConfig m_pConfig = null;

	/// <summary>
	/// 当前的攻击方ID
	/// </summary>
	protected int[] m_pCurAttackIDs = null;

	/// <summary>
	/// 当前的攻击方站位角标
	/// </summary>
	protected int[] m_pCurAttackStanceIndexs = null;

	/// <summary>
	/// 当前的防御方ID
	/// </summary>
	protected int[] m_pCurDefenceIDs = null;

	/// <summary>
	/// 当前的防御方站位角标
	/// </summary>
	protected int[] m_pCurDefenceStanceIndexs = null;

	/// <summary>
	/// 当前的攻击方信息序列（包括宠物）
	/// </summary>
	protected List<OwnedCardInfo> m_pCurAttackInfoList = null;

	/// <summary>
	/// 当前的防御方信息序列（包括宠物）
	/// </summary>
	protected List<OwnedCardInfo> m_pCurDefenceInfoList = null;

	/// <summary>
	/// 每个金币数量
	/// </summary>
	private float m_fPerGoldCount = 0.0f;
	/// <summary>
	/// Boss Phase 总数
	/// </summary>
	private int m_iBossPhase = 0;

	/// <summary>
	/// 防御方掉落
	/// </summary>
	private SDefenceDrop[][] m_pDefenceDrops = null;
	/// <summary>
	/// 轨道信息
	/// </summary>
	private NCameraTrack m_pTrack = null;
	
	/// <summary>
	/// 检测定时器（用于显示和控制倒计时时间）
	/// </summary>
	private Coroutine m_pCheckTimer = null;

	/// <summary>
	/// 当前回合的时间倍率
	/// </summary>
	private float m_fTimeScale = 1.0f;

	/// <summary>
	/// 获取当前视角方
	/// </summary>
	public EActorSide ThisActorSide
	{
		get { return m_eThisActorSide; }
	}

	/// <summary>
	/// 获取已经过去的时间
	/// </summary>
	public float ElapsedTime
	{
		get { return m_fElapsedTime; }
		set { m_fElapsedTime = value; }
	}

	/// <summary>
	/// 获取时间限制值
	/// </summary>
	public float TimeLimit
	{
		get { return m_fTimeLimit; }
		set { m_fTimeLimit = value; }
	}

	/// <summary>
	/// 查看游戏类型
	/// </summary>
	public EGameType GameType
	{
		get { return m_eGameType; }
	}

	/// <summary>
	/// System的Phase-外部接口
	/// </summary>
	public NSysPhaseInfo[] SysPhaseInfos
	{
		get { return m_pSysPhaseInfos; }
	}

    /// <summary>
    /// 每个金币数量
    /// </summary>
    public float PerGoldCount
    {
        get { return m_fPerGoldCount; }
    }

	/// <summary>
	/// Boss阶段数量
	/// </summary>
	public int BossPhase
	{
		get { return m_iBossPhase; }
	}

	/// <summary>
	/// 防御方掉落
	/// </summary>
	public SDefenceDrop[][] DefenceDrops
	{
		get { return m_pDefenceDrops; }
	}

	/// <summary>
	/// 是否准备所有数据（每个Phase开始之前）
	/// </summary>
	public virtual bool PrepareAll
	{
		get { return true; }
	}
	
	/// <summary>
	/// 是否同步所有数据（每回合开始之前），测试
	/// </summary>
	public virtual bool SyncDataAll
	{
		get { return true; }
	}

	/// <summary>
	/// 获取HP恢复率
	/// </summary>
	public virtual float HealRatio
	{
		get { return 1.0f; }
	}

	/// <summary>
	/// 当前的攻击方ID
	/// </summary>
	public virtual int[] CurAttackIDs
	{
		get
		{
			// Cached after the first read, so later changes to LevelSceneData.playerCardInfo are
			// not picked up while this field stays non-null.
			if (m_pCurAttackIDs == null)
			{
                //根据本地获取数据     
                m_pCurAttackIDs = NGlobal.MBattleField.LevelSceneData.playerCardInfo.Select(info => info.ActorId).ToArray();
			}
			return m_pCurAttackIDs;
		}
	}

	/// <summary>
	/// 当前的攻击方站位角标
	/// </summary>
	public virtual int[] CurAttackStanceIndexs
	{
		get
		{
			// Unlike the ID array, an empty cached array also counts as unset, so the getter
			// re-reads LevelSceneData on each call until a non-empty list arrives; when
			// LevelSceneData has no list, it returns whatever is cached, null or empty.
			if (m_pCurAttackStanceIndexs == null || m_pCurAttackStanceIndexs.Length == 0)
			{
                if(NGlobal.MBattleField.LevelSceneData.playerCardStanceIndex!=null)
                    m_pCurAttackStanceIndexs = NGlobal.MBattleField.LevelSceneData.playerCardStanceIndex.ToArray();       
			}
			return m_pCurAttackStanceIndexs;
		}
	}

	/// <summary>
	/// 当前的攻击方信息序列（包括宠物）
	/// </summary>
	public virtual List<OwnedCardInfo> CurAttackInfoList
	{
		get
		{
			if (m_pCurAttackInfoList == null)
			{
				// Stores the same List reference as LevelSceneData rather than a copy, so edits
				// made through either are seen by both.
				m_pCurAttackInfoList = NGlobal.MBattleField.LevelSceneData.playerCardInfo;
			}
			return m_pCurAttackInfoList;
		}
	}

	/// <summary>
	/// 当前的防御方ID
	/// </summary>
	public virtual int[] CurDefenceIDs
	{
		get
		{
			// Cached like the attack IDs: it is read once from enemyPlayerCardInfo and kept while
			// non-null.
			if (m_pCurDefenceIDs == null)
			{
                m_pCurDefenceIDs = NGlobal.MBattleField.LevelSceneData.enemyPlayerCardInfo.Select(info => info.ActorId).ToArray();
			}
			return m_pCurDefenceIDs;
		}
	}
	
	/// <summary>
	/// 当前的防御方站位角标
	/// </summary>
	public virtual int[] CurDefenceStanceIndexs
	{
		get
		{
			// Re-read while null or empty, mirroring the attack stance indexes.
			if (m_pCurDefenceStanceIndexs == null || m_pCurDefenceStanceIndexs.Length == 0)
			{
                if(NGlobal.MBattleField.LevelSceneData.enemyCardStanceIndex!=null)
                    m_pCurDefenceStanceIndexs = NGlobal.MBattleField.LevelSceneData.enemyCardStanceIndex.ToArray();        
			}
			return m_pCurDefenceStanceIndexs;
		}
	}

	/// <summary>
	/// 当前的防御方信息序列（包括宠物）
	/// </summary>
	public virtual List<OwnedCardInfo> CurDefenceInfoList
	{
		get
		{
			if (m_pCurDefenceInfoList == null)
			{
				// Shares the LevelSceneData list reference, as the attack list does.
				m_pCurDefenceInfoList = NGlobal.MBattleField.LevelSceneData.enemyPlayerCardInfo;
			}
			return m_pCurDefenceInfoList;
		}
	}

	/// <summary>
	/// 获取战斗场景State的配置
	/// </summary>
	public NBattleFieldStateConfig BattleFieldStateConfig
	{
		get { return m_pConfig; }
	}

	/// <summary>
	/// 当前回合的时间倍率
	/// </summary>
	public float CurTimeScale
	{
		set
		{
			// Time.timeScale is Unity-global and also scales every WaitForSeconds in this class;
			// CheckTimer waits m_fTimeScale scaled seconds, so its tick stays one real second
			// while the two values match.
			m_fTimeScale = value;
			Time.timeScale = m_fTimeScale;
		}
	}

	/// <summary>
	/// 实例ID
	/// </summary>
	/// <returns></returns>
	public virtual string InstanceID(OwnedCardInfo pInfo)
	{
		// The key is built from both the card's UserId and its Id, so the same card Id owned by
		// two users yields two different keys.
		return NUtils.FormatStringValue(pInfo.UserId, pInfo.Id);
	}

	/// <summary>
	/// Runs before per-phase data is prepared; it scatters props over free scene slots and marks
	/// those slots as used.
	/// </summary>
	public virtual void BeforePrepareAll()
	{
		//设定道路Prop的位置
		CalculatePropPosition();
	}

	/// <summary>
	/// 进入
	/// </summary>
	public virtual void Enter()
	{
		// Resets the per-level state; the time limit is left at 0 for subclasses to set, and
		// BeginCheckTimer reads it.
		m_eGameType = NGlobal.MBattleField.LevelSceneData.gameType;
		//需要子类调整
		m_fTimeLimit = 0.0f;
		m_fElapsedTime = 0.0f;
		//烘焙完成回调
		NGlobal.BFBake.DGFinishBake = FinishBake;
		//默认用真正的随机
		NGlobal.CustomRandom.RealCalc = true;
		// Fresh dictionaries on each Enter keep HP and CD ratios from a previous level from
		// carrying over.
		m_pAttackHPRatioDict = new Dictionary<string, float>();
		m_pAttackCDRatioDict = new Dictionary<string, float>();
		m_pDefenceHPRatioDict = new Dictionary<string, float>();
		m_pDefenceCDRatioDict = new Dictionary<string, float>();
		//创建视频
		m_pVideo = new NVideo();
		//录制攻防视角
		m_eThisActorSide = EActorSide.EAS_Attack;
		//配置
		m_pConfig = new NBattleFieldStateConfig();
		// The video is passed by ref, so InitVideo may replace the NVideo created just above; both
		// the video and the config must exist before this call.
		m_pConfig.InitVideo(ref m_pVideo);
		m_pConfig.InitSideTurn();
	}

	/// <summary>
	/// 获取血量成长比例
	/// </summary>
	/// <param name="pActor">角色</param>
	/// <returns></returns>
	public virtual float GetHPRatio(NActor pActor)
	{
		// The neutral default applies no HP scaling, and the CD default below is 0; modes override
		// both.
		return 1.0f;
	}

	/// <summary>
	/// 获取CD成长比例
	/// </summary>
	/// <param name="pActor">角色</param>
	/// <returns></returns>
	public virtual float GetCDRatio(NActor pActor)
	{
		return 0.0f;
	}

	/// <summary>
	/// 初始化战场
	/// </summary>
	public virtual void InitBattleField()
	{
		//Z轴移动整个场景
		float fMoveAhead = (m_pSysPhaseInfos.Length - 1) * NGlobal.ParameterInfo.StepDistance + NGlobal.ParameterInfo.EnterDistance;
		// The offset is (phase count − 1) × StepDistance + EnterDistance, so 3 phases with
		// StepDistance 10 and EnterDistance 5 put the field at z = −25. The linear entry animation
		// then moves it forward by EnterDistance to −20. m_pSysPhaseInfos must already be filled
		// by InitPhase.
		NGlobal.MBattleField.transform.position = new Vector3(0.0f, 0.0f, -fMoveAhead);
	}

	/// <summary>
	/// 预渲染
	/// </summary>
	/// <param name="pModelDict"></param>
	/// <param name="pEffectList"></param>
	/// <param name="pAudioList"></param>
	public virtual void PreBake(ref Dictionary<string, int> pModelDict, ref List<string> pEffectList, ref List<string> pAudioList)
	{
	}

	/// <summary>
	/// 初始化Phase
	/// </summary>
	public virtual void InitPhase()
	{
		// The round limit comes from the map's fastClean value, found by the same SelectLevelID
		// lookup used just below.
		NContainerGame.Instance.RoundLimit = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID].fastClean;

		NMapInfo pMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
		if (pMapInfo != null)
		{
			int iPhaseCount = pMapInfo.phaseList.Count;
			m_pSysPhaseInfos = new NSysPhaseInfo[iPhaseCount];
			// iGoldProb sums the GoldProb of every non-empty monster across all phases.
			int iGoldProb = 0;
			m_iBossPhase = 0;
			for (int i = 0; i < iPhaseCount; i++)
			{
				int iSysPhaseInfoID = pMapInfo.phaseList[i];
				NSysPhaseInfo pSysPhaseInfo = NGlobal.SysPhaseInfoList[iSysPhaseInfoID];
				if (pSysPhaseInfo == null)
				{
					NDebug.LogError("Can not find id {0} in SysPhaseInfoList", iSysPhaseInfoID);
				}

				iGoldProb += pSysPhaseInfo.MonsterIDs.Where(monsterID => { return (monsterID != NConstValue.EmptyActorID); })
					.Select(monsterID => { return NGlobal.SysMonsterList[monsterID].GoldProb; })
					.Sum();

				m_pSysPhaseInfos[i] = pSysPhaseInfo;

				// Both boss warm-up and boss final phases are counted in BossPhase.
				if (pSysPhaseInfo.PhaseType == EPhaseType.EPT_BossWarmUp
					|| pSysPhaseInfo.PhaseType == EPhaseType.EPT_BossFinal)
				{
					m_iBossPhase++;
				}
			}
			// A map Gold of 100 over a total weight of 40 gives 2.5 gold per weight unit; a total
			// of 0 makes the float division yield Infinity, or NaN when Gold is also 0.
			m_fPerGoldCount = (float)pMapInfo.Gold / (float)iGoldProb;
		}
		else
		{
			NDebug.LogError("Can not find id {0} in NGlobal.MapInfoList!", NGlobal.MGame.SelectLevelID);
		}

		//初始化掉落
		m_pDefenceDrops = new SDefenceDrop[m_pSysPhaseInfos.Length][];
		int iMonsterDropIDsCount = 0;
        if (NGlobal.MBattleField.LevelSceneData.monsterDropList != null)
		{
            iMonsterDropIDsCount = NGlobal.MBattleField.LevelSceneData.monsterDropList.Count;
		}
		int[] pMonsterDropIDs = new int[iMonsterDropIDsCount];
		int[] pMonsterDropCounts = new int[iMonsterDropIDsCount];
		for (int i = 0; i < iMonsterDropIDsCount; i++)
		{
            // Each entry must read "id,count", for example "12,3" gives id 12 and count 3;
            // non-numeric text makes int.Parse throw, and a missing second part throws
            // IndexOutOfRange.
            string[] pDrops = NGlobal.MBattleField.LevelSceneData.monsterDropList[i].Split(new char[] { ',' });
			int iDropID = int.Parse(pDrops[0]);
			int iDropCount = int.Parse(pDrops[1]);
			pMonsterDropIDs[i] = iDropID;
			pMonsterDropCounts[i] = iDropCount;
		}
		int iBossDropIDsCount = 0;
        if (NGlobal.MBattleField.LevelSceneData.bossDropList != null)
		{
            iBossDropIDsCount = NGlobal.MBattleField.LevelSceneData.bossDropList.Count;
		}
		Dictionary<int, int> pBossIDDict = new Dictionary<int, int>();
		for (int i = 0; i < iBossDropIDsCount; i++)
		{
            string[] pDrops = NGlobal.MBattleField.LevelSceneData.bossDropList[i].Split(new char[] { ',' });
			int iDropID = int.Parse(pDrops[0]);
			int iDropCount = int.Parse(pDrops[1]);
			// Entries with a zero id or zero count add nothing.
			if (iDropID == 0 || iDropCount == 0)
			{
				//空值
			}
			else
			{
				// Repeated ids are merged, so "5,2" and "5,3" become {5: 5}.
				if (!pBossIDDict.ContainsKey(iDropID))
				{
					pBossIDDict.Add(iDropID, iDropCount);
				}
				else
				{
					pBossIDDict[iDropID] += iDropCount;
				}
			}
		}
		// id is a running index into the monster drop arrays over all phases in order, and it
		// advances only for non-boss slots.
		int id = 0;
		for (int iPhase = 0; iPhase < m_pSysPhaseInfos.Length; iPhase++)
		{
			SDefenceDrop[] pDefenceDrop = new SDefenceDrop[m_pSysPhaseInfos[iPhase].MonsterIDs.Length];
			for (int iMonster = 0; iMonster < m_pSysPhaseInfos[iPhase].MonsterIDs.Length; iMonster++)
			{
				SDefenceDrop pNewDefenceDrop = new SDefenceDrop(m_pSysPhaseInfos[iPhase].MonsterIDs[iMonster]);
				EMonsterType eMonsterType = m_pSysPhaseInfos[iPhase].MonsterTypes[iMonster];
				if (eMonsterType == EMonsterType.EMT_Boss)
				{
					// Every boss slot gets this same dictionary instance, so all bosses share one
					// drop table, and a change made through any of them shows on all.
					pNewDefenceDrop.DropDict = pBossIDDict;
				}
				else
				{
					pNewDefenceDrop.DropDict = new Dictionary<int, int>();
					// The id-th monster entry goes to this slot; for example, phases [Normal,
					// Boss] and [Normal] take entries 0 and 1. When the list is too short, the
					// slot keeps an empty dictionary and a warning is logged.
					if ((pMonsterDropIDs.Length > id) && (pMonsterDropCounts.Length > id))
					{
						if ((pMonsterDropIDs[id] != 0) && (pMonsterDropCounts[id] != 0))
						{
							pNewDefenceDrop.DropDict.Add(pMonsterDropIDs[id], pMonsterDropCounts[id]);
						}
					}
					else
					{
						NDebug.LogWarning("Index {0} is bigger than pMonsterDropIDs,pMonsterDropCounts", id);
					}
					// Every non-boss slot advances the index, including EmptyActorID slots, since
					// MonsterIDs is not filtered here.
					id++;
				}
				pDefenceDrop[iMonster] = pNewDefenceDrop;
			}
			m_pDefenceDrops[iPhase] = pDefenceDrop;
		}
	}
	
	/// <summary>
	/// 进入关卡动画
	/// </summary>
	/// <returns></returns>
	public IEnumerator BeginLevelAnim()
	{
		// The config starts the entry animation and returns its length; the coroutine waits that
		// long in scaled time before running the after-entry hooks.
		float fWaitTime = m_pConfig.BeginLevelAnim();
		yield return new WaitForSeconds(fWaitTime);
		AfterBeginLevelAnim();
	}

	/// <summary>
	/// 结束关卡
	/// </summary>
	/// <param name="eBR">胜负结果</param>
	public void EndLevel(EBattleRes eBR)
	{
		// The result is reported to MBehavior as a win flag, then RequestEndLevel, empty in this
		// class, handles the request.
		NGlobal.MBehavior.EndLevel(NGlobal.MGame.SelectLevelID, eBR == EBattleRes.EBR_Win);
		RequestEndLevel(eBR);
	}

	/// <summary>
	/// 退出关卡
	/// </summary>
	/// <param name="eBR"></param>
	public void QuitLevel(EBattleRes eBR)
	{
		// The recording is cleared before the quit request goes out.
		m_pVideo.RecordClear();

		RequestQuitLevel(eBR);
	}

	/// <summary>
	/// 判定是否可以结束关卡
	/// </summary>
	/// <param name="bEndLevel">是否是结束，否则就是退出</param>
	/// <returns></returns>
	public virtual bool CanEndLevel(bool bEndLevel)
	{
		return true;
	}

	/// <summary>
	/// 显示胜利ui
	/// </summary>
	/// <param name="eBR">胜负借口</param>
	public virtual void WinUI(EBattleRes eBR)
	{
		NContainerGame.Instance.ChangeStageState(EStageState.ESS_Win);
	}

	/// <summary>
	/// 显示失败ui
	/// </summary>
	/// <param name="eBR">胜负借口</param>
	/// <returns>是否调用基类结束层的状态</returns>
	public virtual bool LoseUI(EBattleRes eBR)
	{
		// When the config shows a menu, this returns true without changing stage state, leaving
		// the next step to the caller.
		if (m_pConfig.IsShowMenu())
		{
			return true;
		}
		NContainerGame.Instance.ChangeStageState(EStageState.ESS_Lose);
		return false;
	}

	/// <summary>
	/// 显示退出ui
	/// </summary>
	/// <param name="eBR">胜负借口</param>
	public virtual void QuitUI(EBattleRes eBR)
	{
		if (m_pConfig.IsShowMenu())
		{
			// With a menu the stage goes to the Quit state; otherwise a quit lands on the Lose
			// state.
			NContainerGame.Instance.ChangeStageState(EStageState.ESS_Quit);
		}
		else
		{
			NContainerGame.Instance.ChangeStageState(EStageState.ESS_Lose);
		}
	}

	/// <summary>
	/// 开始Phase
	/// </summary>
	/// <returns></returns>
	public virtual float BeginPhase()
	{
		// Plays the phase entry animation, then applies talents, and returns 0 as the wait time.
		m_pConfig.BeginPhaseAnim();
		//开始Phase的时候使用一次天赋
		m_pConfig.AddTalents();
		return 0.0f;
	}

	/// <summary>
	/// 向服务器请求下一批数据
	/// </summary>
	public virtual void RequestPrepare()
	{

	}

	/// <summary>
	/// 立刻发送数据，进行同步
	/// </summary>
	public virtual void SyncDataNow()
	{
		// Syncing in this class only records the current data into the video.
		m_pVideo.RecordData();
	}

	/// <summary>
	/// 开始当前单位的回合
	/// </summary>
	/// <param name="pActor"></param>
	public virtual void BeginTurn(NActor pActor)
	{
		//回合开始时触发其他Actor的天赋
		foreach (NActor actor in NGlobal.MPhase.ActorGroup.ActorList)
		{
			// Each actor in ActorList gets OnBeginTurn with the active actor before the AI moves,
			// so turn-start talents act first.
			actor.OnBeginTurn(pActor);
		}
		// In this class every turn is auto-played; modes with manual control override BeginTurn.
		AutoBattle(pActor);
	}

	/// <summary>
	/// 更新回合数
	/// </summary>
	/// <param name="iTurnCount"></param>
	public virtual void UpdateTurnCount(int iTurnCount)
	{
		m_pConfig.UpdateTurnCount(iTurnCount);
	}

	/// <summary>
	/// 结束当前单位的回合
	/// </summary>
	/// <returns></returns>
	public virtual bool EndTurn()
	{
		// Returns false in this class; modes override it.
		return false;
	}

	/// <summary>
	/// 自动你战
	/// </summary>
	/// <param name="pActor"></param>
	public virtual Vector2 AutoBattle(NActor pActor)
	{
		// The AI picks a direction for the actor cast to NActorHero. The overload starts the
		// aim-and-run coroutine and returns that direction at once, before the attack plays out.
		Vector2 vDir = NGlobal.MAI.DoAI(pActor as NActorHero);
		return AutoBattle(vDir);
	}

	/// <summary>
	/// 指定方向自动战
	/// </summary>
	/// <param name="vDir"></param>
	public virtual Vector2 AutoBattle(Vector2 vDir)
	{
		StartCoroutine(AttackNow(vDir));
		return vDir;
	}

	/// <summary>
	/// 主动出击
	/// </summary>
	/// <param name="vDir"></param>
	public virtual void Attack(Vector2 vDir, bool bRun)
	{

	}

	/// <summary>
	/// 主动瞄准
	/// </summary>
	/// <param name="vDir"></param>
	public virtual void Aim(Vector2 vDir, params object[] pParams)
	{

	}

	/// <summary>
	/// 请求退出关卡
	/// </summary>
	/// <param name="eBR"></param>
	protected virtual void RequestQuitLevel(EBattleRes eBR)
	{
	}
	
	/// <summary>
	/// 请求结束关卡
	/// </summary>
	/// <param name="eBR"></param>
	protected virtual void RequestEndLevel(EBattleRes eBR)
	{
	}

	/// <summary>
	/// Empty Unity message hooks for focus, pause and quit that subclasses may override.
	/// </summary>
	protected virtual void OnApplicationFocus(bool bFocus)
	{
		//当游戏焦点发生变化时执行
	}
	protected virtual void OnApplicationPause(bool bPause)
	{
		//当游戏被挂起时执行
	}
	protected virtual void OnApplicationQuit()
	{
		//当游戏被直接退出时执行
	}

	/// <summary>
	/// 退出关卡
	/// </summary>
	/// <param name="pLevelEndData"></param>
	protected virtual void ExitLevel(LevelEndData pLevelEndData)
	{
		// Lowers the BGM to the pause volume; the analysis panel opens after a delay.
		NGlobal.MAudio.BGMVolume(NGlobal.ParameterInfo.BGMPauseVolume);
		StartCoroutine(OpenAnylizePanel(pLevelEndData));
	}
	private IEnumerator OpenAnylizePanel(LevelEndData pLevelEndData)
	{
		// Waits one second of scaled time, then passes LevelEndData under the key "LevelEndData"
		// to the UIAnylizeData overlay.
		yield return new WaitForSeconds(1.0f);
		NIntent pData = new NIntent();
		pData.Push("LevelEndData", pLevelEndData);
		NContainerGame.Instance.OverLayerView("UIAnylizeData", pData);
	}

	/// <summary>
	/// 开启正式的摄像机动画
	/// </summary>
	public void BeginLevelCamAnim(ECamAnimType eCamAnimType, ref float fWaitTime)
	{
		switch (eCamAnimType)
		{
			case ECamAnimType.ECAT_EnterLinear:
			{
				// The zero "position" entry is overwritten below with the real target.
				Hashtable hash = new Hashtable();
				hash.Add("position", Vector3.zero);
				hash.Add("time", NGlobal.ParameterInfo.LevelEnterTime);
				hash.Add("easeType", iTween.EaseType.linear);

				Vector3 vMove = new Vector3(0.0f, 0.0f, NGlobal.ParameterInfo.EnterDistance);
				// The target is the current position plus EnterDistance on Z, which undoes the
				// EnterDistance part of the offset set in InitBattleField.
				hash["position"] = NGlobal.MBattleField.transform.position + vMove;
				iTween.MoveTo(NGlobal.MBattleField.gameObject, hash);
				// The animation length goes back to the caller through the ref parameter.
				fWaitTime = NGlobal.ParameterInfo.LevelEnterTime;
				break;
			}
			case ECamAnimType.ECAT_EnterRotate:
			{
				// m_pTrack is cached only on this path, and EndLevelCamAnim uses it, so ending
				// needs an earlier EnterRotate animation.
				m_pTrack = Camera.main.GetComponent<NCameraTrack>();
				// Passes true when the view is from the attack side.
				m_pTrack.MoveNow(m_eThisActorSide == EActorSide.EAS_Attack);
				fWaitTime = m_pTrack.AnimTime;
				break;
			}
		}
	}

	/// <summary>
	/// 结束摄像机动画
	/// </summary>
	public void EndLevelCamAnim()
	{
		m_pTrack.MoveEnd();
	}

	/// <summary>
	/// 改变战场角色的状态
	/// </summary>
	/// <param name="eActorSide"></param>
	/// <param name="eActorState"></param>
	public void BeginActorState(EActorSide eActorSide, EActorState eActorState)
	{
		// EAS_Attack selects AttackList; any other side value, neutral included, selects
		// DefenceList.
		List<NActor> pActorList = (eActorSide == EActorSide.EAS_Attack) ?
									NGlobal.MPhase.ActorGroup.AttackList : NGlobal.MPhase.ActorGroup.DefenceList;
		for (int i = 0; i < pActorList.Count; i++)
		{
			pActorList[i].SetState(eActorState);
		}
	}

	/// <summary>
	/// 进攻者的进入显示
	/// </summary>
	public void BeginLevelAttackAnim(bool bSimple, EActorAnimType eActorAnimType, float fDelayTime, float fAppearIntervalTime)
	{
		switch (eActorAnimType)
		{
			case EActorAnimType.EAAT_Run:
			{
				// The run entrance ignores bSimple and both timing arguments.
				RunIntoLevel();
				break;
			}
			case EActorAnimType.EAAT_Fall:
			{
				StartCoroutine(AppearActors(bSimple, fDelayTime, fAppearIntervalTime, NGlobal.MPhase.ActorGroup.AttackList));
				break;
			}
		}
	}
	/// <summary>
	/// 防御者的进入显示
	/// </summary>
	public void BeginLevelDefenceAnim(bool bSimple, EActorAnimType eActorAnimType, float fDelayTime, float fAppearIntervalTime)
	{
		switch (eActorAnimType)
		{
			case EActorAnimType.EAAT_Run:
			{
				// Defenders have no run entrance, so Run does nothing here.
				break;
			}
			case EActorAnimType.EAAT_Fall:
			{
				StartCoroutine(AppearActors(bSimple, fDelayTime, fAppearIntervalTime, NGlobal.MPhase.ActorGroup.DefenceList));
				break;
			}
		}
	}
	/// <summary>
	/// 中立者的进入显示
	/// </summary>
	public void BeginLevelNeutralAnim(bool bSimple, EActorAnimType eActorAnimType, float fDelayTime, float fAppearIntervalTime)
	{
		switch (eActorAnimType)
		{
			case EActorAnimType.EAAT_Run:
			{
				break;
			}
			case EActorAnimType.EAAT_Fall:
			{
				StartCoroutine(AppearActors(bSimple, fDelayTime, fAppearIntervalTime, NGlobal.MPhase.ActorGroup.NeutralList));
				break;
			}
		}
	}

	/// <summary>
	/// 开启计时器
	/// </summary>
	public void BeginCheckTimer()
	{
		// The UI timer starts from TimeLimit truncated to int (59.9 becomes 59); since Enter
		// resets TimeLimit to 0, a mode must set it before this call.
		NContainerGame.Instance.InitPVPTimer((int)m_fTimeLimit);
		m_pCheckTimer = StartCoroutine(CheckTimer());
	}

	/// <summary>
	/// 结束关卡，返回值为true时用户点king agreen时，弹出请求结束可视化视频对话框
	/// </summary>
	/// <returns></returns>
	public virtual bool StateEndLevel()
	{
		// Always returns true after notifying the config.
		m_pConfig.StateEndLevel();
		return true;

	}

	/// <summary>
	/// 退出关卡，返回值为true时用户点king disagreen时，弹出请求退出可视化视频对话框
	/// </summary>
	/// <returns></returns>
	public virtual bool StateQuitLevel()
	{
		// Always returns true after notifying the config, as StateEndLevel does.
		m_pConfig.StateQuitLevel();
		return true;
	}

	/// <summary>
	/// 结束计时器
	/// </summary>
	public void EndCheckTimer()
	{
		// Elapsed time is reset and the UI closed even when no timer runs; the coroutine is
		// stopped only if one was started.
		m_fElapsedTime = 0.0f;
		NContainerGame.Instance.ClosePVPTimer();
		if (m_pCheckTimer != null)
		{
			StopCoroutine(m_pCheckTimer);
			m_pCheckTimer = null;
		}
	}

	/// <summary>
	/// 时间到了，玩家输了
	/// </summary>
	protected virtual void TimeUp()
	{
		// The quit goes through the global battle field object with a loss, then a tip shows the
		// text for key "361_pvp".
		NGlobal.MBattleField.QuitLevel(EBattleRes.EBR_Lose);
		NContainerGame.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("361_pvp"));
	}

	/// <summary>
	/// 进入关卡之后
	/// </summary>
	protected virtual void AfterBeginLevelAnim()
	{
		// The external callback runs first, then the config's own after-entry step.
		if (DGAfterBeginLevel != null)
		{
			DGAfterBeginLevel.Invoke();
		}
		m_pConfig.AfterBeginLevelAnim();
	}

	/// <summary>
	/// 每帧计算
	/// </summary>
	protected virtual void FixedUpdate()
	{
	}

	/// <summary>
	/// 烘焙完成
	/// </summary>
	protected virtual void FinishBake()
	{

	}

	/// <summary>
	/// 加密字符串 
	/// </summary>
	/// <param name="eBR"></param>
	/// <param name="sOtherString"></param>
	/// <returns></returns>
	protected string CreateMD5(EBattleRes eBR, string sOtherString)
	{
		// The hashed input is the serialized current team followed by the encoded result string.
		byte[] ownedCardBytes = OwnedCardBytes(NGlobal.MGame.nowPlayerTeam);
		// A win with sOtherString "abc" gives "1abc" followed by PrivateKey; a loss gives "0abc"
		// followed by the key.
		string sString = string.Format("{0}{1}{2}",
										(eBR == EBattleRes.EBR_Win ? "1" : "0"),
										sOtherString,
										NGlobal.MGame.PrivateKey);	
		// Encoding.Default depends on the platform, so non-ASCII characters in the string encode
		// according to that default.
		byte[] bytes2 = System.Text.Encoding.Default.GetBytes(sString);
		return NUtils.MD5(CombineByteArray(ownedCardBytes, bytes2));
	}

	/// <summary>
	/// OwnedCard序列化，注意MonsterDrop是序列化到帧上的
	/// </summary>
	/// <returns></returns>
	protected byte[] OwnedCardBytes(PlayerTeamIndex eIndex)
	{
		PlayerTeamResponse playerTeam = NGlobal.MGame.GetPlayerTeam(eIndex);
		// "3;;7;" yields [3, 7] because empty pieces are dropped; a non-numeric piece makes
		// int.Parse throw.
		int[] playerCardIds = playerTeam.PlayerCardIds.Split(';').Where(id => { return !string.IsNullOrEmpty(id); })
			.Select(id => { return int.Parse(id); }).ToArray();
		List<byte[]> bytes = new List<byte[]>();
		for (int i = 0; i < playerCardIds.Length; i++)
		{
			OwnedCardInfo ownedCardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfoById(playerCardIds[i]);

			//宠物，新手引导等可能没有ownedcards
			if (ownedCardInfo != null)
			{
				// Cards whose ActorId is EmptyActorID add no bytes.
				if (ownedCardInfo.ActorId != NConstValue.EmptyActorID)
				{
					bytes.Add(ownedCardInfo.ToByteArray());
				}
			}
			else
			{
				// An unknown card falls back to the attack info at the same position i, so
				// CurAttackInfoList must follow the PlayerCardIds order and be at least as long.
				bytes.Add(NGlobal.MBattleField.BattleFieldState.CurAttackInfoList[i].ToByteArray());
			}
		}
		return CombineByteArray(bytes.ToArray());
	}

	/// <summary>
	/// 合并字节
	/// </summary>
	/// <param name="pByteArray"></param>
	/// <returns></returns>
	protected byte[] CombineByteArray(params byte[][] pByteArray)
	{
		// Works in two passes, first summing lengths and then copying in argument order; arrays of
		// 3 and 2 bytes give 5 bytes, with the second starting at offset 3. No arrays give an
		// empty result.
		int byteLength = 0;
		for (int i = 0; i < pByteArray.Length; i++)
		{
			byteLength += pByteArray[i].Length;
		}

		byte[] pBytes = new byte[byteLength];
		int index = 0;
		for (int i = 0; i < pByteArray.Length; i++)
		{
			pByteArray[i].CopyTo(pBytes, index);
			index += pByteArray[i].Length;
		}
		return pBytes;
	}

	/// <summary>
	/// 挂载天赋
	/// </summary>
	/// <param name="pTalents"></param>
	/// <param name="pActor"></param>
	public static void ActionTalent(int[] pTalents, NActor pActor)
	{
		for (int i = 0; i < pTalents.Length; i++)
		{
			// Each talent id's action string is parsed and applied to the actor; ids missing from
			// FSkillInfoList are logged and skipped.
			NFSkillInfo pFSkillInfo = NGlobal.FSkillInfoList[pTalents[i]];
			if (pFSkillInfo != null)
			{
				NActionInfo[] pActionInfos = NSkill.String2NActionInfos(pFSkillInfo.ActionInfo);
				NGlobal.MAction.OnActions(pActionInfos, pActor);
			}
			else
			{
				NDebug.LogWarning("Can not find id {0} in FSkillInfoList", pTalents[i]);
			}
		}
	}

	/// <summary>
	/// 预渲染天赋
	/// </summary>
	public void PreBakeTalents(ref List<string> pEffectList, ref List<string> pAudioList)
	{
		// Loads the current phase's talent rows into the fields that AddTalents and
		// AddSceneTalents read, so this must run before those each phase.
		m_pAttackTalents = NGlobal.MBattleField.SysPhaseInfo.AttackTalents;
		m_pDefenceTalents = NGlobal.MBattleField.SysPhaseInfo.DefenceTalents;
		m_pSceneTalents = NGlobal.MBattleField.SysPhaseInfo.SceneTalents;

		// Summon IDs are gathered only within this call.
		List<int> pSummonIDList = new List<int>();
		if (m_pAttackTalents != null)
		{
			for (int i = 0; i < m_pAttackTalents.Length; i++)
			{
				PreBakeTalent(m_pAttackTalents[i], ref pEffectList, ref pAudioList, ref pSummonIDList);
			}
		}
		if (m_pDefenceTalents != null)
		{
			for (int i = 0; i < m_pDefenceTalents.Length; i++)
			{
				PreBakeTalent(m_pDefenceTalents[i], ref pEffectList, ref pAudioList, ref pSummonIDList);
			}
		}
	}

	/// <summary>
	/// 挂载天赋
	/// </summary>
	public void AddTalents()
	{
		if (m_pAttackTalents != null)
		{
			for (int i = 0; i < m_pAttackTalents.Length; i++)
			{
				// Talent row i goes to the i-th attacker, so AttackList must be at least as long
				// as the talent rows; defenders below follow the same rule.
				ActionTalent(m_pAttackTalents[i], NGlobal.MPhase.ActorGroup.AttackList[i]);
			}
		}
		if (m_pDefenceTalents != null)
		{
			for (int i = 0; i < m_pDefenceTalents.Length; i++)
			{
				ActionTalent(m_pDefenceTalents[i], NGlobal.MPhase.ActorGroup.DefenceList[i]);
			}
		}
	}
	/// <summary>
	/// 挂载场地天赋
	/// </summary>
	public void AddSceneTalents()
	{
		if (m_pSceneTalents != null)
		{
			for (int i = 0; i < m_pSceneTalents.Length; i++)
			{
				// Scene talent row i is attached to scene actor i from BFBake.
				ActionTalent(m_pSceneTalents[i], NGlobal.BFBake.m_pActorScenes[i]);
			}
		}
	}

	/// <summary>
	/// 预渲染天赋
	/// </summary>
	/// <param name="pTalents"></param>
	/// <param name="pEffectList"></param>
	/// <param name="pAudioList"></param>
	/// <param name="pSummonIDList"></param>
	protected void PreBakeTalent(int[] pTalents, ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
	{
		for (int i = 0; i < pTalents.Length; i++)
		{
			// Unknown ids are skipped here without a warning, unlike ActionTalent.
			NFSkillInfo pFSkillInfo = NGlobal.FSkillInfoList[pTalents[i]];
			if (pFSkillInfo != null)
			{
				NActorInfo.FSkillPreBake(pFSkillInfo, ref pEffectList, ref pAudioList, ref pSummonIDList);
			}
		}
	}

	/// <summary>
	/// 计算Prop的位置
	/// </summary>
	protected void CalculatePropPosition()
	{
		for (int i = 0; i < NGlobal.MPhase.ActorGroup.PropList.Count; i++)
		{
			// Each prop gets a different slot, because GetPropPosition marks each chosen slot as
			// taken.
			NGlobal.MPhase.ActorGroup.PropList[i].transform.position = GetPropPosition();
		}
	}

	/// <summary>
	/// 刷新滴答时间带来的UI效果
	/// </summary>
	/// <param name="fElapsedTime"></param>
	protected void RefreshElapsedTime(float fElapsedTime)
	{
		// A limit of 60 with 45 elapsed shows 15.
		float fOddTime = m_fTimeLimit - fElapsedTime;
		NContainerGame.Instance.ShowPVPTimerLabel(fOddTime);
	}

	/// <summary>
	/// 计时器
	/// </summary>
	/// <returns></returns>
	private IEnumerator CheckTimer()
	{
		bool bStart = true;
		while (bStart)
		{
			// Waits m_fTimeScale scaled seconds, which lasts one real second while Time.timeScale
			// equals m_fTimeScale as set by CurTimeScale; each tick adds 1 to the elapsed time.
			yield return new WaitForSeconds(m_fTimeScale);
			m_fElapsedTime += 1.0f;
			// With a limit of 3, ticks show 2, 1 and 0. The fourth tick pushes elapsed to 4, which
			// clamps back to 3, fires TimeUp and shows 0 again, so the timeout comes one tick
			// after the display reaches 0.
			if (m_fElapsedTime > m_fTimeLimit)
			{
				bStart = false;
				m_fElapsedTime = m_fTimeLimit;
				TimeUp();
			}
			RefreshElapsedTime(m_fElapsedTime);
		}
	}

	/// <summary>
	/// 获取道具的位置
	/// </summary>
	/// <returns></returns>
	private Vector3 GetPropPosition()
	{
		bool bValid = false;
		Vector3 vPos = Vector3.zero;
		// Keeps drawing until it hits a free slot, so at least one slot must still be free.
		while (!bValid)
		{
			// The random index is read as two decimal digits, tens for the scene and units for the
			// slot, so 37 is scene 3, slot 7.
			int iPropPositionIndex = (int)(NGlobal.CustomRandom.Value() * NConstValue.PropPosCount);
			int iIndex1 = iPropPositionIndex / 10;
			int iIndex2 = iPropPositionIndex - 10 * iIndex1;
			NActorScene pActorScene = NGlobal.BFBake.m_pActorScenes[iIndex1];
			bValid = pActorScene.ValidItems[iIndex2];
			if (bValid)
			{
				vPos = pActorScene.ItemPositions[iIndex2].ToV3();
				// The slot is marked taken so no later prop can land on it.
				pActorScene.ValidItems[iIndex2] = false;
			}
		}
		return vPos;
	}

	/// <summary>
	/// 瞬间出击
	/// </summary>
	/// <returns></returns>
	private IEnumerator AttackNow(Vector2 vDir)
	{
		//箭头向量
		vDir = vDir.normalized * NGlobal.ParameterInfo.ShowArrowStrength;
		//动画时间转换成帧数
		float fFrameCount = 30.0f * NGlobal.ParameterInfo.AimWaitForTarget;
		// Frames stand for time here: an AimWaitForTarget of 0.5 gives 15 frames, and the arrow
		// grows by 1/15 of the full vector per rendered frame. The real duration matches
		// AimWaitForTarget only at 30 fps.
		int iCurFrameCount = 1;
		while (iCurFrameCount <= fFrameCount)
		{
			float fStep = iCurFrameCount / fFrameCount;
			Vector2 vStepDir = fStep * vDir;
			NGlobal.MPhase.Dir(vStepDir);
			iCurFrameCount++;
			yield return null;
		}
		// After the arrow reaches full length and the set pause passes, the actor runs along the
		// full-strength vector.
		yield return new WaitForSeconds(NGlobal.ParameterInfo.ArrowWaitForTarget);
		NGlobal.MPhase.Run(vDir);
	}

	/// <summary>
	/// 英雄跑入关卡
	/// </summary>
	private void RunIntoLevel()
	{
		foreach (NActor pActor in NGlobal.MPhase.ActorGroup.AttackList)
		{
            // Every attacker appears, empty slots included; only non-empty ones turn to face up
            // and play the run animation.
            StartCoroutine(pActor.Appear());
            if (pActor.ActorInfo.ID == NConstValue.EmptyActorID)
            {
                continue;
            }
            (pActor as NActorHero).ChangeDir(Vector2.up);
            pActor.m_pAnimController.SetState(EAnimState.EAS_Run, false);
		}
	}

	/// <summary>
	/// 生物天而降
	/// </summary>
	/// <param name="fDelayTime"></param>
	/// <returns></returns>
	private IEnumerator AppearActors(bool bSimple, float fDelayTime, float fStepTime, List<NActor> pActorList)
	{
		// After the first delay, actors are staggered by fStepTime: a delay of 1 and a step of 0.2
		// bring three actors in at 1.0, 1.2 and 1.4 seconds.
		yield return new WaitForSeconds(fDelayTime);
		float fWaitTime = 0.0f;
		foreach (NActor pActor in pActorList)
		{
			StartCoroutine(AppearOneByOne(bSimple, fWaitTime, pActor));
			fWaitTime += fStepTime;
		}
	}

	/// <summary>
	/// 一个一个生物的天而降
	/// </summary>
	/// <param name="fWaitTime"></param>
	/// <param name="pActor"></param>
	/// <returns></returns>
	private IEnumerator AppearOneByOne(bool bSimple, float fWaitTime, NActor pActor)
	{
		yield return new WaitForSeconds(fWaitTime);
		// The effect and sound are skipped for empty slots or in simple mode, but Appear runs
		// either way.
		if ((pActor.ActorInfo.ID != NConstValue.EmptyActorID) && (!bSimple))
		{
			NGlobal.MEffect.PlayEffect(pActor.transform, NGlobal.ParameterInfo.AppearEffect, ESizeType.EST_0, Quaternion.identity);	
			NGlobal.MAudio.PlayAudio(NGlobal.ParameterInfo.AppearAudio, EAudioType.EAT_AudioClip);
		}
		StartCoroutine(pActor.Appear());
	}
}
