/*
 * Summoned battle actor whose stats come from a summon table entry, scaled by its owner's stats
 * when the owner is a hero, a monster, or a summon that carries monster info. InitSummon must be
 * called after creation. It sets the turn lifetime, scales the stats, hooks the owner's DGDead
 * event, sets attributes, enters Born (which moves straight to Sleep), applies talents, then
 * builds skills and the blood bar. Each ResetTurn uses up one turn of lifetime, and CanSkill
 * gathers castable skills into m_pCurFSkills for StateFSkill and FSkillSumTime. Damage and Heal
 * refresh the bar, and RefreshHP moves the actor to Dead once HP reaches zero.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using com.norbelio.common.proto.client;

public sealed class NActorSummon : NActor
{
	public NSysMonster FromMonsterActor
	{
		get
		{
			return m_pFromMonsterActor;
		}
	}
	private NRingInfo m_pRingInfo = null;							// ringInfo table
	/// <summary>
	/// Remaining lifetime in ResetTurn calls; ResetTurn decrements it and kills the summon at zero
	/// or below.
	/// </summary>
	private int m_iCurTurn = 0;										// curTurn
	private NSummonInfo m_pSummonInfo = null;						// curSummonInfo
	private NFSkill[] m_pCurFSkills = null;							// curFSkill
	
	private NActor m_pFrom = null;									// owner actor
	private NSysMonster m_pFromMonsterActor = null;					// owner actor info
	
	
	// 只增不减 创建过的召唤物数量 用作中间变量
	private static int m_iSummonCount = 0;
	
	public NActorSummon()
	{
		
	}
	
	// 初始化
	public void InitSummon(NActor pFrom,
		NRingInfo pRingInfo, int iLevel, int iStar, int iQuality)
	{
		m_pRingInfo = pRingInfo;
		// With TurnCount = 3 the summon dies on the 2nd ResetTurn in a Defence game and on the 4th
		// otherwise. With TurnCount = 1 both formulas give 0, so the first ResetTurn kills it.
		if ((NGlobal.MBattleField.BattleFieldState.GameType & EGameType.EGT_Defence) > 0)
		{
			m_iCurTurn = m_pRingInfo.TurnCount - 1;	
		}
		else
		{
			m_iCurTurn = m_pRingInfo.TurnCount * 2 - 2;
		}
		
		// Joins the GameObject name with the static counter, which is incremented only afterwards,
		// so successive summons get counter values 0, 1, 2 and so on.
		m_sInstanceID = NUtils.FormatStringValue(
			name, m_iSummonCount);
		++m_iSummonCount;
		m_iLevel = iLevel;
		m_iStar = iStar;
		m_iQuality = iQuality;
		// Summon table entry chosen by the ring's SummonActor id; its defaults and growths are
		// read below, either as final values or as multipliers.
		m_pSummonInfo = NGlobal.SummonInfoList[m_pRingInfo.SummonActor];
		
		// These start as the table's own values; the owner branches below turn them into factors
		// applied to the owner's stats.
		float fHPDefault = m_pSummonInfo.HPDefault;
		float fHPGrowth = m_pSummonInfo.HPGrowth;
		float fPADefault = m_pSummonInfo.PAttackDefault;
		float fPAGrowth = m_pSummonInfo.PAttackGrowth;
		float fMADefault = m_pSummonInfo.MAttackDefault;
		float fMAGrowth = m_pSummonInfo.MAttackGrowth;
		float fPDDefault = m_pSummonInfo.PDefenceDefault;
		float fPDGrowth = m_pSummonInfo.PDefenceGrowth;
		float fMDDefault = m_pSummonInfo.MDefenceDefault;
		float fMDGrowth = m_pSummonInfo.MDefenceGrowth;
		
		// calculate my assist info
		if (pFrom is NActorHero)
		{
			// For a hero owner only the five defaults are scaled by the card stats, and the
			// growths stay the summon's own. Example: Blood 1000, BloodOffset 200 and HPDefault
			// 0.5 give 600.
			OwnedCardInfo heroInfo = (pFrom as NActorHero).ownedCardInfo;
			fHPDefault = (heroInfo.Blood + heroInfo.BloodOffset) * fHPDefault;
			fPADefault = heroInfo.PhysicalAttack * fPADefault;
			fMADefault = heroInfo.MagicAttack * fMADefault;
			fPDDefault = heroInfo.PhysicalDefence * fPDDefault;
			fMDDefault = heroInfo.MagicDefence * fMDDefault;
			
		}
		else if (pFrom is NActorMonster)
		{
			// For a monster owner both defaults and growths are multiplied. A new NSysMonster
			// filled by Clone is kept in m_pFromMonsterActor, so a summon created by this summon
			// takes the next branch.
			NSysMonster pActorInfo = (pFrom as NActorMonster).MonsterInfo;
			m_pFromMonsterActor = new NSysMonster();
			m_pFromMonsterActor.Clone(pActorInfo);
			
			fHPDefault = pActorInfo.HPDefault * fHPDefault;	
			fHPGrowth = pActorInfo.HPGrowth * fHPGrowth;
			fPADefault = pActorInfo.PAttackDefault * fPADefault;
			fPAGrowth = pActorInfo.PAttackGrowth * fPAGrowth;
			fMADefault = pActorInfo.MAttackDefault * fMADefault;
			fMAGrowth = pActorInfo.MAttackGrowth * fMAGrowth;
			fPDDefault = pActorInfo.PDefenceDefault * fPDDefault;
			fPDGrowth = pActorInfo.PDefenceGrowth * fPDGrowth;
			fMDDefault = pActorInfo.MDefenceDefault * fMDDefault;
			fMDGrowth = pActorInfo.MDefenceGrowth * fMDGrowth;
		}
		else if (pFrom is NActorSummon && (pFrom as NActorSummon).FromMonsterActor != null)
		{
			// For a summon owner, its monster info is passed one level further down the chain. A
			// summon owned by a summon without monster info (one from a hero) keeps the unscaled
			// table values.
			NSysMonster pActorInfo = (pFrom as NActorSummon).FromMonsterActor;
			m_pFromMonsterActor = new NSysMonster();
			m_pFromMonsterActor.Clone(pActorInfo);
			
			fHPDefault = pActorInfo.HPDefault * fHPDefault;	
			fHPGrowth = pActorInfo.HPGrowth * fHPGrowth;
			fPADefault = pActorInfo.PAttackDefault * fPADefault;
			fPAGrowth = pActorInfo.PAttackGrowth * fPAGrowth;
			fMADefault = pActorInfo.MAttackDefault * fMADefault;
			fMAGrowth = pActorInfo.MAttackGrowth * fMAGrowth;
			fPDDefault = pActorInfo.PDefenceDefault * fPDDefault;
			fPDGrowth = pActorInfo.PDefenceGrowth * fPDGrowth;
			fMDDefault = pActorInfo.MDefenceDefault * fMDDefault;
			fMDGrowth = pActorInfo.MDefenceGrowth * fMDGrowth;
		}
		
		if (m_pSummonInfo == null)
		{
			NDebug.LogError(
				"Can not find id {0} in SummonInfoList", m_pRingInfo.SummonActor);		
		}
		
		// StateDead removes this handler and clears m_pFrom, so the owner is referenced only until
		// the summon dies.
		m_pFrom = pFrom;
		m_pFrom.DGDead += DeadWithOwner;
		
		// set quaternion
		m_qOrigQuat = (m_eActorSide == EActorSide.EAS_Attack ?
			NConstValue.AttackQuat : NConstValue.DefenceQuat);
		// The model may not exist yet. When it does, it turns to face its side, and its current
		// scale is multiplied by the table's Scale.
		if (m_pModel!=null)
		{
			m_pModel.transform.localRotation = m_qOrigQuat;
			m_pModel.transform.localScale *= m_pSummonInfo.Scale;
		}
		
		// set attr
		SecondaryAttr(fHPDefault, fHPGrowth,
			fPADefault, fPAGrowth,
			fMADefault, fMAGrowth,
			fPDDefault, fPDGrowth,
			fMDDefault, fMDGrowth,
			m_pSummonInfo.PCritDefault, m_pSummonInfo.PCritGrowth,
			m_pSummonInfo.MCritDefault, m_pSummonInfo.MCritGrowth,
			m_pSummonInfo.PPenetrationDefault, m_pSummonInfo.PPenetrationGrowth,
			m_pSummonInfo.MPenetrationDefault, m_pSummonInfo.MPenetrationGrowth,
			m_pSummonInfo.PLeechDefault, m_pSummonInfo.PLeechGrowth,
			m_pSummonInfo.MLeechDefault, m_pSummonInfo.MLeechGrowth,
			m_pSummonInfo.GoldProb);
		
		// The HP right after the attributes are set becomes the 100% value that RefreshHP divides
		// by for the blood bar.
		m_fOrigHP = m_fHP;
		
		// init state
		SetState(EActorState.EAS_Born);
		
		// do talent
		if (null != m_pSummonInfo.Talents)
		{
			// Talents are applied before skills are built.
			NBattleFieldState.ActionTalent(m_pSummonInfo.Talents, this);
		}
		
		// init skill
		InitSkill();
		// This runs after InitSkill, so each skill assemble in m_pSADict has its wait count
		// reduced by the table's SubWaitCount.
		foreach(var pSkillAssemble in m_pSADict)
		{
			pSkillAssemble.Value.SubWaitCount(m_pSummonInfo.SubWaitCount);	
		}
		
		// init ui
		InitUI();
	}
	
	/// <summary>
	/// Ignores the passed arguments and builds them from the summon table: slot i gets
	/// FSkillIDs[i], FSkillCDs[i] and the summon's level. FSkillCDs must be at least as long as
	/// FSkillIDs. When the entry or FSkillIDs is null, the base is not called at all.
	/// </summary>
	protected override void InitSkill(System.Collections.Generic.Dictionary<int, int[]> pIDDict = null,
		System.Collections.Generic.List<float> pCDList = null,
		System.Collections.Generic.List<int> pLevelList = null)
	{
		if (m_pSummonInfo != null && m_pSummonInfo.FSkillIDs != null)
		{
			int iCount = m_pSummonInfo.FSkillIDs.Length;
			pIDDict = new System.Collections.Generic.Dictionary<int, int[]>();
			pCDList = new System.Collections.Generic.List<float>();
			pLevelList = new System.Collections.Generic.List<int>();
			
			for (int i = 0; i < iCount; ++i)
			{
				pIDDict.Add(i, m_pSummonInfo.FSkillIDs[i]);
				pCDList.Add(m_pSummonInfo.FSkillCDs[i]);
				pLevelList.Add(m_iLevel);
			}
			
			base.InitSkill(pIDDict, pCDList, pLevelList);
		}
	}
	
	/// <summary>
	/// Takes the first NUIBlood3D under m_pRadiusItem, inactive ones included, only if no bar is
	/// set yet, and starts it full. At least one such child must exist.
	/// </summary>
	protected override void InitUI()
	{
		base.InitUI();
		if (m_pBloodItem == null)
		{
			m_pBloodItem = m_pRadiusItem.GetComponentsInChildren<NUIBlood3D>(true)[0];
			m_pBloodItem.Init(m_fRadius);
			m_pBloodItem.Value = 1.0f;
		}
	}
	
	/// <summary>
	/// The blood bar is shown only while the UI is enhanced.
	/// </summary>
	public override void EnhanceUI (bool bEnhance)
	{
		base.EnhanceUI (bEnhance);
		if (m_pBloodItem != null)
		{
			m_pBloodItem.gameObject.SetActive(bEnhance);	
		}
	}
	
	/// <summary>
	/// Example: m_iCurTurn 1 becomes 0 here, and the summon is set Dead.
	/// </summary>
	public override void ResetTurn()
	{
		base.ResetTurn ();
		
		--m_iCurTurn;
		if (m_iCurTurn <= 0)
		{
			SetState(EActorState.EAS_Dead, null);
		}
	}
	
	/// <summary>
	/// The base death logic runs before BeforeDead.
	/// </summary>
	public override void Dead()
	{
		base.Dead();
		BeforeDead();
	}
	
	public void DeadWithOwner()
	{
	}
	
	/// <summary>
	/// Collision radius and physics circle (below) both take the move info radius. The physics
	/// object must be an NPhysxCircle.
	/// </summary>
	protected override void InitMoveInfo()
	{
		base.InitMoveInfo();
		m_fRadius = m_pMoveInfo.Radius;
	}
	
	protected override void InitPhysx ()
	{
		base.InitPhysx ();
		(m_pPhysx as NPhysxCircle).Radius = m_pMoveInfo.Radius;
	}
	
	/// <summary>
	/// Every material on each renderer key that has a _Silhouette property gets the global
	/// silhouette colour.
	/// </summary>
	protected override void InitModel()
	{
		base.InitModel();
		SetVisible(true);

		// set color
		var pRenderers = m_pRendererDict.Keys.ToArray();
		for (int i = 0; i < pRenderers.Length; ++i)
		{
			for (int j = 0; j < pRenderers[i].materials.Length; ++j)
            {
                if (pRenderers[i].materials[j].HasProperty("_Silhouette"))
                {
                    pRenderers[i].materials[j].SetColor(
                        "_Silhouette", NGlobal.ParameterInfo.SilhouetteColor);
                }
            }
		}
	}
	
	/// <summary>
	/// A living summon casts the skills CanSkill collected. A dead one is forced into Dead if
	/// needed, and its turn is handed to the turn state.
	/// </summary>
	protected override void StateFSkill(NIntent nParams)
	{
		base.StateFSkill(nParams);
		
		if (m_fHP > 0)
		{
			ActionFSkillNow(m_pCurFSkills);
		}
		else
		{
			if (m_eCurState != EActorState.EAS_Dead)
			{
				SetState(EActorState.EAS_Dead);
			}
			NGlobal.BFTurnState.CalculateTurn(this);
		}
	}
	
	/// <summary>
	/// Forces HP to 0 so the bar empties, plays Lose without refresh, and unhooks the owner's death
	/// event.
	/// </summary>
	protected override void StateDead(NIntent nParams)
	{
		base.StateDead(nParams);
		
		m_fHP = 0;
		RefreshHP();
		
		// anim
		m_pAnimController.SetState(EAnimState.EAS_Lose, false);
		
		m_pFrom.DGDead -= DeadWithOwner;
		m_pFrom = null;
	}
	
	/// <summary>
	/// Born is only a pass-through state that moves straight to Sleep.
	/// </summary>
	protected override void StateBorn(NIntent nParams)
	{
		base.StateBorn(nParams);
		
		SetState(EActorState.EAS_Sleep);
	}
	
	/// <summary>
	/// Total time of the skills gathered by the last CanSkill, or 0 before any. Example: skills
	/// with (delay 0.5, duration 1.0) and (0.2, 0.3) give 2.0.
	/// </summary>
	public float FSkillSumTime()
	{
		if (m_pCurFSkills == null)
		{
			return 0.0f;
		}
		
		var fSum = m_pCurFSkills.Select(fSkill =>
			{
				return fSkill.DelayTime + fSkill.Duration;
			}).Sum();
		return fSum;
	}
	
	/// <summary>
	/// The setter pairs values with entries in the same enumeration order the getter uses, so a
	/// round trip restores each CD. The value needs at least one element per skill assemble.
	/// </summary>
	public override float[] CurCDs 
	{
		get
		{
			var pList = new System.Collections.Generic.List<float>();
			foreach(var pSkillAssembleItem in m_pSADict)
			{
				pList.Add(pSkillAssembleItem.Value.CD);	
			}
			return pList.ToArray();
		}
		set
		{
			var pList = new System.Collections.Generic.List<float>(value);
			int index = 0;
			foreach(var pSkillAssembleItem in m_pSADict)
			{
				pSkillAssembleItem.Value.CD = pList[index];
				++index;
			}
		}
	}
	
	/// <summary>
	/// The base result is discarded, and silence or stun blocks casting. Otherwise it returns true
	/// when any assemble returns a non-null list, and m_pCurFSkills becomes all returned skills
	/// combined.
	/// </summary>
	public override bool CanSkill()
	{
		base.CanSkill();

		if (m_bSilence || m_bStun)
		{
			return false;	
		}

		bool bOk = false;
		var pSkills = new System.Collections.Generic.List<NFSkill>();
		foreach(var skillAssemblePair in m_pSADict)
		{
			// can spell
			var pCurSkills = skillAssemblePair.Value.CanSpell();
			if (pCurSkills != null)
			{
				bOk = true;
				foreach(var pSkill in pCurSkills)
				{
					pSkills.Add(pSkill);
				}
			}
		}

		m_pCurFSkills = pSkills.ToArray();

		return bOk;
	}

	/// <summary>
	/// After the wait, the attack side sleeps. The defence side sleeps in PVP, or calculates the
	/// turn in a Defence game; PVP is tested first, so a game type with both flags sleeps.
	/// </summary>
	protected override System.Collections.IEnumerator WaitFSkillEnd(float fWaitTime)
	{
		yield return new WaitForSeconds(fWaitTime);

		if (m_eActorSide == EActorSide.EAS_Attack)
		{
			SetState(EActorState.EAS_Sleep);
		}
		else if (m_eActorSide == EActorSide.EAS_Defence)
		{
			// defence
			if ((NGlobal.MBattleField.BattleFieldState.GameType & EGameType.EGT_PVP) > 0)
			{
				SetState(EActorState.EAS_Sleep);
			}
			else if ((NGlobal.MBattleField.BattleFieldState.GameType &
				EGameType.EGT_Defence) > 0)
			{
				CalculateTurn();
			}
			else
			{
				NDebug.LogError(
					"NGlobal.MBattleField.BattleFieldState.GameType is wrong!");
			}
		}
	}
	
	/// <summary>
	/// Adds the melt renderer update after the base renderer update.
	/// </summary>
	protected override void UpdateRenderers ()
	{
		base.UpdateRenderers ();
		UpdateMeltRenderers();
	}
	
	protected override void Heal(params object[] pParams)
	{
		base.Heal(pParams);
		RefreshHP();
	}
	
	/// <summary>
	/// pParams holds [0] the float amount, [1] a boxed int number type and [2] a boxed int buff
	/// type. Each hit shows the number, adds a combo and refreshes the bar. A living summon plays
	/// Hit; a dead one plays DeadHit unless Lose is already playing.
	/// </summary>
	protected override void Damage(params object[] pParams)
	{
		base.Damage(pParams);
		
		float fNum = (float)pParams[0];
		ENumType eNumType = (ENumType)(int)pParams[1];
		EBuffType eBuffType = (EBuffType)(int)pParams[2];
		
        ShowDamageNum(fNum, eNumType, 0f, 0f, ActorSide, eBuffType);
		
		NContainerGame.Instance.AddCombo();
		
		RefreshHP();
		
		// anim
		if (m_eCurState != EActorState.EAS_Dead)
		{
			m_pAnimController.SetState(EAnimState.EAS_Hit, true);
		}
		else
		{
			if (m_pAnimController.CurAnimState != EAnimState.EAS_Lose)
			{
				m_pAnimController.SetState(EAnimState.EAS_DeadHit, true);
			}
		}
	}
	
	/// <summary>
	/// Bar ratio is current HP over the HP recorded at init; example: 300 of 1200 gives 0.25. At
	/// zero or below the bar shows 0 and the actor is set Dead once.
	/// </summary>
	protected override void RefreshHP()
	{
		base.RefreshHP();
		
		float fValue = m_fHP / m_fOrigHP;
		bool bDead = m_fHP <= 0;
		fValue = bDead ? 0 : fValue;
		// ui
		if (m_pBloodItem != null)
		{
			m_pBloodItem.Value = fValue;
		}
		
		// 如果血量小于0 判断是否死亡
		if (bDead && m_eCurState != EActorState.EAS_Dead)
		{
			SetState(EActorState.EAS_Dead);
		}
	}
}
