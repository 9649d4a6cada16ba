/*
 * Monster actor for defence battles, built on NActor. InitInfo loads the monster's table row by ID
 * and takes level, star and quality from the selected map, then InitMonsterInfo turns the table's
 * default/growth stat pairs into attributes. InitMonster then applies per-spawn data: wait counts,
 * facing, HP scaled by difficulty and by the battle field's ratio, model scale and collision size,
 * and finally the blood bar. CanSkill picks ready skills and caches them for StateFSkill. Damage
 * and Heal go through RefreshHP, which moves the actor to the dead state. StateDead then drops
 * treasure and lets the turn state count the kill.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public abstract class NActorMonster : NActor
{
	//Member
	//父脚本
	public Shader m_pDefenceShader = null;

	/// <summary>
	/// Actor info cast to NMonsterInfo in InitInfo; it is null when the actor info is some other
	/// type.
	/// </summary>
	protected NMonsterInfo m_pMonsterInfo = null;
	protected NSysMonster m_pSysMonster = null;
	 protected NMapInfo m_pMapInfo = null;
	protected NMonsterSpeakItem m_monsterSpeak = null;
	/// <summary>
	/// Per-spawn placement data set by InitMonster. RefreshHP, DropTreasure and Dead read it, so
	/// InitMonster must run before any of them.
	/// </summary>
	private NInstanceMonster m_pSysMonsterInfo = null;
	/// <summary>
	/// Key in m_pSADict of the last ready assemble found by CanSkill; StateFSkill increments that
	/// key's count in m_pSkillCountDict.
	/// </summary>
	private int m_iCurFSkillIndex;
	/// <summary>
	/// Skills from every assemble that was ready at the last CanSkill call; StateFSkill casts all
	/// of them at once.
	/// </summary>
	private NFSkill[] m_pCurFSkills = null;
	/// <summary>
	/// iTween argument tables built once in InitMonster and reused by StateHit: the first pushes
	/// the model out, the second brings it back.
	/// </summary>
	private Hashtable m_pBlowAway0 = null;
	private Hashtable m_pBlowAway1 = null;

	protected NActorMonster()
	{

	}
	//property
	public NInstanceMonster SysMonsterInfo
	{
		get
		{
			return m_pSysMonsterInfo;
		}
	}
	public NSysMonster MonsterInfo
	{
		get
		{
			return m_pSysMonster;
		}
	}

	protected override void InitInfo()
	{
		base.InitInfo();
		m_pMonsterInfo = m_pActorInfo as NMonsterInfo;
		m_pSysMonster = NGlobal.SysMonsterList[m_pMonsterInfo.ID];
		m_pMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID] as NMapInfo;
		// When the level has no map info, level, star and quality keep their earlier values and
		// InitMonsterInfo is skipped, so no attributes are computed from the table.
		if (m_pMapInfo == null)
		{
			NDebug.LogError("Can not find {0} in NGlobal.MapInfoList", NGlobal.MGame.SelectLevelID);
			return;
		}
		m_iLevel = m_pMapInfo.monsterRank;
		m_iStar = m_pMapInfo.monsterStar;
		m_iQuality = m_pMapInfo.monsterQuality;

		InitMonsterInfo();
	}

	protected virtual void InitMonsterInfo()
	{
		// Passes each stat's default and growth pair, plus the gold probability, to the base
		// SecondaryAttr; level, star and quality were set from the map just before.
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

	protected override void InitMoveInfo()
	{
		base.InitMoveInfo();
		// Monsters never walk, so only the collision size matching the physics shape is copied
		// into the mover.
		m_eMoveType = EMoveType.EMT_Static;

		switch (m_ePhysxType)
		{
			case EPhysxType.EPT_Circle:
			{
				m_pMove.Radius = m_fRadius;
				break; 
			}
			case EPhysxType.EPT_Rect:
			{
				m_pMove.Side = m_vSide;
				break;
			}
		}
	}

	protected override void InitUI()
	{
		base.InitUI();
		if (m_pBloodItem == null)
		{
			// The bar is bound only when exactly one NUIBlood3D sits under the radius item; with
			// none or several it stays null and later HP updates skip it. The start value is HP
			// over max HP, e.g. 300 / 600 gives 0.5.
			var pArr = m_pRadiusItem.GetComponentsInChildren<NUIBlood3D>(true);
			if (pArr.Length == 1)
			{
				m_pBloodItem = pArr[0];
				m_pBloodItem.Init(m_fRadius);
				m_pBloodItem.Value = m_fHP / (float)m_fOrigHP;
			}
		}
	}

	protected override void InitSkill(Dictionary<int, int[]> pIDDict = null, List<float> pCDList = null, List<int> pLevelList = null)
	{
		// With no skill IDs this only logs a warning and never calls base.InitSkill.
		if (m_pMonsterInfo.FSkillIDs != null)
		{
			int iCount = m_pMonsterInfo.FSkillIDs.Length;
			pIDDict = new Dictionary<int, int[]>();
			pCDList = new List<float>();
			pLevelList = new List<int>();
			m_pSkillCountDict = new Dictionary<int, int>();
			// Slot i gets skill IDs[i] and cooldown FSkillCDs[i], so FSkillCDs must be at least as
			// long as FSkillIDs. Every slot uses the map's monster rank as its level and starts
			// with a use count of 0.
			for (int i = 0; i < iCount; ++i)
			{
				pIDDict.Add(i, m_pMonsterInfo.FSkillIDs[i]);
				pCDList.Add(m_pMonsterInfo.FSkillCDs[i]);
				pLevelList.Add(m_pMapInfo.monsterRank);
				m_pSkillCountDict.Add(i, 0);
			}
			base.InitSkill(pIDDict, pCDList, pLevelList);
		}
		else
		{
			NDebug.LogWarning("{0} {1} has no skill!", m_pMonsterInfo.ID, m_pMonsterInfo.ElementName);
		}
	}

	/// <summary>
	/// Called once per spawned instance, after initialisation has filled m_pSADict and m_pModel. HP
	/// is scaled before InitUI runs at the end, so the blood bar starts from the final values.
	/// </summary>
	public void InitMonster(NInstanceMonster pSysMonsterInfo, int iIndex)
		{
		m_pSysMonsterInfo = pSysMonsterInfo;

			// 怪物实例ID
		m_sInstanceID = iIndex.ToString();

			// 尺寸系数
		m_eSizeType = m_pSysMonsterInfo.SizeType;
			foreach (KeyValuePair<int, NSkillAssemble> kvp in m_pSADict)
			{
				kvp.Value.SubWaitCount(m_pSysMonsterInfo.SubWaitCount);
			}

		// Both tables move in local space with the same duration. The second waits that same time
		// as its delay, so it starts as the first ends and pulls the model back to its local
		// origin.
		m_pBlowAway0 = new Hashtable();
		m_pBlowAway0.Add("position" , Vector3.zero);
		m_pBlowAway0.Add("time", NGlobal.ParameterInfo.BlowAwayTime);
		m_pBlowAway0.Add("easeType", iTween.EaseType.easeOutCubic);
		m_pBlowAway0.Add("islocal", true);

		m_pBlowAway1 = new Hashtable();
		m_pBlowAway1.Add("position", Vector3.zero);
		m_pBlowAway1.Add("delay", NGlobal.ParameterInfo.BlowAwayTime);
		m_pBlowAway1.Add("time", NGlobal.ParameterInfo.BlowAwayTime);
		m_pBlowAway1.Add("easeType", iTween.EaseType.easeInCubic);
		m_pBlowAway1.Add("islocal", true);

		m_qOrigQuat = m_pSysMonsterInfo.OrigQuat;
		m_pModel.transform.localRotation = m_qOrigQuat;

		// Every skill takes the spawn facing as its rotation, so skills aim where the model faces.
		foreach (var pSA in m_pSADict.Values)
		{
			foreach (var pFSkill in pSA.FSkills)
			{
				pFSkill.Rot = m_qOrigQuat.eulerAngles;
			}
		}

			// 根据难度修改怪物基础HP
		m_fHP = (float)m_fHP * m_pSysMonsterInfo.HPRatio;
		m_fOrigHP = m_fHP;

			// 进入战斗时，改变怪物的HP
		float iHpRatio = NGlobal.MBattleField.BattleFieldState.GetHPRatio(this);
		// A ratio above 1 is used as an absolute HP and a ratio up to 1 as a fraction. With a max
		// of 1500, a ratio of 0.4 gives 600 and a ratio of 250 gives 250. m_fOrigHP stays 1500 in
		// both cases.
		if (iHpRatio > 1.0f)
		{
			m_fHP = iHpRatio;
		}
		else
		{
			m_fHP = (float)m_fHP * iHpRatio;
		}

		// Scales the existing local scale uniformly, so the model's own proportions are kept.
		var fScale = Model.transform.localScale;
    	Model.transform.localScale = new Vector3(fScale.x * m_pSysMonsterInfo.Scale, fScale.y * m_pSysMonsterInfo.Scale, fScale.z * m_pSysMonsterInfo.Scale);

		// The collision size comes from the instance data. m_fRadius is updated too, so the blood
		// bar built by InitUI below uses the new radius.
		switch (m_pPhysx.m_eType)
		{
			case EPhysxType.EPT_Circle:
			{
				m_fRadius = m_pSysMonsterInfo.Radius;
				(m_pPhysx as NPhysxCircle).Radius = m_fRadius;
				break;
			}
			case EPhysxType.EPT_Rect:
			{
				m_vSide = m_pSysMonsterInfo.Side;
				(m_pPhysx as NPhysxRect).Side = m_vSide;
				break;
			}
		}
		m_pPhysx.RotateTo(m_qOrigQuat);
		
		InitUI();
	}

	protected override void InitModel()
	{
		base.InitModel();

		// Any material whose recorded shader is the attack shader gets the defence shader. The
		// recorded entry is updated as well, so later code reading the dictionary sees the defence
		// shader.
		var aRenders = m_pRendererDict.Keys.ToArray();
		for (int i = 0; i < aRenders.Length; ++i)
		{
			for (int j = 0; j < m_pRendererDict[aRenders[i]].Length; ++j)
			{
				if (m_pRendererDict[aRenders[i]][j].Equals(NGlobal.MUsefulObject.m_pAttackShader))
				{
					aRenders[i].materials[j].shader = NGlobal.MUsefulObject.m_pDefenceShader;
					m_pRendererDict[aRenders[i]][j] = NGlobal.MUsefulObject.m_pDefenceShader;
				}
			}
		}
	}

	//动作
	public override IEnumerator Appear()
	{
		// The appear count rises only after the whole WaitAppear sequence has finished.
		yield return StartCoroutine(WaitAppear());

		NGlobal.MPhase.DefenceAppearCount += 1;
	}

	//动作
	protected virtual IEnumerator WaitAppear()
	{
		// Timeline: wait BossAppearTime, play the spawn animation, start the renderer reveal in
		// parallel, enter Born, wait BossDropTime, then play the landing effect.
		yield return new WaitForSeconds(NGlobal.ParameterInfo.BossAppearTime);
		m_pAnimController.SetState(EAnimState.EAS_Spawn, false);

		StartCoroutine(ActiveBossRenderer());

		SetState(EActorState.EAS_Born);

		yield return new WaitForSeconds(NGlobal.ParameterInfo.BossDropTime);

		PlayEffect(NConstValue.OnLand, null);
	}

	//事件
	public virtual void ShowMonsterSpeak(ESpeakType m_speakType, bool needupdate)
	{
		// Speech only happens on the China client in offline games, and then only on a roll of
		// 1–100 at or below the configured probability; a value of 30 gives 30%.
		if (NGameConfig.ClientType != EClientType.China)
		{
			return;
		}

		if (NGlobal.MGame.IsOnline)
		{
			return;
		}

		int SpeakProbility = UnityEngine.Random.Range(1, 101);
		if (SpeakProbility > NGlobal.ParameterInfo.MonsterDailogProbability)
		{
			return;
		}

		// The bubble is taken from the container once and kept until Dead returns it.
		if (m_monsterSpeak == null)
		{
			m_monsterSpeak = NContainerGame.Instance.GetMonsterSpeak();
		}

		// At most two bubbles are counted globally; this method only ever raises MonsterSpeakNum.
		if (NContainerGame.Instance.MonsterSpeakNum < 2)
		{
			NContainerGame.Instance.MonsterSpeakNum++;
			m_monsterSpeak.SetSpeakLabel(m_speakType, this, needupdate);
		}
	}

	IEnumerator ActiveBossRenderer()
	{
		// Renderers are switched on BossDropAppearTime after the coroutine starts, counted from
		// the Born step in WaitAppear.
		yield return new WaitForSeconds(NGlobal.ParameterInfo.BossDropAppearTime);

		foreach (KeyValuePair<Renderer, Shader[]> kvp in m_pRendererDict)
		{
			kvp.Key.enabled = true;
		}
	}

	//完成
	public override void EnhanceUI(bool bEnhance)
	{
		base.EnhanceUI(bEnhance);
		if (m_pBloodItem != null)
		{
			m_pBloodItem.gameObject.SetActive(bEnhance);
		}
	}

	public override void Reset()
	{
		base.Reset();
		// Re-enables every recorded renderer and refills the blood bar to full.
		foreach (KeyValuePair<Renderer, Shader[]> kvp in m_pRendererDict)
		{
			kvp.Key.enabled = true;
		}
		if (m_pBloodItem != null)
		{
			m_pBloodItem.Value = 1.0f;
		}
	}

	//事件
	public override void Dead()
	{
		base.Dead();
		// The bubble is cleared and handed back to the container's pool so another monster can use
		// it.
		if (m_monsterSpeak != null)
		{
			m_monsterSpeak.Init();
			NContainerGame.Instance.RecoverMonsterSpeak(m_monsterSpeak);
			m_monsterSpeak = null;
		}

		PlayEffect(NConstValue.OnDie);
		PlayAudio(NConstValue.OnDie);
		// When the final boss phase's boss is already dead, no anger is dropped.
		if (NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_BossFinal && NGlobal.MPhase.ActiveBoss.CurState == EActorState.EAS_Dead)
		{
			return;
		}
		// The drop count is indexed by size type minus one, e.g. size type 2 reads element 1.
		var iArray = NGlobal.ParameterInfo.SizeDropAngers;
		int iCount = iArray[(int)m_eSizeType - 1];
		for (int i = 0; i < iCount; ++i)
		{
			DropAnger(NConstValue.AngerTypeAttack1);
		}
	}

	//属性
	public override float[] CurCDs
	{
		get
		{
			// The order follows m_pSADict enumeration. The setter assigns in the same order, so an
			// array taken from the getter can be written back; the setter needs at least one entry
			// per assemble.
			var pCDList = new List<float>();
			foreach (var kvp in m_pSADict)
			{
				pCDList.Add(kvp.Value.CD);
			}
			return pCDList.ToArray();
		}
		set
		{
			var pCDList = new List<float>(value);
			int index = 0;
			foreach (var kvp in m_pSADict)
			{
				kvp.Value.CD = pCDList[index];
				index++;
			}
		}
	}

	public override bool CanSkill()
	{
		// The base result is ignored; silence or stun alone block skills here.
		base.CanSkill();
		if (m_bSilence || m_bStun)
			return false;

		bool SkillResult = false;
		List<NFSkill> SkillList = new List<NFSkill>();

		// Gathers ready skills from every assemble. The cached list is overwritten on each call
		// and is empty when nothing is ready.
		foreach (var kvp in m_pSADict)
		{
			NFSkill[] pArr = kvp.Value.CanSpell();
			if (pArr != null)
			{
				SkillResult = true;
				m_iCurFSkillIndex = kvp.Key;
				for (int i = 0; i < pArr.Length; ++i)
				{
					SkillList.Add(pArr[i]);
				}
			}
		}
		m_pCurFSkills = SkillList.ToArray();

		return SkillResult;
	}

	protected override void UpdateRenderers()
	{
		base.UpdateRenderers();
		UpdateMeltRenderers();
	}

	protected override void RefreshHP()
	{
		base.RefreshHP();
		// Dead actors show 0, so negative HP never gives a negative bar value.
		float fDis = m_fHP / (float)m_fOrigHP;
		bool bDead = m_fHP <= 0f;
		fDis = bDead ? 0f : fDis;

		// Bosses send integer HP to the boss panel; other monsters update the 3D bar when one is
		// bound.
		if (m_pSysMonsterInfo.Type == EMonsterType.EMT_Boss)
		{
			NContainerGame.Instance.panelBoss.Blood.TargetBloodValue = (int)m_fHP;
		}
		else if (m_pBloodItem != null)
		{
			m_pBloodItem.Value = fDis;
		}
		// The guard keeps the dead state from being entered twice.
		if (bDead && m_eCurState != EActorState.EAS_Dead)
		{
			SetState(EActorState.EAS_Dead);
		}
	}

	//事件
	protected override void Heal(params object[] pParams)
	{
		base.Heal(pParams);

		// The first parameter must be a boxed float. It is cut to an int only for display.
		float iOffset = (float)pParams[0];

		ShowHealNum((int)iOffset);

		RefreshHP();
	}

	//事件
	protected override void Damage(params object[] pParams)
	{
		base.Damage(pParams);
		// Parameters are amount, number type and buff type, unboxed with exact casts, so callers
		// must pass exactly those types.
		float iOffset = (float)pParams[0];
		ENumType eDamageType = (ENumType)pParams[1];
		EBuffType eBuffDamageType = (EBuffType)pParams[2];
		ShowDamageNum(
			iOffset, 
			eDamageType,
			0f,
			0f,
			ActorSide,
			eBuffDamageType);
		NContainerGame.Instance.AddCombo();

		RefreshHP();
		// A living monster adds the absolute damage to its total and plays the hit animation. A
		// dead one plays the dead-hit animation unless its lose animation is already showing.
		if (m_eCurState != EActorState.EAS_Dead)
		{
			m_fBearDamage += Mathf.Abs(iOffset);
			m_pAnimController.SetState(EAnimState.EAS_Hit, true);
		}
		else if (m_pAnimController.CurAnimState != EAnimState.EAS_Lose)
		{
			m_pAnimController.SetState(EAnimState.EAS_DeadHit, true);
		}
	}

	//继承
	protected virtual void DeadAnim()
	{}

	protected virtual void DropTreasure()
	{
		// isdrop is cleared first and set if any drop succeeds. Each entry's value is a repeat
		// count, and every drop uses TreasureID whatever the entry's key.
		NContainerGame.Instance.isdrop = false;
		foreach (var kvp in m_pSysMonsterInfo.DefenceDrop.DropDict)
		{
			for (int i = 0; i < kvp.Value; ++i)
			{
				if (NGlobal.MDrop.DropTreasure(NConstValue.TreasureID, transform.position, true))
				{
					NContainerGame.Instance.isdrop = true;
				}
			}
		}
	}

	protected override void StateBorn(NIntent nParams)
	{
		base.StateBorn(nParams);
		// Born passes straight into Sleep, the monster's idle state.
		SetState(EActorState.EAS_Sleep);
	}

	//事件
	protected override void StateDead(NIntent nParams)
	{
		base.StateDead(nParams);
		DropTreasure();
		// Drops happen before the turn state counts this kill.
		NGlobal.BFTurnState.CalculateTurn(this);
	}

	//事件
	protected override void StateHit(NIntent nParams)
	{
		base.StateHit(nParams);
		bool bBlowAway = nParams.Value<bool>("BlowAway");
		Vector2 vHitDir = nParams.Value<Vector2>("HitDir");
		if (m_fHP > 0f)
		{
			if (bBlowAway)
			{
				GameObject pGO = Model.gameObject;
				// Push distance is indexed by size type directly, not minus one. The hit
				// direction's x and y map onto the model's local x and z.
				float fRadius = NGlobal.ParameterInfo.BlowAwayDistances[(int)m_eSizeType];
				m_pBlowAway0["position"] = new Vector3(vHitDir.x * fRadius, 0f, vHitDir.y * fRadius);
				iTween.MoveTo(pGO, m_pBlowAway0);
				m_pBlowAway1["position"] = Vector3.zero;
				iTween.MoveTo(pGO, m_pBlowAway1);
			}
			// A living monster returns to Sleep by direct assignment, without running SetState's
			// handlers.
			m_eCurState = EActorState.EAS_Sleep;
		}
		
		if (m_eCurState == EActorState.EAS_Dead)
		{
			DeadAnim();
		}
	}
	
	protected override void StateFSkill(NIntent nParams)
	{
		base.StateFSkill(nParams);
		if (m_fHP > 0f)
		{
			// Increments the use count for the cached slot and casts every skill cached by the
			// last CanSkill. If HP is gone, the actor moves to the dead state instead.
			m_pSkillCountDict[m_iCurFSkillIndex]++;
			ActionFSkillNow(m_pCurFSkills);
		}
		else if (m_eCurState != EActorState.EAS_Dead)
		{
			SetState(EActorState.EAS_Dead);
		}
	}
	
	protected override void ChangeCD(params object[] pParams)
	{
		base.ChangeCD(pParams);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		m_pDefenceShader = null;
		m_monsterSpeak = null;
	}
}
