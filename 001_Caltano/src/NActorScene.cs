/*
 * Scene object actor. Its Init runs only the info, skill, effect, audio, physics and buff-info
 * steps, with no model, move or UI setup, and starts asleep and inactive. Active starts or stops a
 * looping effect. While active, skill state casts slot 0's skills on the hero and collisions play
 * an effect; while inactive, skill state returns to Sleep. Refresh rebuilds the physics line and
 * spreads item positions along a line pushed out from it, marking each one as valid.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class NActorScene : NActor
{
	//Member
	//父脚本
	//mainChild
	private bool m_bActive;
	private NEffectAssemble m_pActiveEA;
	private NMonsterInfo m_pMonsterInfo = null;
	private NSysMonster m_pSysMonster = null;
	private NMapInfo m_pMapInfo = null;
	private Vector2[] m_pItemPositions = null;
	private bool[] m_pValidItems = null;
	private NLine m_pItemLine = default(NLine);

	//构造函数
	public NActorScene()
	{}

	//property
	public bool Active
	{
		set
		{
			m_bActive = value;
			if (m_bActive)
			{
				// The effect is started only once; setting Active again while active keeps the
				// running effect.
				if (m_pActiveEA == null)
				{
					m_pActiveEA = PlayEffect(NConstValue.OnActive, transform);
				}
			}
			else
			{
				StopEffect(m_pActiveEA, false);
				m_pActiveEA = null;
			}
		}
	}
	public Vector2[] ItemPositions
	{
		get
		{
			return m_pItemPositions;
		}
	}
	public bool[] ValidItems
	{
		get
		{
			return m_pValidItems;
		}
	}

	//功能
	public void Refresh()
	{
		NPhysxLine pLine = m_pPhysx as NPhysxLine;
		pLine.Refresh();

		// One quarter of PropPosCount positions, e.g. 16 gives 4.
		int iCount = NConstValue.PropPosCount / 4;
		m_pItemPositions = new Vector2[iCount];
		m_pValidItems = new bool[iCount];
		// Both ends move PropOffset × 1.414 along the line's normal at origin rotated by −45° and
		// +45°.
		Vector2 vNrm = pLine.GetNrm(Vector2.zero).normalized;
		Vector2 vDir0 = vNrm.Rotate(-45.0f);
		Vector2 vDir1 = vNrm.Rotate(45.0f);
		Vector2 vStart = pLine.VStart + vDir0 * NConstValue.PropOffset * 1.414f;
		Vector2 vEnd = pLine.VEnd + vDir1 * NConstValue.PropOffset * 1.414f;
		float fDis = Vector2.Distance(vStart, vEnd);
		m_pItemLine = new NLine(vStart, vEnd);
		for (int i = 0; i < iCount; ++i)
		{
			// Positions are evenly spaced from the start and the end point is left out. With 4
			// items over a distance of 8 they sit at 0, 2, 4 and 6.
			m_pItemPositions[i] = vStart + m_pItemLine.Dir * ((float)i / (float)iCount * fDis);
			m_pValidItems[i] = true;
		}
	}

	//初始化
	public override void Init(NActorInfo pInfo, NModel pModel)
	{
		m_pActorInfo = pInfo;
		InitInfo();
		InitSkill();
		InitEffect();
		InitAudio();
		InitPhysx();
		InitBuffInfo();

		m_eCurState = EActorState.EAS_Sleep;
		m_eLastState = EActorState.EAS_Sleep;
		m_vOrigPos = transform.position;

		m_bActive = false;
	}

	protected override void InitInfo()
	{
		base.InitInfo();

		m_pMonsterInfo = m_pActorInfo as NMonsterInfo;
		m_pSysMonster = NGlobal.SysMonsterList[m_pMonsterInfo.ID];

		m_pMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID] as NMapInfo;

		m_iLevel = m_pMapInfo.monsterRank;
		m_iStar = m_pMapInfo.monsterStar;
		m_iQuality = m_pMapInfo.monsterQuality;

		SecondaryAttr(
			m_pSysMonster.HPDefault, m_pSysMonster.HPGrowth,
			m_pSysMonster.PAttackDefault, m_pSysMonster.PAttackGrowth,
			m_pSysMonster.MAttackDefault, m_pSysMonster.MAttackGrowth,
			m_pSysMonster.PDefenceDefault, m_pSysMonster.PDefenceGrowth,
			m_pSysMonster.MDefenceDefault, m_pSysMonster.MDefenceGrowth,
			m_pSysMonster.PCritDefault, m_pSysMonster.PCritGrowth,
			m_pSysMonster.MCritDefault, m_pSysMonster.MCritGrowth,
			m_pSysMonster.PPenetrationDefault, m_pSysMonster.PPenetrationGrowth,
			m_pSysMonster.MPenetrationDefault, m_pSysMonster.MPenetrationGrowth,
			m_pSysMonster.PLeechDefault, m_pSysMonster.PLeechGrowth,
			m_pSysMonster.MLeechDefault, m_pSysMonster.MLeechGrowth,
			m_pSysMonster.GoldProb);
	}

	protected override void InitSkill(Dictionary<int, int[]> pIDDict = null, List<float> pCDList = null, List<int> pLevelList = null)
	{
		//先销毁之前的
		var aFS = gameObject.GetComponents<NFSkill>();
		// Existing NFSkill components are destroyed before new ones are built. Unity defers
		// Destroy to the end of the frame.
		for (int i = aFS.Length - 1; i >= 0; --i)
		{
			Destroy(aFS[i]);
		}

		// With null or empty skill IDs no assemble is created, so StateFSkill's lookup of key 0
		// would fail.
		if (m_pMonsterInfo.FSkillIDs != null && m_pMonsterInfo.FSkillIDs.Length != 0)
		{
			int iCount = m_pMonsterInfo.FSkillIDs.Length;
			pIDDict = new Dictionary<int, int[]>();
			pCDList = new List<float>();
			pLevelList = new List<int>();
			for (int i = 0; i < iCount; ++i) 
			{
				pIDDict.Add(i, m_pMonsterInfo.FSkillIDs[i]);
				pCDList.Add(0.0f);
				pLevelList.Add(m_pMapInfo.monsterRank);
			}
			base.InitSkill(pIDDict, pCDList, pLevelList);
		}
	}

	protected override void StateFSkill(NIntent nParams)
	{
		base.StateFSkill(nParams);
		if (m_bActive)
		{
			NActor pNActorHero = nParams.Value<NActor>("NActorHero");
			ActionFSkillNow(m_pSADict[0].FSkills, pNActorHero, true);
		}
		else
		{
			SetState(EActorState.EAS_Sleep);
		}
	}

	//事件
	protected override void StateHit(NIntent nParams)
	{
		base.StateHit(nParams);
		Vector3 vPos = nParams.Value<Vector3>("CollisionPos");
		if (m_bActive)
		{
			PlayEffect(NConstValue.OnCollision, vPos, Quaternion.identity);
		}
	}
}
