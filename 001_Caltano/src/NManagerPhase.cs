/*
 * Runs one battle phase. It holds the phase's actor group, the active actor, the turn count and
 * both sides' hit points. It starts the phase once all defenders have appeared and data is synced,
 * and it turns player input into aim and attack requests. Init must receive the phase info before
 * the Begin coroutine runs, because Begin reads its scene IDs. Input goes through ProcessDir, so a
 * defence-side player's directions are flipped before they reach the local hero and the
 * battle-field state. HP setters spread a side's ratio over its actors and push the result to the
 * UI. Unload, UnloadAll and the End methods tear down props, rings and actors between phases, and
 * Awake registers the instance as NGlobal.MPhase.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using AnimationOrTween;

public sealed class NManagerPhase : MonoBehaviour
{
    // actors related
    int m_iActiveIndex;
    /// <summary>
    /// UnloadAll replaces this with a fresh group, and Awake calls UnloadAll, so it is non-null
    /// after Awake.
    /// </summary>
    NActorGroup m_pActorGroup;
    /// <summary>
    /// The HP setters clear these flags once a side's rounded per-actor total falls below
    /// NConstValue.MinE.
    /// </summary>
    bool m_bAttackLive = true;     //crush attribute
    bool m_bDefenceLive = true;    //crush attribute
    public bool AttackLive
    {
        get { return m_bAttackLive; }
    }
    /// <summary>
    /// Index into the attack or defence list; Begin uses it against the attack list, so it must be
    /// valid there before Begin runs.
    /// </summary>
    public int ActiveIndex
    {
        get { return m_iActiveIndex; }
        set { m_iActiveIndex = value; }
    }
    public bool DefenceLive
    {
        get { return m_bDefenceLive; }
    }
    /// <summary>
    /// The setters clamp current HP to the range 0 to the sum. The sums are set from outside and
    /// must be non-zero before current values are assigned, since they divide the ratio.
    /// </summary>
    float m_fSumAttackHP;
    float m_fCurAttackHP;
	float m_fSumDefenceHP;
	float m_fCurDefenceHP;
	public float SumAttackHP
    {
        get { return m_fSumAttackHP; }
        set { m_fSumAttackHP = value; }
    }
	public float SumDefenceHP
	{
		get { return m_fSumDefenceHP; }
        set { m_fSumDefenceHP = value; }
	}

	NActor m_pActiveActor;
    NActorBoss m_pActiveBoss;

    NSysPhaseInfo m_pSysPhaseInfo;
    public NSysPhaseInfo PhaseInfo
    {
        get { return m_pSysPhaseInfo; }
    }
    
	public EPhaseType CurPhaseType
	{
		get { return m_pSysPhaseInfo.PhaseType; }
	}

	int m_iTurnCount;
    public int TurnCount
    {
        get { return m_iTurnCount; }
        set { m_iTurnCount = value; }
    }

    int m_iDefenceAppearCount;
    public int DefenceAppearCount
    {
        get { return m_iDefenceAppearCount; }
        set { m_iDefenceAppearCount = value; }
    }

    public NActor ActiveActor
    {
        get { return m_pActiveActor; }
    }
    
    //Add for UI observe Animation
    public void SetCurAttackHP(int iCurAttackHP)
    {
        // The setter already pushes the rounded per-actor total to the UI; this call then pushes
        // the clamped stored value, so the bar ends on the unrounded figure.
        CurAttackHP = iCurAttackHP;
        UIBloodUpdate(m_fCurAttackHP, m_fSumAttackHP, true);
    }
    
    public void SetCurDefenceHP(int iCurDefenceHP)
    {
        CurDefenceHP = iCurDefenceHP;
        // If the defence setter returns early on its game-type check, this still pushes the
        // unchanged stored value.
        UIBloodUpdate(m_fCurDefenceHP, m_fSumDefenceHP, false);
    }

    public float CurAttackHP
	{
        get{ return m_fCurAttackHP; }
		set
		{
            // Clamps the value, then rebuilds the displayed total from each attacker's OrigHP at
            // the same ratio, rounding each up. With a sum of 1000 set to 250, the ratio is 0.25,
            // and OrigHP values of 301 and 699 give 76 + 175 = 251, which is what the UI shows.
            m_fCurAttackHP = Mathf.Clamp(value, 0, m_fSumAttackHP);
            float fRatio = m_fCurAttackHP / m_fSumAttackHP;
            float fSumAttackHP = m_pActorGroup.AttackList.Select(actor =>
            {
                return Mathf.CeilToInt(actor.OrigHP * fRatio);
            }).Sum();

            // A rounded total below NConstValue.MinE marks the attack side as dead and shows zero.
            if (fSumAttackHP < NConstValue.MinE)
            {
                m_bAttackLive = false;
                fSumAttackHP = 0;
            }
            else
            {
                m_bAttackLive = true;
            }
            
            UIBloodUpdate(fSumAttackHP, m_fSumAttackHP, true);
		}
	}
	
	public float CurDefenceHP
	{
        get{ return m_fCurDefenceHP; }
		set
		{
            // The whole setter is skipped unless the game type has the bit with value 32 set,
            // leaving the stored defence HP and DefenceLive unchanged.
            if (((int)NGlobal.MBattleField.BattleFieldState.GameType & 32) == 0)
            {
                return;
            }

            m_fCurDefenceHP = Mathf.Clamp(value, 0, m_fSumDefenceHP);
            // Uses the same ratio-and-round-up spread as CurAttackHP, applied over the defence
            // list.
            float fRatio=m_fCurDefenceHP/m_fSumDefenceHP;
            float fSumDefenceHP = m_pActorGroup.DefenceList.Select(actor =>
			{
                return Mathf.CeilToInt(actor.OrigHP * fRatio);
			}).Sum();
			
			if(fSumDefenceHP<NConstValue.MinE)
			{
				m_bDefenceLive=false;
				fSumDefenceHP=0;

                //PVP中发动技能，防守方死亡，相机抖动
                if (NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_PVP)
                {
                    Camera.main.GetComponent<NCameraEffect>().Do();
                }
			}
			else
			{
				m_bDefenceLive=true;
			}
            
            UIBloodUpdate(fSumDefenceHP, m_fSumDefenceHP, false);
        }
	}

    /// <summary>
    /// Begin captures this from the main camera; other code can overwrite the position through the
    /// setter, but the rotation is read-only.
    /// </summary>
    Vector3 m_vCameraPos = Vector3.zero;
    public Vector3 CameraPos
    {
        get { return m_vCameraPos; }
        set { m_vCameraPos = value; }
    }

    Quaternion m_qCameraQuat = Quaternion.identity;
    public Quaternion CameraQuat
    {
        get { return m_qCameraQuat; }
    }

    public NActorGroup ActorGroup
    {
        get { return m_pActorGroup; }
    }

    public NActorBoss ActiveBoss
    {
        get { return m_pActiveBoss; }
        set { m_pActiveBoss = value; }
    }

    bool m_bPropAppear;
    public bool PropAppear
    {
        get { return m_bPropAppear; }
    }

    Vector3[] m_pPropPositions;
    public Vector3[] PropPositions
    {
        get { return m_pPropPositions; }
    }

    /// <summary>
    /// Rolls props into view for the current turn. Each prop index i is paired with PropTurns[i]
    /// and PropWeights[i], and a prop that passes NCalculate.AppearProp is shown and has its
    /// position recorded. The positions array is reallocated on every call, so entries for props
    /// not shown this call stay Vector3.zero, and PropAppear keeps the result of the last prop
    /// rolled.
    /// </summary>
    public void AppearProp()
    {
        if (m_pSysPhaseInfo.PropTurns == null)
        {
            return;
        }

        List<NActor> pPropList = m_pActorGroup.PropList;
        m_pPropPositions = new Vector3[m_pSysPhaseInfo.PropTurns.Length];
        for (int i = 0; i < m_pSysPhaseInfo.PropTurns.Length; i++)
        {
            // When there are more turn entries than props, each extra index only logs an error.
            if (i >= pPropList.Count)
            {
                NDebug.LogError("phase id {0} prop turn != prop count", m_pSysPhaseInfo.ID);
                continue;
            }
            NActorProp actorProp = pPropList[i] as NActorProp;
            if (actorProp.Valid)
            {
                continue;
            }
            if (actorProp.CurState == EActorState.EAS_Dead)
            {
                continue;
            }

            // 配置道具出现的回合（由于正常是逐回合增加，所以先进行一次取模操作。取模后Valid==false时才判断回合数）
            if (m_iTurnCount % m_pSysPhaseInfo.PropTurns[i] == 0 || (!actorProp.Valid && m_iTurnCount > m_pSysPhaseInfo.PropTurns[i]))
            {
                // Props that reach this point are never valid. With PropTurns[i] = 3, the roll
                // happens at turn 0 and at every turn from 3 on, but not at turns 1 or 2. Only a
                // prop not already shown has its position recorded.
                m_bPropAppear = NCalculate.AppearProp(actorProp.ActorInfo.ID, m_pSysPhaseInfo.PropWeights[i]);
                if(m_bPropAppear && !actorProp.Valid && !actorProp.Show)
                {
                    m_pPropPositions[i] = actorProp.transform.position;
                    actorProp.Show = true;
                }
            }
        } 
    }
    
    /// <summary>
    /// Resets the turn count and caches the action list of the global HP skill, read from the skill
    /// table by the configured ID, for ChangeGlobalHP to replay.
    /// </summary>
    public void Init(NSysPhaseInfo pPhaseInfo)
    {
        m_pSysPhaseInfo = pPhaseInfo;
        m_iTurnCount = 0;
        int iGlobalHPSkillID = NGlobal.ParameterInfo.GlobalHPSkillID;
        NFSkillInfo pSkillInfo = NGlobal.FSkillInfoList[iGlobalHPSkillID];
        m_pGlobalHPInfos = NSkill.String2NActionInfos(pSkillInfo.ActionInfo);
    }
    
    public IEnumerator Begin()
    {
        // Waits one frame at a time until the appearance counter equals the number of defence plus
        // neutral actors; the counter is then reset for the next phase.
        while (m_pActorGroup.DefenceList.Count + m_pActorGroup.NeutralList.Count
            != m_iDefenceAppearCount)
        {
            yield return null;
        }
        
        m_iDefenceAppearCount = 0;

        int iSceneIDLength = m_pSysPhaseInfo.SceneIDs.Length;
        // Each scene actor slot is filled from the phase's scene ID at the same index, with scene
        // talents added once per filled slot. If there are more slots than IDs, an error is logged
        // and the remaining slots keep their old state.
        for (int i = 0; i < NGlobal.BFBake.m_pActorScenes.Length; i++)
        {
            if (i >= iSceneIDLength)
            {
                NDebug.LogError("Scene Length is out of range!");
                break;
            }
            NMonsterInfo pMonsterInfo = NGlobal.MonsterInfoList[m_pSysPhaseInfo.SceneIDs[i]];
            NGlobal.BFBake.m_pActorScenes[i].Init(pMonsterInfo, null);
            NGlobal.BFBake.m_pActorScenes[i].SetState2(EActorState.EAS_Born, null);
            NGlobal.BFBake.m_pActorScenes[i].Refresh();

            NGlobal.MBattleField.BattleFieldState.AddSceneTalents();
        }

        // The camera pose is captured here, once per phase start, for CameraPos and CameraQuat.
        m_vCameraPos = Camera.main.transform.position;
        m_qCameraQuat = Camera.main.transform.localRotation;
  
        m_pActiveActor = m_pActorGroup.AttackList[m_iActiveIndex];
        
        NGlobal.MBattleField.BattleFieldState.BeforePrepareAll();
        
        // Sync is requested first; the coroutine then waits until the battle-field state reports
        // all data synced before resetting turns and entering the begin-phase turn state.
        NGlobal.MBattleField.BattleFieldState.SyncDataNow();

        while (!NGlobal.MBattleField.BattleFieldState.SyncDataAll)
        {
            yield return null;
        }

        foreach (var pActor in m_pActorGroup.ActorList)
        {
            pActor.ResetTurn();
        }
        
        NGlobal.BFTurnState.SetState(EBFTState.EBFTS_BeginPhase);
    }

    NActionInfo[] m_pGlobalHPInfos;
    public void ChangeGlobalHP(NActor pActor)
    {
        // Shows the pass-phase display, then runs the cached global HP actions with the given
        // actor; Init must have run first, or there are no actions to run.
        NContainerGame.Instance.PassPhaseShow();

        NGlobal.MAction.OnActions(m_pGlobalHPInfos, pActor);
    }
    
    void Unload()
    {
        // Scene actors are only deactivated, not removed, so Begin can re-init the same slots in
        // the next phase.
        foreach (var pActorScene in NGlobal.BFBake.m_pActorScenes)
        {
            pActorScene.Active = false;
        }
        
        UnloadProps();
        UnloadRings();
    }

    void UnloadProps()
    {
        List<NActor> propList = m_pActorGroup.PropList;
        // Walks backwards, so that removing an actor from the group during the loop does not shift
        // the entries still to visit.
        for (int i = propList.Count - 1; i >= 0; i--)
        {
            propList[i].Dead();
            NGlobal.MPhase.ActorGroup.Remove(propList[i]);
        }
    }
    
    void UnloadRings()
    {
        List<NActor> ringList = m_pActorGroup.RingList;
        for (int i = ringList.Count - 1; i >= 0; i--)
        {
            // Each ring is given a dead-state message with NewAction set to false before it is
            // killed and removed.
            NIntent pMessage = new NIntent();
            pMessage.Push("NewAction", false);
            
            ringList[i].SetState(EActorState.EAS_Dead, pMessage);
            ringList[i].Dead();
            NGlobal.MPhase.ActorGroup.Remove(ringList[i]);
        }
    }
    
    public void UnloadAll()
    {
        if (m_pActorGroup != null)
        {
            // Scene and ring actors are not destroyed here. They, and any slots set to null, are
            // dropped when the group is replaced below.
            for (int i = m_pActorGroup.ActorList.Count - 1; i >= 0; i--)
            {
                if (m_pActorGroup.ActorList[i] != null
                    && m_pActorGroup.ActorList[i].gameObject != null
                    && m_pActorGroup.ActorList[i].m_eType != EActorType.EAT_Scene
                    && m_pActorGroup.ActorList[i].m_eType != EActorType.EAT_Ring)
                {
                    Destroy(m_pActorGroup.ActorList[i].gameObject);
                    m_pActorGroup.ActorList[i] = null;
                }
            }
        }
        
        m_pActorGroup = new NActorGroup();
        m_pActiveActor = null;
    }
    
    public void EndCurrentPhase()
    {
        Unload();
    }
    
    public void EndFinalPhase()
    {
        Unload();
    }
    
    public void EndFinalRing()
    {
        UnloadRings();
    }
    
    public void SetActiveIndex(int iIndex, EActorSide eActorSide)
    {
        // The index is stored even for a side other than attack or defence; in that case the
        // active actor is left unchanged.
        m_iActiveIndex = iIndex;
        if (eActorSide == EActorSide.EAS_Attack)
        {
            m_pActiveActor = m_pActorGroup.AttackList[iIndex];
        }
        else if (eActorSide == EActorSide.EAS_Defence)
        {
            m_pActiveActor = m_pActorGroup.DefenceList[iIndex];
        }
    }
    
    public void Press(Vector2 vPos)
    {
        NContainerGame.Instance.inputControl.StartControl(vPos);
    }

    // list演示教程用
    public void Aim(Vector2 vDir, Vector2 vPos)
    {
        // The direction is flipped for a defence-side player before the hero sees it, and the
        // current frame number is sent with the aim to the battle-field state.
        vDir = ProcessDir(vDir);
		Dir(vDir);
        NContainerGame.Instance.inputControl.UpdateControl(vPos);

        NGlobal.MBattleField.BattleFieldState.Aim(vDir, Time.frameCount);
    }
    
    public bool Attack(Vector2 vDir)
    {
        // 这里需要做服务器和本地2个不同的并行逻辑
        //           ----> server shot
        // press --> stop control
        //           ----> local shot
        
        vDir = ProcessDir(vDir);
        
        // The local shot runs first, and its result goes to the battle-field state with the same
        // processed direction, so both paths use one direction.
        bool bRet = Run(vDir);
        
        NContainerGame.Instance.inputControl.StopControl();
        
        NGlobal.MBattleField.BattleFieldState.Attack(vDir, bRet);
        
        return bRet;
    }

    public void Dir(Vector2 vDir)
    {
        if (m_pActiveActor == null)
        {
            return;
        }

        // Only an idle or aiming actor turns to the new direction; the active actor is cast to a
        // hero here.
        if (m_pActiveActor.CurState == EActorState.EAS_Idle
         || m_pActiveActor.CurState == EActorState.EAS_Aim)
        {
            NActorHero pActorHero = m_pActiveActor as NActorHero;
            pActorHero.ShowDir(vDir);
            NIntent message = new NIntent();
            message.Push("AimDir", vDir);
            pActorHero.SetState(EActorState.EAS_Aim, message);
        }
    }
    
    public bool Run(Vector2 vDir, bool bImmediate = false)
    {
        if (m_pActiveActor == null)
        {
            return false;
        }
        if (m_pActiveActor.CurState == EActorState.EAS_Idle
         || m_pActiveActor.CurState == EActorState.EAS_Aim)
        {
            if(bImmediate == false)
            {
                // Compares the squared length with MinScreenDistance. (3, 4) has a sqrMagnitude of
                // 25, so with a setting of 20 the hero prepares the attack, while a shorter drag
                // returns the actor to idle and reports false.
                if (vDir.sqrMagnitude > NGlobal.ParameterInfo.MinScreenDistance)
                {
                    NActorHero pActorHero = m_pActiveActor as NActorHero;
                    pActorHero.PrepareAttack(vDir);
                    return true;
                }
                else
                {
                    m_pActiveActor.SetState(EActorState.EAS_Idle, null);
                    return false;
                }
            }
            else
            {
                // bImmediate skips the distance check, so even a zero direction starts an attack.
                NActorHero pActorHero = m_pActiveActor as NActorHero;
                pActorHero.PrepareAttack(vDir);
                return true;
            }
        }
        return false;
    }
   
    void Awake()
    {
        // Registration happens before UnloadAll, which leaves an empty group, so list lookups work
        // on empty lists until actors are added.
        NGlobal.MPhase = this;
        UnloadAll();
    }
    
    public bool PrepareActorASkill(int index)
    {
        bool bActive=false;
        // The index is checked against the list for the active actor's own side, so the skill is
        // prepared only when that slot holds the active actor.
        if (m_pActiveActor.ActorSide == EActorSide.EAS_Attack)
        {
            bActive= m_pActorGroup.AttackList[index] == m_pActiveActor;
        }
        else if (m_pActiveActor.ActorSide == EActorSide.EAS_Defence)
        {
            bActive= m_pActorGroup.DefenceList[index] == m_pActiveActor;
        }

        if(bActive)
        {
            NActorHero pActorHero = m_pActiveActor as NActorHero;
            if(!pActorHero.Silence && !pActorHero.Stun)
            {
                // The click flag flips on each accepted press before PrepareASkill runs, so two
                // presses in a row flip it back. A silenced or stunned hero returns false without
                // flipping it.
                pActorHero.ClickASkill = !pActorHero.ClickASkill;
                return pActorHero.PrepareASkill();
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    public Vector3 GetActiveActorPosition()
    {
        return ActorNGUIPosition(ActiveActor);
    }

    //获取单个Actor的位置
    Vector3 ActorNGUIPosition(NActor actor)
    {
        if(actor != null)
        {
            return actor.transform.position;
        }
        else
        {
            return Vector3.zero;
        }
    }

    //液晶屏上攻击方对象的位置
    public Vector3 GetAttackActorPositon()
    {
        // A set boss takes precedence; otherwise the position of the defender nearest to the
        // active actor is used.
        if(ActiveBoss != null)
        {
            return ActorNGUIPosition(ActiveBoss);
        }
        else
        {
            return GetNearMonsterByActiveActor();
        }
    }

    //获取液晶屏上索引为index的hero的位置
    public Vector3 GetActorHeroByIndex(int index)
    {
        return ActorNGUIPosition(m_pActorGroup.AttackList[index]);
    }

    /// <summary>
    /// This method and GetActiveBossPos return zero whatever the input.
    /// </summary>
    public Vector3 GetTeamActorPosition(int actorId)
    {
        return Vector3.zero;
    }

    public Vector3 GetActiveBossPos()
    {
        return Vector3.zero;
    }

    //计算获取当前攻击方最近的敌方怪物的位置
    public Vector3 GetNearMonsterByActiveActor()
    {
        // With no defenders there is nothing to measure, so zero is returned after a warning.
        if (NGlobal.MPhase.ActorGroup.DefenceList.Count == 0)
        {
            NDebug.LogWarning("defenceList.count == 0");
            return Vector3.zero;
        }
        
        int iIndex = 0;
        // A linear search for the closest defender; if none is closer than 99999, the first
        // defender is returned.
        float fDistance = 99999f;

        for (int i = 0; i < NGlobal.MPhase.ActorGroup.DefenceList.Count; i++)
        {
                float fNewDistance = Vector3.Distance(NGlobal.MPhase.ActorGroup.DefenceList[i].transform.position, ActiveActor.transform.position);
                if (fDistance > fNewDistance)
                {
                    fDistance = fNewDistance; 
                    iIndex = i;
                }
        }
        
        return ActorNGUIPosition(NGlobal.MPhase.ActorGroup.DefenceList[iIndex]);
    }
    
    Vector2 ProcessDir(Vector2 vDir)
    {
        // A defence-side player's input is passed through Flip, while attack-side input is used as
        // is.
        if (NGlobal.MBattleField.BattleFieldState.ThisActorSide == EActorSide.EAS_Defence)
        {
            return vDir.Flip();
        }
        else
        {
            return vDir;
        }
    }
    
    void UIBloodUpdate(float fCurHP, float fSumHP, bool bAttackSide)
    {
        EActorSide eActorSide = NGlobal.MBattleField.BattleFieldState.ThisActorSide;
        // The last argument is true when the updated side is the local player's own side. A
        // defending player updating defence HP passes true, and updating attack HP passes false.
        if ((bAttackSide && eActorSide == EActorSide.EAS_Attack) 
            || (!bAttackSide && eActorSide == EActorSide.EAS_Defence))
        {
            NContainerGame.Instance.BloodUpdate(fCurHP, fSumHP, true);
        }
        else
        {
            NContainerGame.Instance.BloodUpdate(fCurHP, fSumHP, false);
        }
    }
}
