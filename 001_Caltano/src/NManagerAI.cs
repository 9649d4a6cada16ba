/*
 * Picks a movement direction for an AI-controlled hero each time DoAI is called. DoAI stores the
 * hero and its AI info in fields that every later helper reads. It then branches on the
 * battle-field game-type flags into a PVE or a PVP decision tree. Those trees weigh taunt, anger
 * and phase state and call selectors from a string-keyed table, using keys, rotation steps and
 * numeric parameters taken from the hero's AI info. Most selectors sweep a full circle of
 * candidate directions from a random start and score each one, usually by simulating the hero's
 * track with CalculateTrack and inspecting its cross points. DoAI substitutes a random direction
 * when the result is still zero and returns it normalized.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Keeps no state between calls except the two per-call fields and the cached taunt flag, so one
/// instance can serve any hero as long as DoAI calls do not overlap.
/// </summary>
public sealed class NManagerAI
{
	/// <summary>
	/// Shared signature for every entry in m_pDict. bASkillState picks the simulated speed in
	/// CalculateTrack, and vDir receives the chosen direction. angle is the sweep step in degrees,
	/// where 0 means the 10-degree default, and pArr carries per-selector tuning values. Some
	/// callers use the bool result as a branch condition and others ignore it.
	/// </summary>
	private delegate bool Selector(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr);
	/// <summary>
	/// Maps selector keys from NAIInfo to methods; a key not registered in the constructor makes
	/// the indexer throw KeyNotFoundException at lookup time.
	/// </summary>
	Dictionary<string, Selector> m_pDict = new Dictionary<string, Selector>();
	
	private const int m_iIterCount = 36;
	/// <summary>
	/// Default sweep step in degrees for selectors given angle 0; 360 / 10 gives 36 candidate
	/// directions.
	/// </summary>
	private const float m_fIterAngel = 10.0f;

	/// <summary>
	/// Set by DoAI on every call and read by all state methods and selectors, so those methods are
	/// only meaningful inside a DoAI call.
	/// </summary>
	private NActorHero		m_pHero		= null;
	private NAIInfo			m_pInfo		= null;

	/// <summary>
	/// Registers each key exactly once, since a duplicate Add would throw ArgumentException; s10
	/// and s113 both map to SelectNearest.
	/// </summary>
	public NManagerAI()
	{
		m_pDict.Clear();
		m_pDict.Add("s00",	new Selector(IsNormalPhase));
		m_pDict.Add("s01",	new Selector(IsHPGreaterThan));
		m_pDict.Add("s10",	new Selector(SelectNearest));
		m_pDict.Add("s11",	new Selector(SelectMaxSame));
		m_pDict.Add("s12",	new Selector(SelectMaxDiff));
		m_pDict.Add("s13",	new Selector(SelectSameMiddle));
		m_pDict.Add("s14",	new Selector(SelectMaxDiffInEndPoint));
		m_pDict.Add("s20",	new Selector(SelectWeakPoint));
		m_pDict.Add("s21",	new Selector(SelectGuard));
		m_pDict.Add("s22",	new Selector(SelectBossImmediatly));
		m_pDict.Add("s30",	new Selector(SelectMaxProp));
		m_pDict.Add("s31",	new Selector(SelectLevelProp));
		m_pDict.Add("s32",	new Selector(SelectHPProp));
		m_pDict.Add("s33",	new Selector(SelectAngerProp));
		m_pDict.Add("s100",	new Selector(SelectMinHP));
		m_pDict.Add("s101",	new Selector(SelectMinDefence));
		m_pDict.Add("s102",	new Selector(SelectPVPNearest));
		m_pDict.Add("s110",	new Selector(SelectSectorASkillArea));
		m_pDict.Add("s111",	new Selector(SelectMinHPImmediatly));
		m_pDict.Add("s112",	new Selector(SelectMinDefenceImmediatly));
		m_pDict.Add("s113",	new Selector(SelectNearest));
	}
	
	/// <summary>
	/// Entry point that fills vResult through the PVE or PVP tree and returns a unit vector. Persp
	/// is tested before Kombat, so the PVE tree runs if both flags are set. If neither is set,
	/// vResult stays zero and the random fallback applies.
	/// </summary>
	public Vector2 DoAI(NActorHero pHero)
	{
		m_pHero = pHero;
		m_pInfo = m_pHero.AIInfo;
		
		Vector2 vResult = Vector2.zero;
		
		// GameType is a flag set; masking with Persp and comparing against NULL tests whether that
		// bit is present.
		if ((NGlobal.MBattleField.BattleFieldState.GameType & EMBattleFieldGameType.Persp) > EMBattleFieldGameType.NULL)
		{
			DoPVEAI(ref vResult);
		}
		else if ((NGlobal.MBattleField.BattleFieldState.GameType & EMBattleFieldGameType.Kombat) > EMBattleFieldGameType.NULL)
		{
			DoPVPAI(ref vResult);
		}

		// A zero vector has no direction to normalize, so a random direction from CustomRandom
		// replaces it and a warning is logged. Selectors that find no candidate leave vDir
		// untouched and end up here.
		if (vResult.Equals(Vector2.zero))
		{
			vResult = NGlobal.CustomRandom.AIDirRnd;
			NDebug.LogWarning("Can not Calculate AI Dir!");
		}

		return vResult.normalized;
	}

	/// <summary>
	/// Refreshed from ParameterInfo at the start of each PVP decision; a nonzero value lets a
	/// taunting actor take over the aim in the branches that check it.
	/// </summary>
	private int m_iActivateTaunt = 1;

	#region AI State
	/// <summary>
	/// With a full anger bar and no taunt, Selector0 decides the branch: true goes to IdleState and
	/// false fires the active skill through ASkillState. Without full anger the hero idles unless
	/// it is taunted. In PVE a taunt always wins and aims straight at the taunting actor.
	/// </summary>
	private void DoPVEAI(ref Vector2 vDir)
	{
		if (IsCD())
		{
			// 嘲讽状态
			if (m_pHero.TauntActor != null)
			{
				// The direction is target minus own position in the plane, so the hero heads
				// toward the taunter.
				Vector2 v01 = m_pHero.TauntActor.transform.position.ToV2();
				Vector2 v02 = m_pHero.transform.position.ToV2();
				vDir = v01 - v02;
			}
			else
			{
				// Selector0 runs with angle 0, which selects the default step, and with
				// normal-speed tracks; its bool result is the only thing used as the branch
				// condition.
				if (m_pDict[m_pInfo.Selector0](false, ref vDir, 0.0f, m_pInfo.Params0))
				{
					IdleState(ref vDir);
				}
				else
				{
					ASkillState(ref vDir);
				}
			}
		}
		else
		{
			// 嘲讽状态
			if (m_pHero.TauntActor != null)
			{
				Vector2 v01 = m_pHero.TauntActor.transform.position.ToV2();
				Vector2 v02 = m_pHero.transform.position.ToV2();
				vDir = v01 - v02;
			}
			else
			{
				IdleState(ref vDir);
			}
		}
	}
	
	/// <summary>
	/// With full anger, a taunt fires the skill and aims at the taunter; otherwise Selector11 is
	/// tried on skill-speed tracks and, on success, fires the skill along the direction it chose.
	/// When the skill is not fired, the taunter is targeted only if ActivateTaunt is nonzero;
	/// otherwise Selector10 aims on normal-speed tracks.
	/// </summary>
	private void DoPVPAI(ref Vector2 vDir)
	{
		m_iActivateTaunt = NGlobal.ParameterInfo.ActivateTaunt;

		if (IsCD())
		{
			// 嘲讽状态
			if (m_pHero.TauntActor != null)
			{	
				Vector2 v01 = m_pHero.TauntActor.transform.position.ToV2();
				Vector2 v02 = m_pHero.transform.position.ToV2();
				vDir = v01 - v02;
				// Same three-step skill trigger as ASkillState: flag the click, prepare the skill,
				// then notify the game container with the hero's index.
				m_pHero.ClickASkill = true;
				m_pHero.PrepareASkill();
				NContainerGame.Instance.SetHeroASkill(m_pHero.ActorIndex);
			}
			else
			{
				// Selector11's true result is what commits the skill, so with a selector that
				// returns true unconditionally, the skill fires whenever anger is full and no
				// taunt is active.
				bool bResult = m_pDict[m_pInfo.Selector11](true, ref vDir, m_pInfo.RotAngle11, m_pInfo.Params11);

				if (bResult)
				{
					m_pHero.ClickASkill = true;
					m_pHero.PrepareASkill();
					NContainerGame.Instance.SetHeroASkill(m_pHero.ActorIndex);
				}
				else
				{
					if (m_pHero.TauntActor != null && m_iActivateTaunt != 0)
					{
						Vector2 v01 = m_pHero.TauntActor.transform.position.ToV2();
						Vector2 v02 = m_pHero.transform.position.ToV2();
						vDir = v01 - v02;
					}
					else
					{
						// Selector10's bool result is ignored; whatever direction it leaves in
						// vDir is used, or the previous value if it sets none.
						m_pDict[m_pInfo.Selector10](false, ref vDir, m_pInfo.RotAngle10, m_pInfo.Params10);
					}
				}
			}
		}
		else
		{
			// 嘲讽状态
			if (m_pHero.TauntActor != null && m_iActivateTaunt != 0)
			{	
				Vector2 v01 = m_pHero.TauntActor.transform.position.ToV2();
				Vector2 v02 = m_pHero.transform.position.ToV2();
				vDir = v01 - v02;
			}
			else
			{
				m_pDict[m_pInfo.Selector10](false, ref vDir, m_pInfo.RotAngle10, m_pInfo.Params10);
			}
		}

		DirState(ref vDir);
    }

	/// <summary>
	/// True once AngerValue reaches 1.0, which is when the decision trees consider firing the
	/// active skill; for example, 0.99 still counts as not ready.
	/// </summary>
	private bool IsCD()
	{
		return m_pHero.AngerValue >= 1.0f;
	}
	
	/// <summary>
	/// When the phase holds any props, Selector3 gets the first chance and its direction is kept if
	/// it reports success. Otherwise AimState overwrites vDir with an attack direction.
	/// </summary>
	private void IdleState(ref Vector2 vDir)
	{
		if (IsProp())
		{
			// Prop selectors such as SelectMaxProp return false when no suitable prop lies on any
			// track, which hands control to AimState.
			if (m_pDict[m_pInfo.Selector3](false, ref vDir, m_pInfo.RotAngle3, m_pInfo.Params3))
			{
				DirState(ref vDir);
			}
			else
			{
				AimState(ref vDir);
			}
		}
		else
		{
			AimState(ref vDir);
		}
	}
	
	/// <summary>
	/// In the normal phase, Selector1 aims with normal-speed tracks. In any other phase, Selector2
	/// aims with bASkillState true, so CalculateTrack may cap the simulated speed.
	/// </summary>
	private void AimState(ref Vector2 vDir)
	{
		// Called directly rather than through m_pDict; it ignores its arguments, and only its
		// phase check is used.
		if (IsNormalPhase(false, ref vDir, 0.0f))
		{
			m_pDict[m_pInfo.Selector1](false, ref vDir, m_pInfo.RotAngle1, m_pInfo.Params1);
		}
		else
		{
			m_pDict[m_pInfo.Selector2](true, ref vDir, m_pInfo.RotAngle2, m_pInfo.Params2);
		}
	
		DirState(ref vDir);
	}
	
	/// <summary>
	/// Flags and prepares the active skill and tells the container which hero fires it before
	/// aiming, so the skill state is already set when AimState picks the direction.
	/// </summary>
	private void ASkillState(ref Vector2 vDir)
	{
		m_pHero.ClickASkill = true;
		m_pHero.PrepareASkill();
		
		NContainerGame.Instance.SetHeroASkill(m_pHero.ActorIndex);
		
		AimState(ref vDir);
	}
	
	private void DirState(ref Vector2 vDir)
	{
		Do(ref vDir);
	}
	
	/// <summary>
	/// Tallies the cross points on one simulated track by type, with every ECrossPointType key
	/// seeded to zero first so the increments below never miss a key. Same-type points are tallied
	/// only for owners above yellow quality. crossPointCount counts every point that has an owner,
	/// whatever its type.
	/// </summary>
	private Dictionary<ECrossPointType, int> GetCrossPointInfo(NActorHero hero, bool bASkillState, 
		Vector2 vDirect, ref int crossPointCount)
	{
		crossPointCount = 0;

		Dictionary<ECrossPointType, int> tDict = new Dictionary<ECrossPointType, int>();

		foreach (int i in System.Enum.GetValues(typeof(ECrossPointType)))
		{
			tDict.Add((ECrossPointType)i, 0);
		}
		
		// Points without an owner are skipped entirely, so they appear neither in the tallies nor
		// in crossPointCount.
		NCrossPoint[] arrTrack = CalculateTrack(bASkillState, vDirect);
		
		for (int i = 0; i < arrTrack.Length; i++)
		{
			if (arrTrack[i].Owner == null)
			{
				continue;
			}

			List<NActor> tCalcList = new List<NActor>();

			switch (arrTrack[i].Type)
			{
			case ECrossPointType.ECPT_Same:
				if (!tCalcList.Contains(arrTrack[i].Owner) && arrTrack[i].Owner.Quality > EQuality.EQ_Yellow)
				{
					tCalcList.Add(arrTrack[i].Owner);
					tDict[ECrossPointType.ECPT_Same]++;
				}
				break;
				
			case ECrossPointType.ECPT_Diff:
				tDict[ECrossPointType.ECPT_Diff]++;
				break;

			case ECrossPointType.ECPT_Scene:
				tDict[ECrossPointType.ECPT_Scene]++;
				break;

			case ECrossPointType.ECPT_Prop:
				tDict[ECrossPointType.ECPT_Prop]++;
				break;

			default:
				break;
			}

			crossPointCount++;
		}

		return tDict;
	}
	
	/// <summary>
	/// True when the current phase's actor group holds at least one prop; this gates the prop
	/// selector in IdleState.
	/// </summary>
	private bool IsProp()
	{
		return NGlobal.MPhase.ActorGroup.PropList.Count > 0;
	}
	#endregion
	
	#region DirState
	private void Do(ref Vector2 vDir)
	{
	}
	
	/// <summary>
	/// Ignores all its arguments and never touches vDir; it only reports whether the current phase
	/// is the normal one, so it works both as selector s00 and as AimState's branch test.
	/// </summary>
	private bool IsNormalPhase(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		return NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_Normal;
	}
	
	// 队伍总血量 > x%
	private bool IsHPGreaterThan(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// Ratio of current to total attacking-team HP, compared with pArr[0]; pArr must hold at
		// least one value or the index throws.
		var v = NGlobal.MPhase.CurAttackHP / NGlobal.MPhase.SumAttackHP;

		return v > pArr[0];
	}
	
	// 选择最近的（怪物或怪物分身）
	private bool SelectNearest(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// Straight-line search with no track simulation. Among the living opponents of the active
		// actor, it keeps the closest and aims from the hero at it. The angle is unused, and with
		// no candidates vDir is unchanged while true is still returned.
		Vector2 vPos = m_pHero.transform.position.ToV2();
		float fMinDist = float.MaxValue;
		
		List<NActor> tAttackList = GetDiffActorSideListToActiveActor();
		
		foreach (NActor attack in tAttackList)
		{
			if (attack.CurState == EActorState.EAS_Dead)
			{
				continue;
			}
			
			Vector2 v = attack.transform.position.ToV2();
			float f = Vector2.Distance(vPos, v);
			
			if (f < fMinDist)
			{
				fMinDist = f;
				vDir = v - vPos;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// For each swept direction whose track crosses at least one opposing (Diff) point, this counts
	/// living opponents and opposing summons within fRadius of the track's last cross point and
	/// keeps the direction with the highest count. Directions without a Diff point are skipped, so
	/// vDir may stay unchanged, but the method returns true regardless.
	/// </summary>
	private bool SelectMaxDiffInEndPoint(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// The radius defaults to 4 units when no parameter is given.
		float fRadius = (pArr != null && pArr.Length > 0) ? pArr[0] : 4.0f;

		int iMaxCount = -1;
		int iPointCount = 0;

		// The sweep starts at a random rotation of up, so identical boards can yield different
		// picks between calls.
		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);

		// Zero means the default 10-degree step. The cast truncates, so a step of 7 gives
		// (int)51.4 = 51 directions covering 357 degrees.
		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);

		for (int i = 0; i < iCount; ++i)
		{
			int iEnemyInRange = 0;

			Vector2 vDir1 = vDirection.Rotate(i * angle);

			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);

			bool bPass = false;

			// Only the presence of a Diff point matters, so the reverse scan stops at the first
			// one it finds.
			for (int j = arrCrossPoints.Length - 1; j >= 0; j--)
			{
				NCrossPoint point = arrCrossPoints[j];
				
				if (point.Type == ECrossPointType.ECPT_Diff)
				{
					bPass = true;
					break;
				}
			}
			
			if (bPass == false)
			{
				continue;
			}
			
			// The final cross point is treated as where the movement ends; the Diff check above
			// guarantees the array is non-empty here.
			Vector2 vEndPoint = arrCrossPoints[arrCrossPoints.Length - 1].Point;
			
			List<NActor> tAttackActorList = GetDiffActorSideListToActiveActor();
			
			if (tAttackActorList != null)
			{
				foreach (NActor attack in tAttackActorList)
				{
					if (attack.CurState == EActorState.EAS_Dead)
					{
						continue;
					}
					
					Vector2 v = attack.transform.position.ToV2();
					float fDist = Vector2.Distance(vEndPoint, v);
					
					if (fDist < fRadius)
					{
						iEnemyInRange++;
					}
				}
			}
			
			List<NActor> tDefenceActorList = GetDiffSummonSideListToActiveActor();
			
			if (tDefenceActorList != null)
			{
				foreach (NActor defence in tDefenceActorList)
				{
					if (defence.CurState == EActorState.EAS_Dead)
					{
						continue;
					}
					
					Vector2 vDefencePos = defence.transform.position.ToV2();
					float fDist = Vector2.Distance(vEndPoint, vDefencePos);
					
					if (fDist < fRadius)
					{
						iEnemyInRange++;
					}
				}
			}

			// Because iMaxCount starts at -1, the first qualifying direction wins even with zero
			// enemies in range. Later ties go to the track with fewer cross points.
			if (iEnemyInRange > iMaxCount || (iEnemyInRange == iMaxCount && arrCrossPoints.Length < iPointCount))
			{
				iMaxCount = iEnemyInRange;
				iPointCount = arrCrossPoints.Length;
				vDir = vDir1;
			}
		}
		
		return true;
	}

	// 交叉交最多的方向（同色）
	private bool SelectMaxSame(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// Scores each direction by how many distinct same-side owners above yellow quality its
		// track touches, and ties go to the shorter track. If the best score is zero,
		// SelectMaxDiff decides instead with its default weights, because pArr is not passed on.
		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);

		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);

		int iMax = -1;
		int iCrossCount = 0;

		for (int i = 0; i < iCount; ++i)
		{
			Vector2 vDir1 = vDirection.Rotate((float)i * angle);

			int iSameCount = 0;

			List<NActor> tCrossList = new List<NActor>();

			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);
			
			foreach (NCrossPoint point in arrCrossPoints)
			{
				if (point.Owner == null)
				{
					continue;
				}
				
				if (point.Type == ECrossPointType.ECPT_Same)
				{
					if (!tCrossList.Contains(point.Owner) && point.Owner.Quality > EQuality.EQ_Yellow)
					{
						tCrossList.Add(point.Owner);
						iSameCount++;
					}
				}
			}
			
			if (iSameCount > iMax || (iSameCount == iMax && arrCrossPoints.Length < iCrossCount))
			{
				iMax = iSameCount;
				iCrossCount = arrCrossPoints.Length;
				vDir = vDir1;
			}
		}
		
		// iMax stays at -1 only when the loop never runs, for example with a step above 360; 0
		// means every track missed qualified allies.
		if (iMax == 0)
		{
			SelectMaxDiff(bASkillState, ref vDir, angle);
		}
		
		return true;
	}
	
	// 交叉交最多的方向（异色）
	private bool SelectMaxDiff(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// Weights come from pArr only when it holds exactly two values, diff first and same
		// second; any other length uses 1 and 2. The values are truncated to int, so 1.9 becomes
		// 1.
		int iDiffWeight = (pArr != null && pArr.Length == 2) ? (int)pArr[0] : 1;
		int iSameWeight = (pArr != null && pArr.Length == 2) ? (int)pArr[1] : 2;

		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);

		// Both bests start at the random start direction, which is what is returned if no
		// direction ever scores.
		Vector2 v1 = vDirection;
		Vector2 v2 = vDirection;

		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);
		
		int iMaxSame = -1;
		int iMaxDiff = -1;

		for (int i = 0; i < iCount; ++i)
		{
			Vector2 vDir1 = vDirection.Rotate(i * angle);
			
			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);
			
			int iSameCount = 0;
			int iDiffCount = 0;

			List<NActor> tCrossList = new List<NActor>();
			
			foreach (NCrossPoint point in arrCrossPoints)
			{
				if (point.Owner == null)
				{
					continue;
				}

				if (point.Type == ECrossPointType.ECPT_Same)
				{
					if (!tCrossList.Contains(point.Owner) && point.Owner.Quality > EQuality.EQ_Yellow)
					{
						tCrossList.Add(point.Owner);
						iSameCount += iSameWeight;
					}
				}
				else if (point.Type == ECrossPointType.ECPT_Diff)
				{
					iDiffCount += iDiffWeight;
				}
			}
			
			if (iSameCount > iMaxSame)
			{
				iMaxSame = iSameCount;
				v1 = vDir1;
			}
			
			if (iDiffCount > iMaxDiff)
			{
				iMaxDiff = iDiffCount;
				v2 = vDir1;
			}
		}

		// With the default weights, a track touching two qualified allies scores 4 same, while one
		// crossing three Diff points scores 3 diff, so the ally direction wins. Equal scores go to
		// the Diff direction.
		if (iMaxSame > iMaxDiff)
		{
			vDir = v1;
		}
		else
		{
			vDir = v2;
		}

		return true;
	}

	/// <summary>
	/// Uses the same weighted scoring as SelectMaxDiff, but a direction counts only when its
	/// track's last cross point, taken through RelativePoint, ends in a central band. The band is x
	/// within plus or minus 2, and y at most -3 for an attacking hero or at least 3 for a defending
	/// one. If no direction ends there, both scores stay -1 and the start direction is returned.
	/// </summary>
	private bool SelectSameMiddle(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		int iDiffWeight = (pArr != null && pArr.Length == 2) ? (int)pArr[0] : 1;
		int iSameWeight = (pArr != null && pArr.Length == 2) ? (int)pArr[1] : 2;
		
		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);
		
		Vector2 v1 = vDirection;
		Vector2 v2 = vDirection;
		
		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);
		
		int iMaxSame = -1;
		int iMaxDiff = -1;
		
		for (int i = 0; i < iCount; ++i)
		{
			Vector2 vDir1 = vDirection.Rotate(i * angle);
			
			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);
			// Reads the last element without a length check, so every simulated track must yield
			// at least one cross point.
			Vector2 vEndPoint = arrCrossPoints[arrCrossPoints.Length - 1].RelativePoint();

			// Example: an attacking hero whose track ends at relative (1.5, -4) qualifies, while
			// one ending at (2.5, -4) or (1.5, -2) does not.
			bool bFeedSide = m_pHero.ActorSide == EActorSide.EAS_Attack && vEndPoint.x <= 2.0f && vEndPoint.x >= -2.0f && vEndPoint.y <= -3.0f;
			bool bMonsterSide = m_pHero.ActorSide == EActorSide.EAS_Defence && vEndPoint.x <= 2.0f && vEndPoint.x >= -2.0f && vEndPoint.y >= 3.0f;
			
			if (bFeedSide || bMonsterSide)
			{
				int iSameCount = 0;
				int iDiffCount = 0;
				
				List<NActor> tCrossList = new List<NActor>();
				
				foreach (NCrossPoint point in arrCrossPoints)
				{
					if (point.Owner == null)
					{
						continue;
					}

					if (point.Type == ECrossPointType.ECPT_Same)
					{
						if (!tCrossList.Contains(point.Owner) && point.Owner.Quality > EQuality.EQ_Yellow)
						{
							tCrossList.Add(point.Owner);
							iSameCount += iSameWeight;
						}
					}
					else if (point.Type == ECrossPointType.ECPT_Diff)
					{
						iDiffCount += iDiffWeight;
					}
				}

				if (iSameCount > iMaxSame)
				{
					iMaxSame = iSameCount;
					v1 = vDir1;
				}
				
				if (iDiffCount > iMaxDiff)
				{
					iMaxDiff = iDiffCount;
					v2 = vDir1;
				}
			}
		}

		if (iMaxSame > iMaxDiff)
		{
			vDir = v1;
		}
		else
		{
			vDir = v2;
		}

		return true;
	}

	// 选择弱点
	private bool SelectWeakPoint(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// Simulates every swept direction once, then picks the direction whose first weak-point
		// cross point comes earliest in its track. If no track touches a weak point, the same
		// tracks are searched for the earliest point owned by an NActorBoss. Returns true even
		// when neither search matches, leaving vDir unchanged.
		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);

		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);

		// Tracks are stored so that both passes reuse them; list index i matches the rotation i *
		// angle that each pass recomputes.
		List<NCrossPoint[]> tCrossList = new List<NCrossPoint[]>();
		
		// 遍历各方向算出方向对应的交叉点数组
		for (int i = 0; i < iCount; ++i)
		{	
			Vector2 v = vDirection.Rotate(i * angle);		
			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, v);
			tCrossList.Add(arrCrossPoints);
		}
		
		bool bFind = false;
		// Only a strictly smaller index replaces the pick: if one track meets a weak point at
		// index 3 and a later one at index 1, the later direction is kept; at equal indices, the
		// earlier sweep direction stays.
		int iCountMin = 1000;
		
		// 获取弱点在交叉数组中的索引，最小的，即第一个遇到的
		for (int i = 0; i < tCrossList.Count; ++i)
		{
			int iCrossPointIndex = 0;
			
			Vector2 v = vDirection.Rotate((float)i * angle);
			
			for (int j = 0; j < tCrossList[i].Length; ++j)
			{
				if (tCrossList[i][j].WeakPoint)
				{
					iCrossPointIndex = j;
					
					if (iCrossPointIndex < iCountMin)
					{
						iCountMin = iCrossPointIndex;
						vDir = v;
					}

					bFind = true;

					break;
				}
			}
		}

		if (!bFind)
		{
			// 搜索路径上最近的Boss怪物
			int iCountMin2 = 1000;
			
			for (int i = 0; i < tCrossList.Count; ++i)
			{
				int iCrossPointIndex = 0;
				
				Vector2 v = vDirection.Rotate((float)i * angle);
				
				for (int j = 0; j < tCrossList[i].Length; ++j)
				{
					if (tCrossList[i][j].Owner is NActorBoss)
					{
						iCrossPointIndex = j;
						
						if (iCrossPointIndex < iCountMin2)
						{
							iCountMin2 = iCrossPointIndex;
							vDir = v;
						}
						
						break;
					}
				}
			}
		}

		return true;
	}
	
	// 寻找 Guard 怪物
	private bool SelectGuard(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// Returns the first swept direction whose track touches a guard-type monster, in sweep
		// order from the random start; later matches are not compared. If none matches, vDir is
		// unchanged and true is still returned.
		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);

		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);
		
		for (int i = 0; i < iCount; ++i)
		{
			Vector2 v = vDirection.Rotate((float)i * angle);
			
			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, v);

			bool bResult = arrCrossPoints.Where(cp => 
				(cp.Owner.m_eType == EActorType.EAT_Monster && (cp.Owner as NActorMonster).SysMonsterInfo.Type == EMonsterType.EMT_Guard)).Count() > 0;

			if (bResult)
			{
				vDir = v;
				break;
			}
		}

		return true;
	}

	// 选择可以直接选择的怪物
	private bool SelectBossImmediatly(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// No track simulation: this aims straight at the phase's active boss when one exists.
		// Otherwise it aims at the first living, non-empty actor in the defence list, in list
		// order; with neither, vDir is untouched.
		if (NGlobal.MPhase.ActiveBoss != null && m_pHero != null)
		{
			vDir = (NGlobal.MPhase.ActiveBoss.transform.position - m_pHero.transform.position).ToV2();
		}
		else
		{
			foreach (NActor actor in NGlobal.MPhase.ActorGroup.DefenceList)
			{
				if (actor != null && actor.CurState != EActorState.EAS_Dead && actor.m_eType != EActorType.EAT_Empty)
				{
					vDir = (actor.transform.position - m_pHero.transform.position).ToV2();
					break;
				}
			}
		}
		
		return true;
	}
	
	// 交叉交最多的Prop方向
	private bool SelectMaxProp(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// Keeps the direction whose track crosses the most prop points; only a strictly higher
		// count replaces it, so the earliest direction in sweep order wins ties. Returns true only
		// if that count is above zero, which lets IdleState fall back to AimState, and AimState
		// then overwrites the direction set on the first pass.
		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);

		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);

		int iMax = -1;
		
		for (int i = 0; i < iCount; ++i)
		{
			Vector2 vDir1 = vDirection.Rotate(i * angle);
			
			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);
			
			int iCountProp = arrCrossPoints.Where(cp => cp.Type == ECrossPointType.ECPT_Prop).Count();
			
			if (iCountProp > iMax)
			{
				iMax = iCountProp;
				vDir = vDir1;
			}
		}
		
		return iMax > 0;
	}

	// 道具等级
	private bool SelectLevelProp(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// Returns false without touching vDir, so when it is configured as Selector3, IdleState
		// always continues to AimState.
		return false;
	}

	// 参数1：总血量百分比
	private bool SelectHPProp(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// 队伍总血量超出总面积的 k% 
		var v = NGlobal.MPhase.CurAttackHP / NGlobal.MPhase.SumAttackHP;
		
		// Continues only when the HP ratio is at most pArr[0]. It then takes the first swept
		// direction whose track crosses a prop with the MedicKit ID, and returns false if no track
		// reaches one.
		if (v > pArr[0])
		{
			return false;
		}

		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);

		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);

		bool bSucc = false;
		
		for (int i = 0; i < iCount; ++i)
		{
			Vector2 vDir1 = vDirection.Rotate((float)i * angle);
			
			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);
			
			bSucc = arrCrossPoints.Where(cp => 
			       (cp.Type == ECrossPointType.ECPT_Prop && cp.Owner.ActorInfo.ID == NConstValue.MedicKit)).Count() > 0;
			
			if (bSucc)
			{
				vDir = vDir1;
				break;
			}
		}
		
		return bSucc;
	}
	
	/// <summary>
	/// Checks the next hero after the active index in attack order, wrapping with the modulo
	/// (active index 3 of 4 heroes gives 0), and continues only if that hero's anger is at least
	/// pArr[0]. It then takes the first swept direction whose track crosses a prop with the
	/// AngerKit ID.
	/// </summary>
	private bool SelectAngerProp(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		int iIndex = NGlobal.MPhase.ActiveIndex + 1;
		iIndex %= NGlobal.MPhase.ActorGroup.AttackList.Count();
		
		var hero = NGlobal.MPhase.ActorGroup.AttackList[iIndex] as NActorHero;
		
		if (hero.AngerValue < pArr[0])
		{
			return false;
		}

		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);
		
		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);
		
		bool bSucc = false;
		
		for (int i = 0; i < iCount; ++i)
		{
			Vector2 vDir1 = vDirection.Rotate((float)i * angle);
			
			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);

			bSucc = arrCrossPoints.Where(cp => 
				(cp.Type == ECrossPointType.ECPT_Prop && cp.Owner.ActorInfo.ID == NConstValue.AngerKit)
				).Count() > 0;
			
			if (bSucc)
			{
				vDir = vDir1;
				break;
			}
		}
		
		return bSucc;
	}

	/// <summary>
	/// Across all swept tracks, keeps the direction whose track touches the opposing owner with the
	/// lowest HP. Only a strictly lower HP replaces the pick, so an owner reached on several tracks
	/// keeps the first direction found. With no Diff point anywhere, vDir is unchanged but true is
	/// returned.
	/// </summary>
	private bool SelectMinHP(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);
		
		float fMin = float.MaxValue;
		
		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);
		
		for (int i = 0; i < iCount; ++i)
		{
			Vector2 vDir1 = vDirection.Rotate((float)i * angle);

			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);
			
			for (int j = 0; j < arrCrossPoints.Length; ++j)
			{
				if (arrCrossPoints[j].Type == ECrossPointType.ECPT_Diff)
				{
					if (arrCrossPoints[j].Owner.HP < fMin)
					{
                        fMin = arrCrossPoints[j].Owner.HP;
						vDir = vDir1;
					}
				}
			}
		}

		return true;
	}
	
	/// <summary>
	/// Chooses which defence to compare from the hero's own attack stats: physical when PAttack
	/// exceeds MAttack, otherwise magical, so equal values compare MDefence. It then keeps the
	/// direction whose track touches the opposing owner with the lowest such defence.
	/// </summary>
	private bool SelectMinDefence(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);

		bool bPAttack = m_pHero.PAttack > m_pHero.MAttack;
		float fMin = float.MaxValue;
		
		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);
		
		for (int i = 0; i < iCount; ++i)
		{
			Vector2 vDir1 = vDirection.Rotate(i * angle);
			
			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);
			
			for (int j = 0; j < arrCrossPoints.Length; ++j)
			{
				if (bPAttack)
				{
					if (arrCrossPoints[j].Type == ECrossPointType.ECPT_Diff && arrCrossPoints[j].Owner.PDefence < fMin)
					{
						fMin = arrCrossPoints[j].Owner.PDefence;
						vDir = vDir1;
					}
				}
				else
				{
					if (arrCrossPoints[j].Type == ECrossPointType.ECPT_Diff && arrCrossPoints[j].Owner.MDefence < fMin)
					{
						fMin = arrCrossPoints[j].Owner.MDefence;
						vDir = vDir1;
					}
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Uses the sweep only to find which opponents some track reaches, then aims straight from the
	/// hero at the closest one's position rather than along the swept direction. If no track
	/// touches an opponent, fMin stays at MaxValue and SelectNearest takes over without that
	/// reachability filter.
	/// </summary>
	private bool SelectPVPNearest(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		Vector2 vPos = m_pHero.transform.position.ToV2();

		Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);
		
		float fMin = float.MaxValue;
		
		angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
		int iCount = (int)(360.0f / angle);
		
		for (int i = 0; i < iCount; ++i)
		{
			Vector2 vDir1 = vDirection.Rotate((float)i * angle);
			
			NCrossPoint[] arrCrossPoints = CalculateTrack(bASkillState, vDir1);
			
			for (int j = 0; j < arrCrossPoints.Length; ++j)
			{
				if (arrCrossPoints[j].Type == ECrossPointType.ECPT_Diff)
				{
					Vector2 v = arrCrossPoints[j].Owner.transform.position.ToV2();
					float f = Vector2.Distance(vPos, v);
					
					if (f < fMin)
					{
						fMin = f;
						vDir = v - vPos;
					}
				}
			}
		}
		
		// 存在不相交的情况，所以跳转到最近匹配
		if (fMin.Equals(float.MaxValue))
		{
			return SelectNearest(bASkillState, ref vDir, angle, pArr);
		}

		return true;
	}

	/// <summary>
	/// For each swept direction, counts the candidate opponents inside a cone around it and picks
	/// the direction with the most. pArr[0] acts as the full cone width in degrees, so 60 admits
	/// opponents within 30 degrees on either side, and pArr[1] is a distance filter where 0 admits
	/// every opponent. Both values must be present, and false is returned only when no opponent
	/// passes the filter.
	/// </summary>
	private bool SelectSectorASkillArea(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		float fRadius = pArr[0];
		float fAOE = pArr[1];

		Vector2 vPos = m_pHero.transform.position.ToV2();
		List<NActor> tMonsterList = new List<NActor>();

		List<NActor> tAttackList = GetDiffActorSideListToActiveActor();

		foreach (NActor attack in tAttackList)
		{
			if ((int)fAOE == 0)
			{
				tMonsterList.Add(attack);
			}
			else
			{
				Vector2 v = attack.transform.position.ToV2();
				float f = Vector2.Distance(vPos, v);
				
				if (f < fAOE)
				{
					tMonsterList.Add(attack);
				}
			}
		}

		if (tMonsterList.Count > 0)
		{
			Vector2 v1 = Vector2.up;
			// iMin starts at 0 and only a strictly higher count replaces the pick, so if no cone
			// holds anyone, vDir becomes Vector2.up rather than a swept direction.
			int iMin = 0;

			Vector2 vDirection = NExtension.Rotate(Vector2.up, NGlobal.CustomRandom.AIStartDirectionRnd);

			float fRadian = fRadius / 2.0f;

			angle = angle.Equals(0.0f) ? m_fIterAngel : angle;
			int iCount = (int)(360.0f / angle);

			for (int i = 0; i < iCount; i++)
			{
				int iTemp = 0;
				Vector2 v1Temp = vDirection.Rotate((float)i * angle);

				for (int j = 0; j < tMonsterList.Count; ++j)
				{
					Vector2 v2 = tMonsterList[j].transform.position.ToV2();
					Vector2 vVector = v2 - vPos;

					if (Vector2.Angle(v1Temp, vVector) < fRadian)
					{
						iTemp++;
					}
				}

				if (iTemp > iMin)
				{
					v1 = v1Temp;
					iMin = iTemp;
				}
			}

			vDir = v1;

			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Aims directly at the opposing actor with the least HP. It skips dead or empty slots.
	/// </summary>
	private bool SelectMinHPImmediatly(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		// The opposing list is chosen from this hero's own side rather than from the phase's
		// active actor, and an HP tie keeps the actor that comes earlier in the list.
		List<NActor> tCalculateList = m_pHero.ActorSide == EActorSide.EAS_Attack 
			? NGlobal.MPhase.ActorGroup.DefenceList : NGlobal.MPhase.ActorGroup.AttackList;
		
		float fHP = float.MaxValue;

		for (int i = 0; i < tCalculateList.Count; ++i)
		{
			if (tCalculateList[i].CurState == EActorState.EAS_Dead || tCalculateList[i].m_eType == EActorType.EAT_Empty)
			{
				continue;
			}

			if (tCalculateList[i].HP < fHP)
			{
				fHP = tCalculateList[i].HP;
				vDir = (tCalculateList[i].transform.position - m_pHero.transform.position).ToV2();
			}
		}

		return true;
	}
	
	/// <summary>
	/// Aims straight at the opponent with the lowest defence of the type favoured by the hero's
	/// attack stats, chosen as in SelectMinDefence. It considers every living opponent, not only
	/// those on a simulated track, and the list it reads is already free of dead and empty slots.
	/// </summary>
	private bool SelectMinDefenceImmediatly(bool bASkillState, ref Vector2 vDir, float angle, params float[] pArr)
	{
		List<NActor> tCalculateList = GetDiffActorSideListToActiveActor();
		
		bool bPAttack = m_pHero.PAttack > m_pHero.MAttack;
		float fMin = float.MaxValue;
		
		for (int i = 0; i < tCalculateList.Count; ++i)
		{
			if (bPAttack)
			{
				if (tCalculateList[i].PDefence < fMin)
				{
					fMin = tCalculateList[i].PDefence;
					vDir = (tCalculateList[i].transform.position - m_pHero.transform.position).ToV2();
				}
			}
			else
			{
				if (tCalculateList[i].MDefence < fMin)
				{
					fMin = tCalculateList[i].MDefence;
					vDir = (tCalculateList[i].transform.position - m_pHero.transform.position).ToV2();
				}
			}
		}
		
		return true;
	}

	/// <summary>
	/// Builds a fresh list of living, non-empty opponents. In Kombat games these are the actors on
	/// the side opposite the phase's active actor; in all other games they come from the defence
	/// list.
	/// </summary>
	private List<NActor> GetDiffActorSideListToActiveActor()
	{
		List<NActor> tList = new List<NActor>();
			
		if ((NGlobal.MBattleField.BattleFieldState.GameType & EMBattleFieldGameType.Kombat) > EMBattleFieldGameType.NULL)
		{
			if (NGlobal.MPhase.ActiveActor.ActorSide == EActorSide.EAS_Attack)
			{
				foreach (var actor in NGlobal.MPhase.ActorGroup.DefenceList)
				{
					if (actor.CurState != EActorState.EAS_Dead && actor.m_eType != EActorType.EAT_Empty)
						tList.Add(actor);
				}
			}
			else
			{
				foreach (var actor in NGlobal.MPhase.ActorGroup.AttackList)
				{
					if (actor.CurState != EActorState.EAS_Dead && actor.m_eType != EActorType.EAT_Empty)
						tList.Add(actor);
				}
			}
		}
		else
		{
			foreach (var actor in NGlobal.MPhase.ActorGroup.DefenceList)
			{
				if (actor.CurState != EActorState.EAS_Dead && actor.m_eType != EActorType.EAT_Empty)
					tList.Add(actor);
			}
		}
		
		return tList;
	}
	
	/// <summary>
	/// Applies the same filtering as GetDiffActorSideListToActiveActor to the summon lists;
	/// SelectMaxDiffInEndPoint uses it to count opposing summons near a track's end.
	/// </summary>
	private List<NActor> GetDiffSummonSideListToActiveActor()
	{
		List<NActor> tList = new List<NActor>();
		
		if ((NGlobal.MBattleField.BattleFieldState.GameType & EMBattleFieldGameType.Kombat) > EMBattleFieldGameType.NULL)
		{
			if (NGlobal.MPhase.ActiveActor.ActorSide == EActorSide.EAS_Attack)
			{
				foreach (var actor in NGlobal.MPhase.ActorGroup.DefenceSummonList)
				{
					if (actor.CurState != EActorState.EAS_Dead && actor.m_eType != EActorType.EAT_Empty)
						tList.Add(actor);
				}
			}
			else
			{
				foreach (var actor in NGlobal.MPhase.ActorGroup.AttackSummonList)
				{
					if (actor.CurState != EActorState.EAS_Dead && actor.m_eType != EActorType.EAT_Empty)
						tList.Add(actor);
				}
			}
		}
		else
		{
			foreach (var actor in NGlobal.MPhase.ActorGroup.DefenceSummonList)
			{
				if (actor.CurState != EActorState.EAS_Dead && actor.m_eType != EActorType.EAT_Empty)
					tList.Add(actor);
			}
		}

		return tList;
	}
	#endregion
	
	// 计算英雄在移动路线上碰撞到的物品
	private NCrossPoint[] CalculateTrack(bool bASkillState, Vector2 vDir)
	{
		// Simulates the hero's movement along vDir through its NMoveDynamic and returns the cross
		// points it records. The speed is written to the move object on every call: capped at
		// StateFirstAttackSpeed when a skill with a first-attack state is simulated, otherwise the
		// hero's own speed. The direction is normalized first, so callers may pass any non-zero
		// length.
		NMoveDynamic move = m_pHero.Move as NMoveDynamic;
		
		if (bASkillState && m_pHero.ASkill.ASkillInfo.StateFirstAttack != null)
		{
			move.Speed = Mathf.Min(m_pHero.Speed, m_pHero.HeroInfo.StateFirstAttackSpeed);
		}
		else
		{
			move.Speed = m_pHero.Speed; 
		}

		move.CalculateTrack(vDir.normalized, EActorType.EAT_Hero);

		return move.CrossPoints;
	}
}
