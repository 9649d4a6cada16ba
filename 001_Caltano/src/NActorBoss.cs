/*
 * Runs a boss monster whose death depends on the phase type. In boss warm-up it escapes and hides,
 * and in the final phase it dies and takes every other defender with it. It owns a weak-point
 * child object built in InitUI. Callers first gather the pending weak circles through
 * IsWillHitWeakCircle, pick the points to detonate with WeakNow, and then Damage scales the hit
 * and plays effects at those points. ResetWeakCircle empties the gathered set. Its HP, skill
 * cooldowns and stage state also feed the shared boss panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class NActorBoss : NActorMonster
{
    public NActorBoss() : base() { }

    private NBossWeakPoint m_pBossWeakPoint;

    /// <summary>
    /// 记录这帧需要引爆的点，有可能一帧有多个点爆到技能范围，所以用数组
    /// </summary>
    private Vector2[] m_pWeakPoints;

    private NEffectAssemble m_pEAAimWeak; // 瞄準弱点的方向特效

    /// <summary>
    /// Indexes of weak circles that a move may set off. Duplicates are skipped, and the list keeps
    /// growing until ResetWeakCircle clears it.
    /// </summary>
    private List<int> m_pWillHitWeakCircleIndexList = new List<int>();//能引爆的弱点洞（可能引爆超过一个）

    protected override string RadiusUIPrefabPath
    {
        get
        {
            return NConstValue.BossRadiusUIPrefabPath;
        }
    }

    /// <summary>
    /// 临时变量记录boss场上总血条数
    /// 为了在战斗中预放技能时，在某个时间抛技能丢血时能显示一条血条，而血条数又可能因为玩家打爆boss弱点减少时保持不变。（生命线第8关问题）
    /// </summary>
    private int m_iHPCount = 1;
    public override void ResetTurn()
    {
        base.ResetTurn();
        m_pBossWeakPoint.TurnReset();
    }

    public override void EnhanceUI(bool bEnhance)
    {
        base.EnhanceUI(bEnhance);
        m_pBossWeakPoint.ShowWeak(bEnhance);

        // The boss keeps its radius indicator on and hides the ordinary blood bar, because the
        // boss panel shows its HP instead.
        m_pRadiusItem.SetActive(true);

        if (m_pBloodItem != null)
        {
            m_pBloodItem.gameObject.SetActive(false);
        }
    }

    public override void Dead()
    {
        // In warm-up the boss does not die. It clears its buffs and effects, plays escape
        // feedback, and BossHide removes it later. Both paths then restore the blood display and
        // close the boss panel animation.
        m_bDeadNow = false;
        if (NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_BossWarmUp)
        {
            m_pBuffQueue.Clear();
            ClearEffect();

            m_pAnimController.SetState(EAnimState.EAS_Escape);
            PlayEffect(NConstValue.OnEscape, null);
            PlayAudio(NConstValue.OnEscape);

            StartCoroutine(BossHide());
        }
        else
        {
            base.Dead();
        }

        NContainerGame.Instance.BloodShow();
        NContainerGame.Instance.panelBoss.ShowBossAnimation(false);
        m_pRadiusItem.SetActive(false);
    }

    public override void ShowMonsterSpeak(ESpeakType m_speakType, bool needupdate)
    {
        // Speech needs a China client and offline play. After that it passes a roll from 1 to 100
        // against the dialog probability. For example, with a probability of 30, a roll of 31 or
        // higher returns without speaking.
        if (NGameConfig.ClientType != EClientType.China)
        {
            return;
        }
        if (NGlobal.MGame.IsOnline)
        {
            return;
        }
        int randomNum = UnityEngine.Random.Range(1, 101);
        if (randomNum > NGlobal.ParameterInfo.BossDailogProbability)
        {
            return;
        }
        if (m_monsterSpeak == null)
        {
            m_monsterSpeak = NContainerGame.Instance.GetMonsterSpeak();
        }
        // The shared counter allows at most two speeches. It only goes up here.
        if (NContainerGame.Instance.MonsterSpeakNum < 2)
        {
            NContainerGame.Instance.MonsterSpeakNum++;
            m_monsterSpeak.SetSpeakLabel(m_speakType, this, needupdate);
        }
    }

    protected override void InitInfo()
    {
        base.InitInfo();

        NGlobal.MPhase.ActiveBoss = this;
        // Copies the phase's total bar count as the starting value of m_iHPCount, which Damage
        // compares against in practice mode.
        m_iHPCount = NGlobal.MPhase.PhaseInfo.BossHPCount;
    }

    protected override void InitMonsterInfo()
    {
        // 根据等级读取boss配置表（boss和重生之路的关卡等级匹配，表示boss在某个关卡下的信息）
        m_iLevel = (int)m_pMapInfo.bossRank;//boss的等级由地图等级决定

        base.InitMonsterInfo();
    }

    protected override void InitUI()
    {
        base.InitUI();

        if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_GuildPVE))
        {
            Vector3 pos = NContainerGame.Instance.WorldToNGUIPoint(this.transform.position);
            NContainerGame.Instance.guildDamageShow.InitGroupPos(pos);
        }

        NContainerGame.Instance.panelBoss.Owner = this;
        // Feeds the bar count with the current and original HP to the boss panel blood bar.
        NContainerGame.Instance.panelBoss.Blood.Init(m_iHPCount, m_fHP, m_fOrigHP);

        // 初始化弱点
        GameObject pGo = Resources.Load(NConstValue.WeakPoint, typeof(GameObject)) as GameObject;
        GameObject pGoOb = Instantiate(pGo, Vector3.zero, Quaternion.identity) as GameObject;
        pGoOb.name = "WeakPoint";

        pGoOb.transform.parent = transform;
        pGoOb.transform.localPosition = Vector3.zero;
        pGoOb.transform.localRotation = Quaternion.identity;
        // The weak-point object is parented at the boss centre and scaled by the boss radius, so
        // its points follow the body size.
        pGoOb.transform.localScale = Vector3.one * m_fRadius;

        m_pBossWeakPoint = pGoOb.GetComponent<NBossWeakPoint>();

        if (m_pMapInfo.BossWeak != null)
        {
            m_pBossWeakPoint.Init(m_pMapInfo.BossWeak);
        }
        else
        {
            NDebug.LogWarning("{0} has no boss weak!", m_pActorInfo.ElementName);
        }
    }

    /// <summary>
    /// 工会战的Boss血量跟普通的不一致，以BOSS发过来的最新状态血量为准
    /// </summary>
    /// <param name="hp">最新的Boss血量</param>
    public void SyncGuildBossHp(float hp)
    {
        bool skipStateHit = false;
        // An HP change smaller than 1 still updates the value and the display, but it skips the
        // hit animation.
        if (Math.Abs(m_fHP - hp) < 1) skipStateHit = true;
        m_fHP = hp;
        RefreshHP(); // 刷新显示

        if (m_eCurState != EActorState.EAS_Dead)
        {
            // Boss 受击动作
            if (!skipStateHit) m_pAnimController.SetState(EAnimState.EAS_Hit, true);
        }
        else 
        {
            // Boss 死亡
            if (m_pAnimController.CurAnimState != EAnimState.EAS_Lose)
            {
                // 播放 Boss 死亡受击动画
                m_pAnimController.SetState(EAnimState.EAS_DeadHit, true);
            }
            
            // In the dead branch, the quit is delayed by 3 seconds. The delay is called by method
            // name, so renaming WaitQuitLevel would stop the level from ending.
            NContainerGame.Instance.ChangeStageState(EStageState.ESS_None);
            Invoke("WaitQuitLevel", 3);
        }
    }

    public void WaitQuitLevel()
    {
        NGlobal.MBattleField.QuitLevelNow(EBattleRes.EBR_Win);
    }

    protected override void Damage(params object[] pParams)
    {
        bool bBossBomb = false;
        // The sixth argument, when present, is an object array whose first element says whether
        // this is a weak-point bomb.
        if (pParams.Length > 5)
        {
            object[] pTempParams = (object[])pParams[5];
            bBossBomb = (pTempParams.Length >= 1) ? (bool)pTempParams[0] : false;
        }

        if (bBossBomb)
        {// 弱点爆炸，播特效
            foreach (Vector2 w in m_pWeakPoints)
            {
                PlayEffect(NConstValue.OnWeak, w.ToV3(0), Quaternion.identity);
            }
            float fHarm = (float)pParams[0];
            // For a bomb, the harm is multiplied by BossWeakDamage and shown as weakness damage.
            // For example, harm 100 with a factor of 2 becomes 200.
            pParams[0] = fHarm * NGlobal.ParameterInfo.BossWeakDamage;
            pParams[1] = ENumType.ENT_Weakness;
        }

        base.Damage(pParams);

        if (NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_Practice)
        {// 只考虑技能对boss的伤害时不会死亡（弱点爆炸时会达到子弹数上限大会死亡），因此弱点引爆不影响血条数
            // Rebuilds the bar count from the HP fraction, rounded up. For example, HP 450 of 1000
            // with 3 bars gives 1.35, which becomes 2. The hit2 animation plays only when the
            // count changes, is below the total and the boss is alive.
            int iHPCount = Mathf.CeilToInt(m_fHP / m_fOrigHP * NGlobal.MPhase.PhaseInfo.BossHPCount);
            if (iHPCount < 0) iHPCount = 0;

            NPracticeState pPS = NGlobal.MBattleField.BattleFieldState as NPracticeState;
            pPS.DropBossTreasure(m_fHP, m_fOrigHP, iHPCount, this.transform.position);

            if (iHPCount != m_iHPCount && iHPCount < NGlobal.MPhase.PhaseInfo.BossHPCount
                && m_eCurState != EActorState.EAS_Dead)
            {
                m_pAnimController.SetState(EAnimState.EAS_Hit2, true);
            }

            m_iHPCount = iHPCount;
        }
    }

    protected override IEnumerator WaitFSkillEnd(float fWaitTime)
    {
        // The skill display on the boss panel stops only after the base wait has finished.
        yield return StartCoroutine(base.WaitFSkillEnd(fWaitTime));


        NContainerGame.Instance.panelBoss.StopSkill();
    }

    protected override IEnumerator WaitAppear()
    {
        yield return StartCoroutine(base.WaitAppear());

        PlayEffect(NConstValue.OnBoss, null);

        m_pRadiusItem.SetActive(true);
    }

    protected override void DropTreasure()
    {
        if (NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_BossFinal)
        {
            // Treasure drops only in the final boss phase.
            base.DropTreasure();
        }
    }

    /// <summary>
    /// Waits for the warm-up end time, then disables every renderer and finishes death handling, so
    /// the escaped boss disappears without a death animation.
    /// </summary>
    private IEnumerator BossHide()
    {
        yield return new WaitForSeconds(NGlobal.ParameterInfo.PhaseBossWarmUpEndTime);

        foreach (KeyValuePair<Renderer, Shader[]> kvp in m_pRendererDict)
        {
            kvp.Key.enabled = false;
        }

        AfterDead();
    }

    // 各技能CD
    public int[] SkillsCD()
    {
        // Casts each cooldown to int, in the dictionary's value order.
        return m_pSADict.Values.Select(sa => (int)sa.CD).ToArray();
    }

    public override bool CanSkill()
    {
        bool bReturn = base.CanSkill();

        int[] iCDs = m_pSADict.Values.Select(sa => (int)sa.CD).ToArray();

        // Each check also refreshes the boss panel's skill cooldowns as a side effect.
        NContainerGame.Instance.panelBoss.RefreshFSkill(iCDs);

        return bReturn;
    }

    protected override void StateBorn(NIntent nParams)
    {
        base.StateBorn(nParams);

        NContainerGame.Instance.ChangeStageState(EStageState.ESS_BossUI);
    }

    protected override void StateDead(NIntent nParams)
    {
        // Base death handling runs first. After that, the weak points are hidden and all four live
        // effects are stopped.
        base.StateDead(nParams);

        // destroy weakpoint
        m_pBossWeakPoint.Hide();
        StopEffect(NConstValue.OnLive, false);
        StopEffect(NConstValue.OnLive2, false);
        StopEffect(NConstValue.OnLive3, false);
        StopEffect(NConstValue.OnLive4, false);

        if (NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_BossWarmUp)
        {
            // 试炼Boss获胜，杀死全部血守护
            foreach (NActor a in NGlobal.MPhase.ActorGroup.DefenceList)
            {
                if (a == this) continue;
                if (a is NActorMonster)
                {
                    NActorMonster m = a as NActorMonster;
                    if (m.SysMonsterInfo.Type == EMonsterType.EMT_Guard)
                    {
                        m.HP = 0;
                        if (m.UIBloodItem != null) m.UIBloodItem.Value = 0;
                        if (m.CurState != EActorState.EAS_Dead)
                            m.SetState(EActorState.EAS_Dead);
                    }
                }
            }
        }
        else if (NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_BossFinal)
        {
            PlayEffect(NConstValue.OnMontage, null);
            PlayAudio(NConstValue.OnMontage);

            ShowMonsterSpeak(ESpeakType.ESpeak_BossDead,true);

            m_pAnimController.SetState(EAnimState.EAS_Lose);

            // The main camera must carry an NCameraEffect component here.
            Camera.main.GetComponent<NCameraEffect>().Do();

            DeadWithBoss();

            NGlobal.MBattleField.ControlState |= 8;
        }
        else
        {
            NDebug.LogError("Boss should be in boss EPT_BossWarmUp or EPT_BossFinal mode!");
        }
    }

    /// <summary>
    /// Sets HP to zero, empties the blood bar and forces the dead state, tagged DeadWithBoss, on
    /// every defender except the boss. Actors already dead only get their HP and bars zeroed. It
    /// then deactivates every scene actor in the bake data.
    /// </summary>
    private void DeadWithBoss()
    {
        for (int i = 0; i < NGlobal.MPhase.ActorGroup.DefenceList.Count; i++)
        {
            NActor defenceList = NGlobal.MPhase.ActorGroup.DefenceList[i];
            if (defenceList != this)
            {                
                defenceList.HP = 0;

                if (defenceList.UIBloodItem != null)
                    defenceList.UIBloodItem.Value = 0;

                if (defenceList.CurState != EActorState.EAS_Dead)
                {
                    NIntent pNParams = new NIntent();
                    pNParams.Push("DeadWithBoss", string.Empty);

                    defenceList.SetState(EActorState.EAS_Dead, pNParams);
                }
            }
        }

        for (int i = 0; i < NGlobal.MPhase.ActorGroup.DefenceList.Count; i++)
        {
            NActor defenceList2 = NGlobal.MPhase.ActorGroup.DefenceList[i];
            if (defenceList2 != this)
            {
                defenceList2.HP = 0;

                if (defenceList2.UIBloodItem != null)
                    defenceList2.UIBloodItem.Value = 0;

                if (defenceList2.CurState != EActorState.EAS_Dead)
                {
                    NIntent pNParams = new NIntent();
                    pNParams.Push("DeadWithBoss", string.Empty);

                    defenceList2.SetState(EActorState.EAS_Dead, pNParams);
                }
            }
        }

        foreach (NActorScene s in NGlobal.BFBake.m_pActorScenes)
        {
            s.Active = false;
        }
    }

    /// <summary>
    /// Only warm-up plays an animation here, a hit. The final phase plays its lose animation in
    /// StateDead instead.
    /// </summary>
    protected override void DeadAnim()
    {
        if (NGlobal.MPhase.CurPhaseType == EPhaseType.EPT_BossWarmUp)
        {
            // 试炼boss不展示死亡动画
            m_pAnimController.SetState(EAnimState.EAS_Hit, true);
        }
    }

    public void ShowWeakCircle(bool bShow)
    {
        m_pBossWeakPoint.ShowWeakCircle(bShow);
    }

    public void ShowWeakPoint(bool bShowWeak)
    {
        if (bShowWeak)
        {
            // The aim effect appears only when exactly one weak circle is pending. It sits on that
            // point and faces away from the boss centre. An existing effect is reused, and is
            // restarted only if it is no longer live.
            if (m_pWillHitWeakCircleIndexList.Count == 1)
            {
                Transform trans = m_pBossWeakPoint.m_pPoints[m_pWillHitWeakCircleIndexList[0]];

                Vector3 pos = trans.position;
                Quaternion qua = Quaternion.LookRotation(pos - transform.position);

                if (m_pEAAimWeak == null)
                {
                    m_pEAAimWeak = PlayEffect(NConstValue.OnPreWeak, pos, qua);
                }
                else if (!m_pEAAimWeak.IsLive())
                {
                    m_pEAAimWeak.gameObject.SetActive(true);
                    m_pEAAimWeak.transform.position = pos;
                    m_pEAAimWeak.Play(m_eSizeType, qua);
                }
            }
        }
        else
        {
            if (m_pEAAimWeak != null)
            {
                StopEffect(NConstValue.OnPreWeak, true);
            }
        }
    }

    /// <summary>
    /// 只有一个弱点时可以调用该方法，因为OnHitTriggerExit和实际引爆弱点相差一个守护闪烁时间
    /// </summary>
    /// <param name="vPoint"></param>
    public void WeakNow(Vector2 vPoint)
    {
        m_pWeakPoints = new Vector2[] { vPoint };
    }

    /// <summary>
    /// 策划宣布一次瞬间炸多个弱点
    /// </summary>
    public void WeakNow()
    {
        // Keeps the centres of the weak circles whose indexes are in the pending list, in the
        // order of the circles.
        m_pWeakPoints = m_pBossWeakPoint.m_pWeakCircles.Select((v, i) => new { Value = v, Index = i }).Where(c => m_pWillHitWeakCircleIndexList.Contains(c.Index)).Select(c => c.Value.Center).ToArray();
    }

    public void ResetWeakCircle()
    {
        m_pWillHitWeakCircleIndexList.Clear();
    }

    /// <summary>
    /// 引力魔法方向改变，判断是否弱点会在改变后爆炸
    /// </summary>
    /// <param name="vPoint"></param>
    public bool IsWillHitWeakCircle(Vector2 vPoint, float fRadius)
    {
        int[] pWeakCircleIndexes = null;
        // The weak-point call must set the index array through ref, because its Length is read
        // right after.
        bool bResult = m_pBossWeakPoint.IsWillHitWeakCircle(vPoint, fRadius, ref pWeakCircleIndexes);
        for (int i = 0; i < pWeakCircleIndexes.Length; i++)
        {
            if (!m_pWillHitWeakCircleIndexList.Contains(pWeakCircleIndexes[i]))
                m_pWillHitWeakCircleIndexList.Add(pWeakCircleIndexes[i]);
        }

        return bResult;
    }
}
