/*
 * Places a ring area on the field that applies its skill actions to actors inside it. InitRing
 * takes the state handed over by NRing, gives the ring an instance ID, hooks the owner's death and
 * may summon a unit. Each StateFSkill call picks targets and applies them according to the touch
 * mode. Targets are either a given hero or the actors that overlap the circle, plus the active
 * boss when its weak circle is hit. Count hits are spread over Duration, and StateDead reports the
 * end to NRing, saying whether follow-up actions fire, then unhooks the owner.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 戒指，和 NActor 的关系是，NActorRing 是 NActor 的行为 component
/// </summary>
public sealed class NActorRing : NActor
{
	#region init value

	NRing m_pRing;
	int m_iFSkillID;
	NRingInfo m_pRingInfo;
	NActor m_pFrom;
	Dictionary<NFSkillInfo, NActionInfo[]> m_pFSkillInfoDict;

	int m_iCurTurnCount = 0;

	NBuffInfo[] m_pBuffInfos;

	bool m_bSpell = false;
	bool m_bSpellOnce = false;

	#endregion

	#region common

	float m_fFSkillDuration;
	float m_fNewFSkillDuration;

	public NBuffInfo[] BuffInfos
	{
		get { return m_pBuffInfos; }
	}

	public NActor From
	{
		get { return m_pFrom; }
	}

	public int CurTurnCount
	{
		set { m_iCurTurnCount = value; }
		get { return m_iCurTurnCount; }
	}

	public float FSkillDuration
	{
		get { return m_fFSkillDuration; }
	}

	public float NewFSkillDuration
	{
		get { return m_fNewFSkillDuration; }
	}

	public NRingInfo RingInfo
	{
		get { return m_pRingInfo; }
	}

	/// <summary>
	/// The turn count is exposed as the only cooldown value; the setter truncates, so 2.7 becomes
	/// 2.
	/// </summary>
	public override float[] CurCDs
	{
		get { return new float[] { m_iCurTurnCount }; }
		set { m_iCurTurnCount = (int)(value[0]); }
	}

	public override bool CanSkill()
	{
		// The base result is ignored; clearing m_bSpell lets the next StateFSkill apply again, and
		// the method returns true.
		base.CanSkill();
		m_bSpell = false;
		return true;
	}

	#endregion

	public void InitRing( NRing pRing, int iFSkillID, NRingInfo pRingInfo, NActor pFrom, NActor pTo,
		NActor[] pActors, Dictionary<NFSkillInfo, NActionInfo[]> pFSkillInfoDict,
		Dictionary<string, string> pEffectDict, Dictionary<string, string[]> pAudioDict,
		float fFSkillDuration, float fNewFSkillDuration )
	{
		m_eActorSide = pFrom.ActorSide;
		m_pRing = pRing;
		m_pRingInfo = pRingInfo;
		m_iFSkillID = iFSkillID;

		// Instance IDs count per ring ID: the first ring with an ID is formatted with 0, the next
		// with 1, and so on.
		if (!NRingInfo.m_pIDDict.ContainsKey( m_pRingInfo.ID ))
		{
			NRingInfo.m_pIDDict.Add( m_pRingInfo.ID, 0 );
		}
		m_sInstanceID = NUtils.FormatStringValue( m_pRingInfo.ID, NRingInfo.m_pIDDict[m_pRingInfo.ID] );
		++NRingInfo.m_pIDDict[m_pRingInfo.ID];

		m_bSpell = false;
		m_bSpellOnce = false;
		m_pFrom = pFrom;

		m_pEffectDict = pEffectDict;
		m_pAudioDict = pAudioDict;

		// The owner's death kills the ring without follow-up actions; StateDead removes this
		// handler.
		m_pFrom.DGDead += DeadWithOwner;

		m_iCurTurnCount = m_pRingInfo.TurnCount;
		m_fRadius = m_pRingInfo.Radius;
		// Side must hold at least two values.
		m_vSide = new Vector2( m_pRingInfo.Side[0], m_pRingInfo.Side[1] );

		m_pActors = pActors;
		m_pFSkillInfoDict = pFSkillInfoDict;

		GetBuffInfos();

		if (m_pRingInfo.SummonActor != 0)
		{
			Summon();
		}

		NGlobal.MPhase.ActorGroup.Add( this );

		m_fFSkillDuration = fFSkillDuration;
		m_fNewFSkillDuration = fNewFSkillDuration;
	}

	public bool Deviation( Vector2 vStart )
	{
		bool bDeviation = false;
		switch (m_pRingInfo.RingShapeType)
		{
			case ERingShapeType.ERST_Circle:
				bDeviation = Vector2.Distance( vStart, transform.position.ToV2() ) - m_fRadius > NConstValue.MinE;
				break;
			case ERingShapeType.ERST_Rect:
				break;
		}

		return bDeviation;
	}

	public void DeadWithOwner()
	{
		NIntent nParams = new NIntent();
		nParams.Push( "NewAction", false );
		SetState( EActorState.EAS_Dead, nParams );
	}

	public override void Dead()
	{
		base.Dead();
		enabled = false;
	}

	protected override void StateDead( NIntent nParams )
	{
		var bNewAction = nParams.Value<bool>( "NewAction" );
		// With the turn count below zero, Trigger rings end without follow-up actions whatever the
		// flag says.
		if (m_iCurTurnCount < 0)
		{
			if (m_pRingInfo.RingTouchMode != ERingTouchMode.ERTM_Trigger)
			{
				m_pRing.ActorRingEnd( bNewAction );
			}
			else
			{
				m_pRing.ActorRingEnd( false );
			}
		}
		else
		{
			m_pRing.ActorRingEnd( bNewAction );
		}

		m_pFrom.DGDead -= DeadWithOwner;
	}

	protected override void StateFSkill( NIntent nParams )
	{
		base.StateFSkill( nParams );
		// The ring sleeps before it chooses targets; Trigger mode then moves it on to Dead.
		SetState( EActorState.EAS_Sleep );

		if (!m_bSpell)
		{
			bool bHasActor = true;
			bool bWeakNow = false;
			NActor[] pActors = null;
			// A non-empty intent limits the candidates to entries of the selection group that
			// equal the given hero.
			if (nParams != null && nParams.Count() > 0)
			{
				bHasActor = true;
				var pActor = nParams.Value<NActor>( "NActorHero" ); // 英雄的话，不需要筛选，直接添加
				pActors = NFSkill.SelectGroup( m_pFrom.ActorSide, m_pRingInfo.ESelectGroup );
				pActors = pActors.Where( ( NActor actor ) => { return actor.Equals( pActor ); } ).ToArray();
			}
			else
			{
				bHasActor = false;
				pActors = SelectTarget( out bWeakNow ); // 找到范围内及所有的敌人
			}

			switch (m_pRingInfo.RingTouchMode)
			{
				// Trigger applies on the first non-empty selection, then ends the ring with
				// follow-up actions; an empty selection leaves it waiting.
				case ERingTouchMode.ERTM_Trigger:
					if (pActors != null && pActors.Length > 0)
					{
						AttackNow( pActors, bWeakNow );
						m_bSpell = true;
						m_pRing.ActorRingEnd( true ); // 此时 m_iCurTurnCount 并没有减1
						NIntent nParams2 = new NIntent();
						nParams2.Push( "NewAction", true );
						SetState( EActorState.EAS_Dead, nParams2 );
					}
					break;
				// Last applies only when a hero was passed in.
				case ERingTouchMode.ERTM_Last:
					if (bHasActor)
					{
						AttackNow( pActors, bWeakNow );
					}
					break;
				// OnlyOnce applies only to actors found by selection, and only once the turn count
				// has dropped below its start. It then blocks further casts until CanSkill clears
				// m_bSpell.
				case ERingTouchMode.ERTM_OnlyOnce:
					if (m_iCurTurnCount < m_pRingInfo.TurnCount && !bHasActor && pActors != null && pActors.Length > 0)
					{
						AttackNow( pActors, bWeakNow );
					}
					m_bSpell = true;
					break;
				// TimeLimit applies at most once per ring, since nothing here clears m_bSpellOnce,
				// and the ring then dies after Duration.
				case ERingTouchMode.ERTM_TimeLimit:
					if (!m_bSpellOnce)
					{
						if (pActors != null && pActors.Length > 0)
						{
							AttackNow( pActors, bWeakNow );
						}
						m_bSpell = true;
						m_bSpellOnce = true;
						StartCoroutine( WaitDurationEnd() ); // 超时，自动 dead
					}
					break;
			}
		}
	}

	void AttackNow( NActor[] pActors, bool bWeakNow )
	{
		// Hits are spread evenly: Duration 3 and Count 3 start hits at 0, 1 and 2 seconds. A Count
		// of 0 starts none.
		float fAttackDur = m_pRingInfo.Duration / m_pRingInfo.Count;
		for (int i = 0; i < m_pRingInfo.Count; ++i)
		{
			StartCoroutine( Action( i * fAttackDur, pActors, bWeakNow ) );
		}

		SetState( EActorState.EAS_Sleep );
	}

	IEnumerator Action( float fWaitTime, NActor[] pTos, bool bWeakNow )
	{
		yield return new WaitForSeconds( fWaitTime );

		if (bWeakNow)
		{
			NGlobal.MPhase.ActiveBoss.WeakNow();
		}

		if (m_pFSkillInfoDict != null)
		{
			foreach (var pair in m_pFSkillInfoDict)
			{
				NActor[] pHitActors = FilterActors( pair.Key, pTos );

				foreach (var pActor in pHitActors)
				{
					// Refresh entries fire once, at the ring's position, as long as at least one
					// actor passes the filter.
					if (pair.Key.Refresh)
					{
						NGlobal.MAction.OnActions( m_iFSkillID, transform.position, m_pFrom, pair.Key, pair.Value, bWeakNow );
						break;
					}
					else
					{
						// The direction runs from the ring's centre to the hit actor.
						var vDir = (pActor.transform.position - transform.position).ToV2().normalized;
						NGlobal.MAction.OnActions( m_iFSkillID, pActor.transform.position, m_pFrom, pActor, pHitActors, vDir, pair.Value, bWeakNow );
					}
				}
			}
		}
	}

	NActor[] FilterActors( NFSkillInfo pFSkillInfo, NActor[] pTos )
	{
		float fHeroSpecialTargetRange = 0;
		NActor pTarget = null;
		// The array is cloned so FilterActor can rewrite it by ref without touching the caller's;
		// the Where then keeps only the original targets.
		NActor[] pActors = (NActor[])pTos.Clone();
		NFSkill.SelectActor();
		NFSkill.FilterActor( pFSkillInfo, transform.position, m_pFrom, null, ref pTarget, ref fHeroSpecialTargetRange, ref pActors );
		pActors = pActors.Where( actor => pTos.Contains( actor ) ).ToArray();

		return pActors;
	}

	IEnumerator WaitDurationEnd()
	{
		yield return new WaitForSeconds( m_pRingInfo.Duration );
		NIntent nIntent = new NIntent();
		nIntent.Push( "NewAction", true );
		SetState( EActorState.EAS_Dead, nIntent );
	}

	NActor[] SelectTarget( out bool bWeakNow )
	{
		NActor[] pActors = null;
		bWeakNow = false;

		switch (m_pRingInfo.RingShapeType)
		{
			case ERingShapeType.ERST_Circle:
				List<NActor> pHitActorList = new List<NActor>();
				for (int i = 0; i < m_pActors.Length; ++i)
				{
					if (m_pActors[i] != null)
					{
						if (m_pActors[i].m_eType == EActorType.EAT_Hero
							|| m_pActors[i].m_eType == EActorType.EAT_Monster
							|| m_pActors[i].m_eType == EActorType.EAT_Summon)
						{
							// Circles overlap when the distance is at most the sum of the radii: a
							// ring of radius 2 reaches an actor of radius 0.5 up to 2.5 away.
							if (Vector2.Distance( transform.position.ToV2(), m_pActors[i].transform.position.ToV2() ) <= (m_fRadius + m_pActors[i].Radius))
							{
								pHitActorList.Add( m_pActors[i] );
							}
						}
					}
				}

				//using boss's weak area
				if (NGlobal.MPhase.ActiveBoss != null)
				{
					// The boss is tested only for an attack-side ring aimed at the other side. Its
					// weak circle is reset before the test, and the boss is added once.
					if (m_pFrom.ActorSide == EActorSide.EAS_Attack &&
						m_pRingInfo.ESelectGroup == ESelectGroup.ESG_Diff)
					{
						NGlobal.MPhase.ActiveBoss.ResetWeakCircle();

						bWeakNow = NGlobal.MPhase.ActiveBoss.IsWillHitWeakCircle( transform.position.ToV2(), m_fRadius );
						if (bWeakNow)
						{
							if (!pHitActorList.Contains( NGlobal.MPhase.ActiveBoss ))
							{
								pHitActorList.Add( NGlobal.MPhase.ActiveBoss );
							}
						}
					}
					else
					{
						bWeakNow = false;
					}
				}

				pActors = pHitActorList.ToArray();
				break;
			// Rect returns null, which StateFSkill treats as no targets.
			case ERingShapeType.ERST_Rect:
				break;
		}

		return pActors;
	}

	void Summon()
	{
		// The summoned unit stands at the ring's centre and takes the owner's level, star and
		// quality.
		NActorSummon pSummonActor = NGlobal.BFBake.BakeSummon( m_pRingInfo.SummonActor, m_pFrom.ActorSide ) as NActorSummon;
		pSummonActor.transform.position = transform.position;
		pSummonActor.InitSummon( m_pFrom, m_pRingInfo, m_pFrom.Level, m_pFrom.Star, m_pFrom.Quality );
	}

	void GetBuffInfos()
	{
		// Collects each distinct buff from the Buff actions, in order of first appearance.
		List<NBuffInfo> pBuffInfos = new List<NBuffInfo>();
		foreach (var pair in m_pFSkillInfoDict)
		{
			for (int i = 0; i < pair.Value.Length; ++i)
			{
				if (pair.Value[i].Type == EActionType.EAT_Buff
					&& !pBuffInfos.Contains( pair.Value[i].BuffInfo ))
				{
					pBuffInfos.Add( pair.Value[i].BuffInfo );
				}
			}
		}
		m_pBuffInfos = pBuffInfos.ToArray();
	}

}
