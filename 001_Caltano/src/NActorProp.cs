/*
 * Prop actor that grows with turns and is used up when a hero triggers it. Setting Show to true
 * records the start turn, sets level 1, shows that level's renderers and plays the spawn
 * animation. ResetTurn raises the level from the turns elapsed since then. InitModel groups
 * renderers by their _lv1/_lv2/_lv3 name suffix. StateFSkill casts the assemble for the current
 * level on the hero, takes the hero's side and sets Show to false, which hides the model once the
 * lose animation has played.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public sealed class NActorProp : NActor
{
	//Member
	//父脚本
	//mainChild
	private NBuffInfo[] m_pBuffInfos;
	private bool m_bValid;
	private bool m_bShow;
	private NPropInfo m_pPropInfo = null;
	private int m_iCurLv;
	private int m_iStartTurn;
	private int m_iGrowUpPerTurn;
	/// <summary>
	/// Level 0 holds renderers with no level suffix, which stay visible at every level; keys 1 to 3
	/// are shown only at their own level.
	/// </summary>
	private Dictionary<int, List<Renderer>> m_pLevelDict = new Dictionary<int, List<Renderer>>();

	//构造函数
	public NActorProp()
	{}
	
	//property

    public NBuffInfo[] BuffInfos
    {
        get { return m_pBuffInfos; }
    }
    public bool Valid
	{
		get
		{
			return m_bValid;
		}
		set
		{
			m_bValid = value;
		}
	}
	public bool Show
	{
		get
		{
			return m_bShow;
		}
		set
		{
			m_bShow = value;
			if (m_bShow)
			{
				m_iStartTurn = NGlobal.MPhase.TurnCount;
				m_iCurLv = 1;
				ShowByLevel();
				m_pAnimController.SetState(EAnimState.EAS_Spawn, false);
				SetState(EActorState.EAS_Born);
			}
			else
			{
				m_pAnimController.SetState(EAnimState.EAS_Lose, false);
				// Entry 15 of the animation lengths sets how long to wait before hiding the prop.
				StartCoroutine(Disappear(m_pAnimController.m_pAnimLengths[15]));
				m_bValid = false;
			}
		}
	}

	//初始化
	public override void Init(NActorInfo pInfo, NModel pModel)
	{
		base.Init(pInfo, pModel);
		SetState(EActorState.EAS_Sleep);
	}

	public override void Reset()
	{
		// Only clears the valid flag; base.Reset is not called.
		m_bValid = false;
	}

	protected override void InitInfo()
	{
		base.InitInfo();
		m_pPropInfo = m_pActorInfo as NPropInfo;
		m_iGrowUpPerTurn = NGlobal.ParameterInfo.PropGrowUpPerTurn;
	}

	protected override void InitMoveInfo()
	{
		base.InitMoveInfo();
		m_fRadius = m_pMoveInfo.Radius;
	}

	protected override void InitModel()
	{
		base.InitModel();
		m_pLevelDict.Clear();
		m_pLevelDict.Add(0, new List<Renderer>());
		m_pLevelDict.Add(1, new List<Renderer>());
		m_pLevelDict.Add(2, new List<Renderer>());
		m_pLevelDict.Add(3, new List<Renderer>());
		var aRenders = m_pRendererDict.Keys.ToArray();
		for (int i = 0; i < aRenders.Length; ++i)
		{
			for (int j = 0; j < aRenders[i].materials.Length; ++j)
			{
				if (aRenders[i].materials[j].HasProperty("_Silhouette"))
				{
					aRenders[i].materials[j].SetColor("_Silhouette", NGlobal.ParameterInfo.SilhouetteColor);
				}
			}

			// Suffixes are checked in order and the first match wins.
			if (aRenders[i].name.Contains("_lv1"))
			{
				m_pLevelDict[1].Add(aRenders[i]);
			}
			else if (aRenders[i].name.Contains("_lv2"))
			{
				m_pLevelDict[2].Add(aRenders[i]);
			}
			else if (aRenders[i].name.Contains("_lv3"))
			{
				m_pLevelDict[3].Add(aRenders[i]);
			}
			else
			{
				m_pLevelDict[0].Add(aRenders[i]);
			}
		}
	}

	protected override void InitPhysx()
	{
		base.InitPhysx();
		(m_pPhysx as NPhysxCircle).Radius = m_pMoveInfo.Radius;
	}

	protected override void InitSkill(Dictionary<int, int[]> pIDDict = null, List<float> pCDList = null, List<int> pLevelList = null)
	{
		int iCount = m_pPropInfo.FSkillIDs.Length;
		pIDDict = new Dictionary<int, int[]>();
		pCDList = new List<float>();
		pLevelList = new List<int>();
		for (int i = 0; i < iCount; ++i)
		{
			pIDDict.Add(i, m_pPropInfo.FSkillIDs[i]);
			pCDList.Add(0.0f);
			pLevelList.Add(0);
		}
		base.InitSkill(pIDDict, pCDList, pLevelList);

		//初始化buff
		List<NBuffInfo> infoList = new List<NBuffInfo>();
		// Collects each distinct buff from the NFSkill on this object; with no NFSkill an error is
		// logged and m_pBuffInfos is left unchanged.
		NFSkill pFSkill = GetComponent<NFSkill>();
		if (pFSkill != null)
		{
			foreach (var pAI in pFSkill.ActionInfos)
			{
				NBuffInfo pBuffInfo = pAI.BuffInfo;
				if (pBuffInfo != null && !infoList.Contains(pBuffInfo))
				{
					infoList.Add(pBuffInfo);
				}
			}
			m_pBuffInfos = infoList.ToArray();
		}
		else
		{
			NDebug.LogError("{0} has no fskill!", name);
		}
	}

	//动作
	public override void ResetTurn()
	{
		base.ResetTurn();
		//控制关卡问题时机问题
		if (m_bShow)
		{
			int iLevel = 1;
			// With PropGrowUpPerTurn at 3, a difference of 0–2 turns gives level 1, 3–5 gives
			// level 2, and 6 or more gives level 3, the cap.
			int iTurnDiff = NGlobal.MPhase.TurnCount - m_iStartTurn;
			if (iTurnDiff < m_iGrowUpPerTurn)
			{
				iLevel = 1;
			}
			else if (iTurnDiff >= m_iGrowUpPerTurn && iTurnDiff < 2 * m_iGrowUpPerTurn)
			{
				iLevel = 2;
			}
			else if (iTurnDiff >= 2 * m_iGrowUpPerTurn && iTurnDiff < 3 * m_iGrowUpPerTurn)
			{
				iLevel = 3;
			}
			else
			{
				iLevel = 3;
			}
			
			//更新升级
			if (iLevel != m_iCurLv)
			{
				// The level changes only when that level has renderers; otherwise the prop keeps
				// its current look and level.
				if (m_pLevelDict[iLevel].Count != 0)
				{
					m_iCurLv = iLevel;
					ShowByLevel();
				}
			}
		}
	}

	protected override void StateFSkill(NIntent nParams)
	{
		base.StateFSkill(nParams);
		NActor pNActorHero = nParams.Value<NActor>("NActorHero");
		m_eActorSide = pNActorHero.ActorSide;
		m_bValid = true;
		// Assemble keys are level minus one; a level without its own assemble falls back to key 0.
		if (m_pSADict.ContainsKey(m_iCurLv - 1))
		{
			ActionFSkillNow(m_pSADict[m_iCurLv-1].FSkills, pNActorHero, true);
		}
		else
		{
			ActionFSkillNow(m_pSADict[0].FSkills, pNActorHero, true);
		}

		// Setting Show to false clears m_bValid, plays the lose animation and starts Disappear.
		Show = false;
		StopEffect(NConstValue.OnLive);
		PlayEffect(NConstValue.OnDie);
	}
	
	//事件
	public override void Dead()
	{
		base.Dead();
		// The model is moved under the bake group and deactivated before this object is destroyed,
		// so the model outlives the actor.
		Model.transform.parent = NGlobal.BFBake.m_pModelGroup;
		Model.Active = false;
		Destroy(gameObject);
	}

	protected override void StateBorn(NIntent nParams)
	{
		base.StateBorn(nParams);
		SetState(EActorState.EAS_Sleep);
	}

	private IEnumerator Disappear(float fWaitTime)
	{
		yield return new WaitForSeconds(fWaitTime);
		SetVisible(false);
	}

	private void ShowByLevel()
	{
		foreach (var kvp in m_pLevelDict)
		{
			if (m_iCurLv == kvp.Key || kvp.Key == 0)
			{
				foreach (var item in kvp.Value)
				{
					item.enabled = true;
				}
			}
			else
			{
				foreach (var item in kvp.Value)
				{
					item.enabled = false;
				}
			}
		}
	}
}
