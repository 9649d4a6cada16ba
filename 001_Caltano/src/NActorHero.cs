/*
 * Drives a hero piece in a turn-based battle where heroes are aimed and launched along a track. It
 * builds the hero's stats, HP and skill slots from a card record, then reacts to aim, run,
 * collision and damage events. While the hero moves, NMoveDynamic calls back into the CP handlers
 * each time it crosses a hero, enemy, prop, ring or scene obstacle. Those handlers choose between
 * a normal attack, a same-side assist and the armed A skill. The A skill's remaining CD doubles as
 * the anger gauge (anger = 1 − CD / full CD), and CD changes push that value to the UI. An A skill
 * runs PrepareASkill, then AttackNow, StateASkill and BeginASkill, and ends in EndASkill when
 * NASkill reports completion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;
using TCommonProto = com.norbelio.common.proto.client;

/// <summary>
/// 英雄类
/// </summary>
public class NActorHero : NActor
{
    /// <summary>
    /// Slot keys for the skill tables built in InitSkill. Keys 0–4 are the A skill and its
    /// per-state action lists. The constants below (10, 20, 30, 31, 32, 40) key the F, J, passive,
    /// passive-F, passive-J and normal-attack entries in the same dictionaries. InitSkill also
    /// compares card quality against 20, 30 and 40 through these names.
    /// </summary>
    public const int ASkillIndex = 0;
    public const int ASkillStandIndex = 1;
    public const int ASkillFirstAttackIndex = 2;
    public const int ASkillAttackIndex = 3;
    public const int ASkillStopIndex = 4;

    // fIDs
    public const int FSkillIndex = 10;

    // jIDs
    public const int JSkillIndex = 20;

    // pIDs
    public const int PSkillIndex = 30;

    // pfIDs
    public const int PFSkillIndex = 31;

    // pjIDs
    public const int PJSkillIndex = 32;

    // attackIDs
    public const int ISkillIndex = 40;

    /// <summary>
    /// Shader swapped onto silhouette materials by AbsorbAnger; taken from the shared object pool
    /// in Init and cleared in OnDestroy.
    /// </summary>
    private Shader m_pAngerShader;

    /// <summary>
    /// 英雄信息
    /// </summary>
    private NHeroInfo m_pHeroInfo;

    /// <summary>
    /// AI信息
    /// </summary>
    private NAIInfo m_pAIInfo;

    /// <summary>
    /// AI信息
    /// </summary>
    public NAIInfo AIInfo
    {
        get
        {
            return m_pAIInfo;
        }
    }

    /// <summary>
    /// 拥有卡牌信息
    /// </summary>
    private TCommonProto.OwnedCardInfo m_pOwnedCardInfo;

    /// <summary>
    /// 拥有卡牌信息
    /// </summary>
    public TCommonProto.OwnedCardInfo ownedCardInfo
    {
        get
        {
            return m_pOwnedCardInfo;
        }
    }

    /// <summary>
    /// 球员提示信息
    /// </summary>
    private NMultiPlayerTips m_pPlayerTips = null;

    /// <summary>
    /// 瞬移参数
    /// </summary>
    private Hashtable m_pTeleportPara = null;

    /// <summary>
    /// 指引地图
    /// </summary>
    private NGuideItem m_pGuideItem;

    /// <summary>
    /// 是否显示引导线
    /// </summary>
    private bool m_bShowGuideLine = true;

    /// <summary>
    /// 本回合是否释放F技能
    /// </summary>
    private bool m_bReleaseFSkill = false;

    /// <summary>
    /// 英雄信息
    /// </summary>
    public NHeroInfo HeroInfo
    {
        get
        {
            return m_pHeroInfo;
        }
    }

    /// <summary>
    /// 是否正在发动A技能
    /// </summary>
    private bool m_bUsingASkill = false;

    /// <summary>
    /// 正在发动A技能
    /// </summary>
    public bool UsingASkill
    {
        get
        {
            return m_bUsingASkill;
        }
    }

    /// <summary>
    /// A技能
    /// </summary>
    private NASkill m_pASkill = null;

    /// <summary>
    /// A技能
    /// </summary>
    public NASkill ASkill
    {
        get
        {
            return m_pASkill;
        }
    }

    /// <summary>
    /// 点击A技能图标
    /// </summary>
    private bool m_bClickASkill = false;

    /// <summary>
    /// 点击A技能图标
    /// </summary>
    public bool ClickASkill
    {
        get
        {
            return m_bClickASkill;
        }
        set
        {
            m_bClickASkill = value;
        }
    }

    /// <summary>
    /// A技能图标
    /// </summary>
    protected UITexture m_pSkillItem;

    /// <summary>
    /// 本回合是否释放F技能
    /// </summary>
    public bool ReleaseFSkill
    {
        get
        {
            return m_bReleaseFSkill;
        }
    }

    /// <summary>
    /// 原始A技能冷却时间
    /// </summary>
    private float m_fOrigASkillCD = 0;

    /// <summary>
    /// Exposes the A skill's CD as a one-element array. The setter reads only value[0] and
    /// refreshes the gauge with 1 − CD / full CD, so a full CD shows 0 and a CD of zero shows 1.
    /// </summary>
    public override float[] CurCDs
    {
        get
        {
            return new float[] { m_pASkill.CD};
        }
        set
        {
            m_pASkill.CD = value[0];
            float fAngerValue = 1 - m_pASkill.CD / m_fOrigASkillCD;
            UISetHeroAttack(fAngerValue);
        }
    }

    /// <summary>
    /// 当前怒气值
    /// </summary>
    public virtual float AngerValue
    {
        get
        {
            // Example: full CD 10 and current CD 2.5 give 1 − 0.25 = 0.75.
            return 1.0f - m_pASkill.CD / m_fOrigASkillCD;
        }
    }

    /// <summary>
    /// 可以释放A技能
    /// </summary>
    private bool m_bCanASkill = false;

    /// <summary>
    /// 可以释放A技能
    /// </summary>
    public bool CanASkill
    {
        get
        {
            return m_bCanASkill;
        }
        set
        {
            m_bCanASkill = value;
        }
    }

    /// <summary>
    /// 当前回合碰撞次数
    /// </summary>
    private int m_iAttackCrossCount = 0;

    /// <summary>
    /// Counts enemy crossings during an armed A skill; CPDiff checks for the value 1 to detect the
    /// first hit. It is cleared together with m_iAttackCrossCount in ResetTurn and StateASkill.
    /// </summary>
    private int m_iDefenceCrossCount = 0;

    /// <summary>
    /// 已激活F技能
    /// </summary>
    private bool m_bActiveFSkill = false;

    /// <summary>
    /// 已激活F技能
    /// </summary>
    public bool ActiveFSkill
    {
        get
        {
            return m_bActiveFSkill;
        }
        set
        {
            m_bActiveFSkill = value;
        }
    }

    /// <summary>
    /// 已激活J技能
    /// </summary>
    private bool m_bActiveJSkill = false;

    /// <summary>
    /// 已激活J技能
    /// </summary>
    public bool ActiveJSkill
    {
        get
        {
            return m_bActiveJSkill;
        }
        set
        {
            m_bActiveJSkill = value;
        }
    }

    /// <summary>
    /// 已激活P技能
    /// </summary>
    private bool m_bActivePSkill = false;

    /// <summary>
    /// 已激活P技能
    /// </summary>
    public bool ActivePSkill
    {
        get
        {
            return m_bActivePSkill;
        }
        set
        {
            m_bActivePSkill = value;
        }
    }

    /// <summary>
    /// 抖动幅度值
    /// </summary>
    private float m_fShakeAmplitude = 0;

    /// <summary>
    /// A技能的特效
    /// </summary>
    private NEffectAssemble m_pEAASkill;

    /// <summary>
    /// 天赋技能：Key:天赋树Id Value:天赋树Info
    /// </summary>
    private Dictionary<int, TCommonProto.PlayerTalentInfo0> m_pTalentInfoDict = null;

    /// <summary>
    /// 天赋技能：Key:天赋树Id Value:天赋树Info
    /// </summary>
    public Dictionary<int, TCommonProto.PlayerTalentInfo0> TalentInfoDict
    {
        get
        {
            return m_pTalentInfoDict;
        }
    }

    /// <summary>
    /// 当前周围颜色
    /// </summary>
    protected override string RadiusUIPrefabPath
    {
        get
        {
            NBattleFieldState state = NGlobal.MBattleField.BattleFieldState;

            // In MPVP the ring is chosen relative to the local player's side: heroes on the
            // viewer's side get the attack prefab and opponents get the defence prefab. Example:
            // viewer defending and this hero defending gives the attack prefab.
            if (state.GameType == EGameType.EGT_MPVP)
            {
                if (state.ThisActorSide == EActorSide.EAS_Attack)
                {
                    if (m_eActorSide == EActorSide.EAS_Attack)
                    {
                        return NConstValue.AttackRadiusUIPrefabPath;
                    }
                    return NConstValue.DefenceRadiusUIPrefabPath;
                }
                else
                {
                    if (m_eActorSide == EActorSide.EAS_Attack)
                    {
                        return NConstValue.DefenceRadiusUIPrefabPath;
                    }
                    return NConstValue.AttackRadiusUIPrefabPath;
                }
            }

            // Outside MPVP the ring follows the hero's own side directly.
            if (m_eActorSide == EActorSide.EAS_Attack)
            {
                return NConstValue.AttackRadiusUIPrefabPath;
            }
            else
            {
                return NConstValue.DefenceRadiusUIPrefabPath;
            }
        }
    }

    /// <summary>
    /// 玩家位置
    /// </summary>
    private int m_iPlayer = -1;

    /// <summary>
    /// 装饰类型
    /// </summary>
    protected string m_sDecorate = string.Empty;

    public override IEnumerator Appear()
    {
        // Waits one frame, then enters Born and shows the model; StateBorn moves straight on to
        // Sleep.
        yield return true;
        SetState(EActorState.EAS_Born);
        SetVisible(true);
    }

    #region 表现
    /// <summary>
    /// 吸收怒气表现
    /// </summary>
    /// <param name="fWaitTime"></param>
    public void AbsorbAnger(float fWaitTime)
    {
        // Unity's overloaded == treats a destroyed component as null, so this returns early for
        // calls that arrive after destruction.
        if (this == null)
        {
            NDebug.LogWarning("NActorHero.AbsorbAnger is null!");
            return;
        }

        PlayEffect(NConstValue.OnAbsorb, null);
        // Only materials whose current shader name contains Silhouette are swapped and given the
        // anger rim colour. The original shaders stay in the m_pRendererDict values, and
        // Revert2Original copies them back after fWaitTime.
        foreach (var kvp in m_pRendererDict)
        {
            string shaderName = kvp.Key.material.shader.name;
            if (shaderName.Contains("Silhouette"))
            {
                kvp.Key.material.shader = m_pAngerShader;
                kvp.Key.material.SetColor("_RimColor", NGlobal.MUsefulObject.m_pAngerRimCol);
            }
        }
        StartCoroutine(Revert2Original(fWaitTime));
    }

    /// <summary>
    /// 刷新渲染器
    /// </summary>
    protected override void UpdateRenderers()
    {
        base.UpdateRenderers();
    }

    /// <summary>
    /// 显示A技能
    /// </summary>
    private void ShowASkillUI(bool bShow)
    {
        // In multiplayer modes the player-tip labels on every attack-list hero are toggled along
        // with the skill UI; each entry is cast to NActorHero.
        if (NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_MPVE ||
            NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_MPVP)
        {
            var actorList = NGlobal.MPhase.ActorGroup.AttackList;
            foreach (var each in actorList)
            {
                (each as NActorHero).SetUIActive(bShow);
            }
        }

        // Showing highlights defence-side actors and the boss weak circle. Hiding clears the
        // arrow, the track hint and the A-skill hint, and removes the highlight on every side.
        if (bShow)
        {
            ShowEnhanceUI(true, EActorSide.EAS_Defence);
            if (NGlobal.MPhase.ActiveBoss != null)
            {
                NGlobal.MPhase.ActiveBoss.ShowWeakCircle(true);
            }
        }
        else
        {
            ShowArrow(false);
            ShowTrackHint(false, null);
            ShowEnhanceUI(false, EActorSide.EAS_None);
            if (NGlobal.MPhase.ActiveBoss != null)
            {
                NGlobal.MPhase.ActiveBoss.ShowWeakCircle(false);
            }
            m_pASkill.ShowHint(false, null);
        }
    }

    /// <summary>
    /// 强化指定阵营的UI，EAS_None表示全部
    /// </summary>
    /// <param name="bEnhance"></param>
    /// <param name="eActorSide"></param>
    private void ShowEnhanceUI(bool bEnhance, EActorSide eActorSide)
    {
        // EAS_None matches every actor; any other side matches only the actors on that side.
        foreach (NActor actor in NGlobal.MPhase.ActorGroup.ActorList)
        {
            if (eActorSide == EActorSide.EAS_None)
            {
                actor.EnhanceUI(bEnhance);
            }
            else if (eActorSide == actor.ActorSide)
            {
                actor.EnhanceUI(bEnhance);
            }
        }
    }

    /// <summary>
    /// Boss显示弱点
    /// </summary>
    /// <param name="iCornerIndex">拐点编号</param>
    private void ShowWeakPoint(int iCornerIndex)
    {
        if (NGlobal.MPhase.ActiveBoss == null)
        {
            return;
        }
        // -1 means no corner was hit. Otherwise the boss weak point shows as hittable when any
        // cross point flagged WeakPoint has an index ≤ iCornerIndex. Example: weak flags at
        // indices 1 and 4 with iCornerIndex 2 qualify through index 1 and give true; iCornerIndex
        // 0 gives false.
        if (iCornerIndex != -1)
        {
            NMoveDynamic pMove = m_pMove as NMoveDynamic;
            NCrossPoint[] CrossPoints = pMove.CrossPoints;

            bool bCanHit = false;
            for (int i = 0; i < CrossPoints.Length; ++i)
            {
                if (!CrossPoints[i].WeakPoint)
                {
                    continue;
                }

                if (i <= iCornerIndex)
                {
                    bCanHit = true;
                }
            }

            NGlobal.MPhase.ActiveBoss.ShowWeakPoint(bCanHit);
        }
        else
        {
            NGlobal.MPhase.ActiveBoss.ShowWeakPoint(false);
        }
    }

    /// <summary>
    /// 还原原始着色器
    /// </summary>
    private IEnumerator Revert2Original(float fWaitTime)
    {
        yield return new WaitForSeconds(fWaitTime);
        // Restores every material slot from the saved shader array, including slots that
        // AbsorbAnger did not swap.
        foreach (var kvp in m_pRendererDict)
        {
            for (int i = 0; i < kvp.Value.Length; i++)
            {
                kvp.Key.materials[i].shader = kvp.Value[i];
            }
        }
    }

    /// <summary>
    /// 强化UI（调用此函数本身会重置动画状态。仅在敌方回合使用。）
    /// </summary>
    /// <param name="bEnhance"></param>
    public override void EnhanceUI(bool bEnhance)
    {
        base.EnhanceUI(bEnhance);

        // The active actor and heroes without an unlocked F skill get only the base enhancement.
        // The skill icon is shown only on other F-capable heroes.
        if (this == NGlobal.MPhase.ActiveActor)
        {
            return;
        }

        if (!m_bActiveFSkill)
        {
            return;
        }

        // Acts only when the icon's active state differs from the request, so repeated calls don't
        // move it again. The icon texture is loaded from the F skill ID the first time it is
        // needed.
        if (m_pSkillItem != null && m_pSkillItem.gameObject.activeSelf != bEnhance)
        {
            if (m_pSkillItem.mainTexture == null)
            {
                m_pSkillItem.mainTexture = NManagerGame.LoadSkillIcon(m_pHeroInfo.FSkillID.ToString());
            }
            // Converts the hero's world position to NGUI space, then adds the fixed bias in local
            // space so the icon sits offset from the hero.
            Vector3 worldPos = NContainerGame.Instance.WorldToNGUIPoint(transform.position);
            m_pSkillItem.gameObject.transform.position = worldPos;
            m_pSkillItem.gameObject.transform.localPosition += NConstValue.UIBiasPos;
            m_pSkillItem.gameObject.SetActive(bEnhance);
        }
    }

    #endregion

    #region 属性
    /// <summary>
    /// 在即将开始时重置
    /// </summary>
    public override void ResetTurn()
    {
        base.ResetTurn();
        // Per-turn flags clear every turn. The crossing counters clear here only if an A skill was
        // armed; StateASkill also restarts them at the start of a cast.
        m_bReleaseFSkill = false;
        m_bClickASkill = false;
        if (m_bCanASkill)
        {
            m_bCanASkill = false;
            m_iAttackCrossCount = 0;
            m_iDefenceCrossCount = 0;
        }
    }

    /// <summary>
    /// 回合开始
    /// </summary>
    public override void StartTurn()
    {
        base.StartTurn();

        // A stunned hero skips its turn by going straight to turn resolution.
        if (m_bStun == true)
        {
            CalculateTurn();
            return;
        }

        // A charmed hero skips aiming and is forced into the skill state as a J skill. StateFSkill
        // then runs the J actions, or ends the turn if J is locked.
        if (m_bCharm == true)
        {
            NIntent pNIntent = new NIntent();
            pNIntent.Push("SkillType", ESkillType.JSkill);
            SetState(EActorState.EAS_FSkill, pNIntent);
            return;
        }

        // Otherwise the mover is reset against all current actors so a fresh track can be
        // computed. The focus effect is stopped and then played so it replays from the start.
        m_pMove.Reset(NGlobal.MPhase.ActorGroup.ActorList.ToArray());
        SetState(EActorState.EAS_Idle);
        //在这里设置Focus UI。。。
        NGlobal.MBattleField.BattleFieldState.BeginTurn(this);
        StopEffect(NConstValue.OnFocus, true);
        PlayEffect(NConstValue.OnFocus, null);
        PlayAudio(NConstValue.OnFocus);
    }

    /// <summary>
    /// 高亮
    /// </summary>
    public IEnumerator SetColorMultiply(bool bHighLight)
    {
        Renderer[] pRenderers = m_pRendererDict.Keys.ToArray();
        // Dimming animates _Multiply down over about 0.25 s and then settles at 0.6. Highlighting
        // skips the animation and sets 1 straight away.
        if (!bHighLight)
        {
            float fTime = 0;
            while (fTime <= 0.25f)
            {
                float fStep = fTime / 0.5f;
                float fValue = bHighLight ? Mathf.Lerp(0.5f, 1.0f, fStep) : Mathf.Lerp(1.0f, 0.5f, fStep);
                for (int i = 0; i < pRenderers.Length; ++i)
                {
                    pRenderers[i].material.SetFloat("_Multiply", fValue);
                }
                fTime += Time.deltaTime;
                yield return null;
            }
        }

        //如果是高亮，最后需要设置_Multiply为1，否则为0.6
        for (int i = 0; i < pRenderers.Length; ++i)
        {
            if (bHighLight)
            {
                pRenderers[i].material.SetFloat("_Multiply", 1.0f);
            }
            else
            {
                pRenderers[i].material.SetFloat("_Multiply", 0.6f);
            }
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="pModel">模组对象</param>
    /// <returns>是否初始化成功</returns>
    public override void Init(NActorInfo pInfo, NModel pModel)
    {
        // InitAIInfo reads m_pHeroInfo.AIID, so it must run after the hero info has been assigned
        // during base initialisation.
        base.Init(pInfo, pModel);

        InitUI();
        InitGuide();
        InitAIInfo();

        m_pAngerShader = NGlobal.MUsefulObject.m_pAngerShader;
        //瞬移函数
        m_pTeleportPara = new Hashtable();
        m_pTeleportPara.Add("position", Vector3.zero);
        m_pTeleportPara.Add("time", 0.0f);
        m_pTeleportPara.Add("easeType", iTween.EaseType.easeInOutCubic);
    }
    /// <summary>
    /// 刷新UI的玩家索引。玩家位置发生变化。
    /// </summary>
    /// <param name="iPlayer"></param>
    public void RefreshUIPlayerIndex(int iPlayer)
    {
        // The same player index keeps the existing tips, and a different one destroys them and
        // builds the matching prefab. m_iPlayer starts at -1, so a call with -1 while tips created
        // by RefreshUIState exist returns without rebuilding.
        if (m_pPlayerTips != null)
        {
            if (m_iPlayer != iPlayer)
            {
                GameObject.Destroy(m_pPlayerTips.gameObject);
            }
            else
            {
                return;
            }
        }
        InitUIPlayerIndex(iPlayer);
        m_iPlayer = iPlayer;
    }

    /// <summary>
    /// 刷新UI的玩家状态。玩家状态发生了变化
    /// </summary>
    /// <param name="eState"></param>
    public void RefreshUIState(EMulitiPlayerState eState)
    {
        // The tips may not exist yet. They are then created with the neutral -1 prefab without
        // changing m_iPlayer, so a later RefreshUIPlayerIndex with a real index replaces them.
        if (m_pPlayerTips == null)
        {
            InitUIPlayerIndex(-1);
        }
        m_pPlayerTips.SetState(eState);
    }
    /// <summary>
    /// 刷新UI的倒计时
    /// </summary>
    /// <param name="iTime"></param>
    public void RefreshUICountdown(int iTime)
    {
        // Unlike RefreshUIState this does not create the tips, so a call that builds them must
        // come first.
        m_pPlayerTips.UpdateCountdown(iTime);
    }
    /// <summary>
    /// 设置翻面时文本方向
    /// </summary>
    public void SetFlipSide()
    {
        // Rotates the tips 180° about world Y so their text faces the flipped view; a second call
        // turns them back.
        m_pPlayerTips.transform.Rotate(new Vector3(0, 180.0f, 0), Space.World);
    }

    public void SetUIActive(bool bActive)
    {
        // ShowASkillUI calls this on every attack-list hero in multiplayer modes, which needs the
        // tips to exist on each of them.
        m_pPlayerTips.Show(bActive);
    }
    /// <summary>
    /// 初始化ui
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        // The guide-line preference comes from the game's saved setting. StateAim reads it again,
        // so a change applies at the next aim.
        m_bShowGuideLine = NGlobal.MGame.PopSetValue(TCommonProto.JpushType.TelnonixAPVP);
        UnityEngine.Object pItemObj = Resources.Load(NConstValue.GuideItemPrefabPath, typeof(GameObject));
        // The guide prefab is parented to the model with zero local offset and rotation so it
        // follows the model's transform.
        GameObject pItem = Instantiate(pItemObj, Vector3.zero, Quaternion.identity) as GameObject;
        pItem.transform.parent = m_pModel.transform;
        pItem.transform.localPosition = Vector3.zero;
        pItem.transform.localRotation = Quaternion.identity;
        m_pGuideItem = pItem.GetComponent<NGuideItem>();
        m_pGuideItem.Init(m_pMoveInfo, m_bShowGuideLine);

        // The icon is fetched only when not already set, so one assigned earlier is kept.
        if (m_pSkillItem == null)
        {
            m_pSkillItem = NContainerGame.Instance.GetSkillObj();
        }
    }

    /// <summary>
    /// 初始化数值
    /// </summary>
    protected override void InitInfo()
    {
        base.InitInfo();
        // m_pActorInfo is read as an NHeroInfo. The card record is picked from the attack or
        // defence list by ActorIndex.
        m_pHeroInfo = m_pActorInfo as NHeroInfo;
        m_eSizeType = m_pHeroInfo.SizeType;


        if (m_eActorSide == EActorSide.EAS_Attack)
        {
            m_pOwnedCardInfo = NGlobal.MBattleField.BattleFieldState.CurAttackInfoList[ActorIndex];          
        }
        else
        {
            m_pOwnedCardInfo = NGlobal.MBattleField.BattleFieldState.CurDefenceInfoList[ActorIndex];          
        }

		m_sInstanceID =NGlobal.MBattleField.BattleFieldState.InstanceID(m_pOwnedCardInfo);

        // InitAttributeValue sets m_fHP to the raw card blood, and the HeroHP call below
        // overwrites it with the mode-scaled value, so this order matters. Example: Blood 1000,
        // BloodOffset 200, mode factor 1.5 and HP ratio 0.5 give a full HP of 1800 and a current
        // HP of 900.
        InitAttributeValue(m_pOwnedCardInfo);

        InitTalentInfo();

        m_fHP = HeroHP(m_pOwnedCardInfo, NGlobal.MBattleField.BattleFieldState.GetHPRatio(this), m_eActorSide);
        m_fOrigHP = HeroOrigHP(m_pOwnedCardInfo, m_eActorSide);
        NDebug.Log("Hero {0} of {1} has health {2} (its card's {3})", ActorIndex, m_eActorSide, m_fOrigHP, m_pOwnedCardInfo.Blood + m_pOwnedCardInfo.BloodOffset);
    }

    /// <summary>
    /// 初始化AI数值
    /// </summary>
    protected void InitAIInfo()
    {
        m_pAIInfo = NGlobal.AIInfoList[m_pHeroInfo.AIID];
    }

    /// <summary>
    /// 初始化模组
    /// </summary>
    protected override void InitModel()
    {
        base.InitModel();

        //轮廓颜色
        Renderer[] pRenderers = m_pRendererDict.Keys.ToArray();
        // Sets the outline colour on every material slot that exposes _Silhouette and leaves the
        // others untouched.
        for (int i = 0; i < pRenderers.Length; ++i)
        {
            for (int j = 0; j < pRenderers[i].materials.Length; ++j)
            {
                if (pRenderers[i].materials[j].HasProperty("_Silhouette"))
                {
                    pRenderers[i].materials[j].SetColor("_Silhouette", NGlobal.ParameterInfo.SilhouetteColor);
                }
            }
        }

        // The model starts in the attack-facing rotation, which is also stored as the original
        // rotation; the scale below multiplies the prefab's own scale, e.g. 1.2 on (1,1,1) gives
        // (1.2,1.2,1.2).
        m_qOrigQuat = NConstValue.AttackQuat;
        m_pModel.transform.localRotation = m_qOrigQuat;

        //角色缩放
        m_pModel.transform.localScale = m_pModel.transform.localScale * m_pHeroInfo.Scale;
    }

    /// <summary>
    /// 初始化移动
    /// </summary>
    protected override void InitMoveInfo()
    {
        base.InitMoveInfo();
        // The move radius drives both the actor radius here and the physics circle in InitPhysx.
        m_fRadius = m_pMoveInfo.Radius;
        m_pMove.Speed = m_fSpeed;
        NMoveDynamic pMove = m_pMove as NMoveDynamic;
        // Routes NMoveDynamic's events to this class: track end, same-side actors, enemies, props,
        // rings, scene obstacles and direction changes.
        pMove.FinishCP = new NMoveDynamic.NoParaDelegate(FinishCP);
        pMove.CPSame = new NMoveDynamic.CPDelegate(CPSame);
        pMove.CPDiff = new NMoveDynamic.CPDelegate(CPDiff);
        pMove.CPProp = new NMoveDynamic.CPDelegate(CPProp);
        pMove.CPRing = new NMoveDynamic.CPDelegate(CPRing);
        pMove.CPScene = new NMoveDynamic.CPDelegate(CPScene);
        pMove.CDChangeDir = new NMoveDynamic.CDDelegate(ChangeDir);
    }

    /// <summary>
    /// 初始化技能
    /// </summary>
    protected override void InitSkill(Dictionary<int, int[]> pIDDict = null,
        List<float> pCDList = null, List<int> pLevelList = null)
    {
        // Skills unlock by card quality: F at 20, J at 30 and passive at 40, with the slot
        // constants used as thresholds. The incoming dictionary and lists are discarded and
        // rebuilt here.
        m_bActiveFSkill = m_pOwnedCardInfo.Quality >= JSkillIndex;
        m_bActiveJSkill = m_pOwnedCardInfo.Quality >= PSkillIndex;
        m_bActivePSkill = m_pOwnedCardInfo.Quality >= ISkillIndex;
        pIDDict = new Dictionary<int, int[]>();
        pCDList = new List<float>();
        pLevelList = new List<int>();

        #region 获取技能编号
        // The full A-skill CD comes from the quality tier: ≥50 uses ASkillCDs[4], ≥40 uses [3],
        // ≥30 uses [2], ≥20 uses [1] and ≥10 uses [0]; below 10 it stays 0. Example: quality 35
        // reads ASkillCDs[2].
        if (m_pOwnedCardInfo.Quality >= 50)
        {
            m_fOrigASkillCD = m_pHeroInfo.ASkillCDs[4];
        }
        else if (m_pOwnedCardInfo.Quality >= ISkillIndex)
        {
            m_fOrigASkillCD = m_pHeroInfo.ASkillCDs[3];
        }
        else if (m_pOwnedCardInfo.Quality >= PSkillIndex)
        {
            m_fOrigASkillCD = m_pHeroInfo.ASkillCDs[2];
        }
        else if (m_pOwnedCardInfo.Quality >= JSkillIndex)
        {
            m_fOrigASkillCD = m_pHeroInfo.ASkillCDs[1];
        }
        else if (m_pOwnedCardInfo.Quality >= FSkillIndex)
        {
            m_fOrigASkillCD = m_pHeroInfo.ASkillCDs[0];
        }

        // cdRatio is the charge carried into battle. With a full CD of 10 and a ratio of 0.3, the
        // current CD is 7 and the UI shows 0.3, matching AngerValue's 1 − 7/10.
        float cdRatio = NGlobal.MBattleField.BattleFieldState.GetCDRatio(this);
        float fCurASkillCD = m_fOrigASkillCD * (1.0f - cdRatio);

        UISetHeroAttack(cdRatio);
        //攻击技能
        int iSkillID = m_pHeroInfo.ASkillID;
        NASkillInfo aSkillInfo = NGlobal.ASkillInfoList[iSkillID];
        // Each A-skill state that has actions gets its own slot (1–4), and all of them share the
        // current CD and Skill1Level. CDs and levels are appended in the same order as the
        // dictionary entries so the three collections line up.
        if ((null != aSkillInfo.StateStand))
        {
            pIDDict.Add(ASkillStandIndex, aSkillInfo.StateStand);
            pCDList.Add(fCurASkillCD);
            pLevelList.Add(m_pOwnedCardInfo.Skill1Level);
        }
        if (null != aSkillInfo.StateFirstAttack)
        {
            pIDDict.Add(ASkillFirstAttackIndex, aSkillInfo.StateFirstAttack);
            pCDList.Add(fCurASkillCD);
            pLevelList.Add(m_pOwnedCardInfo.Skill1Level);
        }
        if (null != aSkillInfo.StateAttack)
        {
            pIDDict.Add(ASkillAttackIndex, aSkillInfo.StateAttack);
            pCDList.Add(fCurASkillCD);
            pLevelList.Add(m_pOwnedCardInfo.Skill1Level);
        }
        if (null != aSkillInfo.StateStop)
        {
            pIDDict.Add(ASkillStopIndex, aSkillInfo.StateStop);
            pCDList.Add(fCurASkillCD);
            pLevelList.Add(m_pOwnedCardInfo.Skill1Level);
        }

        // NASkill is added as a component and calls back EndASkill when the skill finishes. Key 0
        // in m_pSkillCountDict counts A-skill casts and is incremented in StateASkill.
        m_pASkill = gameObject.AddComponent<NASkill>();
        m_pASkill.Init(this, iSkillID, aSkillInfo, fCurASkillCD, m_pOwnedCardInfo.Skill1Level);
        m_pASkill.DGEndASkill = new NASkill.NoParaDelegate(EndASkill);
        m_pSkillCountDict.Add(0, 0);

        //F技能
        if (m_bActiveFSkill)
        {
            // F and J slots start with no cooldown (0) and use Skill2Level and Skill3Level
            // respectively.
            pIDDict.Add(FSkillIndex, m_pHeroInfo.FSkillIDs);
            pCDList.Add(0);
            pLevelList.Add(m_pOwnedCardInfo.Skill2Level);
            m_pSkillCountDict.Add(FSkillIndex, 0);
        }

        //J技能
        if (m_bActiveJSkill)
        {
            pIDDict.Add(JSkillIndex, m_pHeroInfo.JSkillIDs);
            pCDList.Add(0);
            pLevelList.Add(m_pOwnedCardInfo.Skill3Level);
            m_pSkillCountDict.Add(JSkillIndex, 0);
        }

        //被动技
        if (m_bActivePSkill)
        {
            // The passive adds its F and J action lists only where its info defines them, at
            // Skill4Level. Its use counter is added even when neither list exists.
            NPSkillInfo pSkillInfo = NGlobal.PSkillInfoList[m_pHeroInfo.PSkillID];
            if (pSkillInfo.FSkillIDs != null)
            {
                pIDDict.Add(PFSkillIndex, pSkillInfo.FSkillIDs);
                pCDList.Add(0);
                pLevelList.Add(m_pOwnedCardInfo.Skill4Level);
            }
            if (pSkillInfo.JSkillIDs != null)
            {
                pIDDict.Add(PJSkillIndex, pSkillInfo.JSkillIDs);
                pCDList.Add(0);
                pLevelList.Add(m_pOwnedCardInfo.Skill4Level);
            }
            m_pSkillCountDict.Add(PSkillIndex, 0);
        }

        //普攻进入F技能
        pIDDict.Add(ISkillIndex, m_pHeroInfo.AttackIDs);
        // The normal-attack slot (40) is added unconditionally with zero CD and level 0. CPSame
        // and CPDiff read its SameFSkills and DiffFSkills lists.
        pCDList.Add(0);
        pLevelList.Add(0);
        m_pSkillCountDict.Add(ISkillIndex, 0);
        #endregion
        // The base fills m_pSADict from these collections, so the A skill can receive it only
        // after this call.
        base.InitSkill(pIDDict, pCDList, pLevelList);

        m_pASkill.SADict = m_pSADict;

        #region 怒气改变数值
        // Each anger trigger type present in ChangeAngerDict is parsed into an action list. An
        // absent type leaves its field null, which ChangeAnger treats as a no-op.
        if (m_pHeroInfo.ChangeAngerDict.ContainsKey(NConstValue.AngerTypePerPhase))
        {
            GetAngerValue(NConstValue.AngerTypePerPhase, ref m_pChangeAngerPerPhase);
        }
        if (m_pHeroInfo.ChangeAngerDict.ContainsKey(NConstValue.AngerTypeAttack1))
        {
            GetAngerValue(NConstValue.AngerTypeAttack1, ref m_pChangeAngerAttack1);
        }
        if (m_pHeroInfo.ChangeAngerDict.ContainsKey(NConstValue.AngerTypeHit))
        {
            GetAngerValue(NConstValue.AngerTypeHit, ref m_pChangeAngerHit);
        }
        if (m_pHeroInfo.ChangeAngerDict.ContainsKey(NConstValue.AngerTypePerTurn))
        {
            GetAngerValue(NConstValue.AngerTypePerTurn, ref m_pChangeAngerPerTurn);
        }
        if (m_pHeroInfo.ChangeAngerDict.ContainsKey(NConstValue.AngerTypeAttack2))
        {
            GetAngerValue(NConstValue.AngerTypeAttack2, ref m_pChangeAngerAttack2);
        }
        #endregion
    }

    /// <summary>
    /// 初始化物理
    /// </summary>
    protected override void InitPhysx()
    {
        // The physics circle gets the same radius as movement, so collisions and track
        // calculations use one size.
        base.InitPhysx();
        (m_pPhysx as NPhysxCircle).Radius = m_pMoveInfo.Radius;
    }

    private void InitGuide()
    {
        m_pActorGuide = new NActorGuide();
    }

    private void InitUIPlayerIndex(int iPlayer)
    {
        string prefabStr = string.Empty;
        // Player slots 0–3 map to numbered tip prefabs and -1 maps to a neutral one. The instance
        // is parented to the hero root with zero local offset and rotation.
        switch (iPlayer)
        {
            case -1:
                prefabStr = NConstValue.PVPNull;
                break;
            case 0:
                prefabStr = NConstValue.PVP1P;
                break;
            case 1:
                prefabStr = NConstValue.PVP2P;
                break;
            case 2:
                prefabStr = NConstValue.PVP3P;
                break;
            case 3:
                prefabStr = NConstValue.PVP4P;
                break;
            default:
                break;
        }
        UnityEngine.Object pItemObj = Resources.Load(prefabStr, typeof(GameObject));
        GameObject pItem = Instantiate(pItemObj, Vector3.zero, Quaternion.identity) as GameObject;
        m_pPlayerTips = pItem.GetComponent<NMultiPlayerTips>();
        m_pPlayerTips.transform.parent = transform;
        m_pPlayerTips.transform.localPosition = Vector3.zero;
        m_pPlayerTips.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// 显示F技撞击时箭头边缘。false表示不绘制
    /// </summary>
    private float ShowArrow(bool bShowArrow)
    {
        // Forwards the show or hide request to the guide item when one exists.
        if (null != m_pGuideItem)
        {
            m_pGuideItem.Draw(bShowArrow);
        }
        return 1.0f;
    }

    /// <summary>
    /// 显示轨迹提示
    /// </summary>
    /// <param name="bShowTrack"></param>
    /// <param name="pCrossPoints"></param>
    private void ShowTrackHint(bool bShowTrack, NCrossPoint[] pCrossPoints)
    {
        // The track hint is one shared scene object; this hero's ShowTrack and ShowEndPoint flags
        // decide what it draws.
        if (null != m_pHeroInfo)
        {
            NGlobal.MUsefulObject.m_pTrackHint.ShowTrack(bShowTrack
                , m_pHeroInfo.ShowTrack, m_pHeroInfo.ShowEndPoint
                , pCrossPoints);
        }
    }

    /// <summary>
    /// 显示F技撞击时箭头边缘。大于1表示碰撞
    /// </summary>
    /// <param name="vDir">角色朝向</param>
    /// <param name="iCornerIndex">按顺时针方向撞击了距离自己最近的几号拐点</param>
    private float ShowArrow(Vector2 vDir, ref int iCornerIndex)
    {
        // StateAim treats a result ≥ 1 as a hit and a lower result as aim strength, and reads
        // iCornerIndex for the weak-point check.
        return m_pGuideItem.Draw(vDir, m_pMove as NMoveDynamic, ref iCornerIndex);
    }

    /// <summary>
    /// 初始化天赋技能
    /// </summary>
    private void InitTalentInfo()
    {
        // Built fresh on every init. A duplicate talent ID is logged and the first entry is kept.
        // A missing list leaves the dictionary empty rather than null.
        m_pTalentInfoDict = new Dictionary<int, TCommonProto.PlayerTalentInfo0>();

        if (m_pOwnedCardInfo.TalentInfosList != null)
        {
            for (int i = 0; i < m_pOwnedCardInfo.TalentInfosCount; i++)
            {
                TCommonProto.PlayerTalentInfo0 talentInfo = m_pOwnedCardInfo.GetTalentInfos(i);
                if (m_pTalentInfoDict.ContainsKey(talentInfo.SysTalentId))
                {
                    NDebug.LogError("repeated talent id {0}", talentInfo.SysTalentId);
                    continue;
                }

                m_pTalentInfoDict.Add(talentInfo.SysTalentId, talentInfo);
            }
        }
        else
        {
            NDebug.LogError("{0} has no talent info list!", m_pHeroInfo.ID);
        }
    }

    /// <summary>
    /// 初始化属性
    /// </summary>
    public void InitAttributeValue(TCommonProto.OwnedCardInfo pOwnedCardInfo)
    {
        //必须取实数
        m_iLevel = pOwnedCardInfo.Level;
        m_iStar = pOwnedCardInfo.Star;
        m_iQuality = pOwnedCardInfo.Quality;

        // Each stat is the card's base value plus its offset.
        m_fStr = pOwnedCardInfo.Str + pOwnedCardInfo.StrOffset;
        m_fDex = pOwnedCardInfo.Dex + pOwnedCardInfo.DexOffset;
        m_fIntel = pOwnedCardInfo.Int + pOwnedCardInfo.IntOffset;
        m_fHP = pOwnedCardInfo.Blood + pOwnedCardInfo.BloodOffset;

        m_fPAttack = pOwnedCardInfo.PhysicalAttack + pOwnedCardInfo.PhysicalAttackOffset;
        m_fMAttack = pOwnedCardInfo.MagicAttack + pOwnedCardInfo.MagicAttackOffset;
        // Stored as 1 − off, e.g. PhysicalOff 0.2 gives 0.8. Damage plays the reduction effect
        // when a ratio is below 1.
        m_fPRealDamageRatio = 1.0f - pOwnedCardInfo.PhysicalOff;
        m_fMRealDamageRatio = 1.0f - pOwnedCardInfo.MagicOff;
        m_fPDefence = pOwnedCardInfo.PhysicalDefence + pOwnedCardInfo.PhysicalDefenceOffset;
        m_fMDefence = pOwnedCardInfo.MagicDefence + pOwnedCardInfo.MagicDefenceOffset;
        m_fPCrit = pOwnedCardInfo.PhysicalCritical + pOwnedCardInfo.PhysicalCriticalOffset;
        m_fMCrit = pOwnedCardInfo.MagicCritical + pOwnedCardInfo.MagicCriticaloffset;
        m_fPPenetration = pOwnedCardInfo.PhysicalPenetrate + pOwnedCardInfo.PhysicalPenetrateoffset;
        m_fMPenetration = pOwnedCardInfo.MagicPenetrate + pOwnedCardInfo.MagicPenetrateOffset;
        m_fPLeech = pOwnedCardInfo.PhysicalStealLife + pOwnedCardInfo.PhysicalStealLifeOffset;
        m_fMLeech = pOwnedCardInfo.MagicStealLife + pOwnedCardInfo.MagicStealLifeOffset;
        m_fRecoverHP = pOwnedCardInfo.RecoverBlood + pOwnedCardInfo.RecoverBloodOffset;
        // Stored as the negated sum, e.g. RecoverAnger 3 and offset 1 give −4.
        m_fRecoverCD = -pOwnedCardInfo.RecoverAnger - pOwnedCardInfo.RecoverAngerOffset;
        m_fSpeed = pOwnedCardInfo.Speed + pOwnedCardInfo.SpeedOffset;
    }
    #endregion

    /// <summary>
    /// 剃刀虫瞬移
    /// </summary>
    /// <param name="vDir"></param>
    /// <param name="vPos"></param>
    /// <param name="fTweenTime">每次移动路径的时间</param>
    public override void Teleport(Vector2 vDir, Vector3 vPos, float fTweenTime)
    {
        base.Teleport(vDir, vPos, fTweenTime);

        // After the base call, the facing turns to the normalized direction and iTween eases the
        // object to vPos over fTweenTime.
        vDir.Normalize();
        ChangeDir(vDir);

        m_pTeleportPara["position"] = vPos;
        m_pTeleportPara["time"] = fTweenTime;
        iTween.MoveTo(gameObject, m_pTeleportPara);
    }

    /// <summary>
    /// 拖动显示方向
    /// </summary>
    /// <param name="vDir"></param>
    public void ShowDir(Vector2 vDir)
    {
        // Runs on each drag update: props are reset, the move speed is chosen, and the track is
        // recalculated at that speed.
        ResetProp();

        //设置SpeedCache
        if (m_bCanASkill)
        {
            // Speed feeds the track preview. Ranged A skills use 10× speed, A skills with a
            // first-attack state use the lower of normal speed and StateFirstAttackSpeed, and
            // everything else uses normal speed. Example: speed 8 with first-attack speed 5 gives
            // 5. EndASkill restores normal speed for the first-attack case.
            if (m_pASkill.IsRange())
            {
                m_pMove.Speed = m_fSpeed * 10;
            }
            else if (null != m_pASkill.ASkillInfo.StateFirstAttack)
            {
                m_pMove.Speed = Mathf.Min(m_fSpeed, m_pHeroInfo.StateFirstAttackSpeed);
            }
            else
            {
                m_pMove.Speed = m_fSpeed;
            }
        }
        else
        {
            m_pMove.Speed = m_fSpeed;
        }

        (m_pMove as NMoveDynamic).CalculateTrack(vDir.normalized, EActorType.EAT_Hero);
    }

    #region 关卡卡牌属性
    /// <summary>
    /// 炼金比例系数按照公式开根号
    /// </summary>
    /// <param name="_property"></param>
    /// <param name="star"></param>
    /// <returns></returns>
    public static float Growth(int actorId, float _property, int star)
    {
        //~*~ 炼金比例 ~*~
      	object[] ret = LuaScriptMgr.Instance.CallLuaFunction("Call_Growth", actorId, _property, star);
		// The Lua call must return exactly one value, which is converted through double; any other
		// count gives 0.
		if (ret.Length == 1)
		{
			return (float)Convert.ToDouble(ret[0]);
		}
		return 0f;
    }

    /// <summary>
    /// 炼金比例系数按照公式开根号
    /// </summary>
    /// <param name="_property"></param>
    /// <param name="star"></param>
    /// <returns></returns>
    public static string GrowthString(int actorId, float _proerty, int star)
    {
        // Formats to two decimals, e.g. 1.236 becomes 1.24.
        return string.Format("{0:0.00}", Growth(actorId, _proerty, star));
    }

    /// <summary>
    /// 根据角色当前属性，计算当前血量，向上取整
    /// </summary>
    /// <param name="cardInfo"></param>
    /// <param name="fRes"></param>
    /// <param name="actor"></param>
    /// <returns></returns>
    public static int FakeHeroHP(TCommonProto.OwnedCardInfo pOwnedCardInfo,
        [Optional, DefaultParameterValue(1.0f)] float fRes,
        [Optional, DefaultParameterValue(EActorSide.EAS_None)] EActorSide side)
    {
        // Rounds up, e.g. 899.2 becomes 900.
        return Mathf.CeilToInt(HeroHP(pOwnedCardInfo, fRes, side));
    }
    public static int FakeHeroHP(NActor pActor)
    {
        return Mathf.CeilToInt(pActor.HP);
    }

    /// <summary>
    /// 根据角色属性，计算角色满血量，向上取整
    /// </summary>
    /// <param name="pOwnedCardInfo"></param>
    /// <param name="side"></param>
    /// <returns></returns>
    public static int FakeHeroOrigHP(TCommonProto.OwnedCardInfo pOwnedCardInfo,
        [Optional, DefaultParameterValue(EActorSide.EAS_None)] EActorSide side)
    {
        return Mathf.CeilToInt(HeroOrigHP(pOwnedCardInfo, side));
    }
    /// <summary>
    /// Rounds the live actor's full HP up rather than recomputing it from the card.
    /// </summary>
    public static int FakeHeroOrigHP(NActor pActor)
    {
        //有不向上取整的情况
        return Mathf.CeilToInt(pActor.OrigHP);
    }

    /// <summary>
    /// 根据角色属性，计算角色当前血量
    /// </summary>
    /// <param name="pOwnedCardInfo"></param>
    /// <param name="fRes"></param>
    /// <param name="side">是否是附魂卡牌</param>
    /// <returns></returns>
    private static float HeroHP(TCommonProto.OwnedCardInfo pOwnedCardInfo,
        [Optional, DefaultParameterValue(1.0f)] float fRes,
        [Optional, DefaultParameterValue(EActorSide.EAS_None)] EActorSide side)
    {
        // Current HP is full HP times fRes, e.g. 1800 × 0.5 = 900.
        return HeroOrigHP(pOwnedCardInfo, side) * fRes;
    }

    /// <summary>
    /// 根据角色等级，星级，计算角色满血量，不向上取整
    /// </summary>
    /// <param name="pOwnedCardInfo"></param>
    /// <param name="side">是否是附魂卡牌</param>
    /// <returns></returns>
    private static float HeroOrigHP(TCommonProto.OwnedCardInfo pOwnedCardInfo,
        [Optional, DefaultParameterValue(EActorSide.EAS_None)] EActorSide side)
    {
        // The factor stays 1 when the team index has no rule. APVP NPC teams use the opposite
        // side's ratio from APVP user teams.
        float fFactor = 1.0f;
        switch (NGlobal.MGame.nowPlayerTeam)
        {
            case TCommonProto.PlayerTeamIndex.RoadOfGodsTP:
                fFactor = NGlobal.ParameterInfo.GodRoadHPRatio;
                break;
            case TCommonProto.PlayerTeamIndex.DemonBossTP:
                fFactor = NGlobal.ParameterInfo.DemonTowerHPRatio;
                break;
            case TCommonProto.PlayerTeamIndex.ClostersHPTP:
                fFactor = NGlobal.ParameterInfo.CloisterHPRatio;
                break;
            case TCommonProto.PlayerTeamIndex.APVPUserTP0:
            case TCommonProto.PlayerTeamIndex.APVPUserTP1:
            case TCommonProto.PlayerTeamIndex.APVPUserTP2:
            case TCommonProto.PlayerTeamIndex.APVPUserTP3:
                if (side == EActorSide.EAS_Attack)
                {
                    fFactor = NGlobal.ParameterInfo.APVPHPRatioAttack;
                }
                else
                {
                    fFactor = NGlobal.ParameterInfo.APVPHPRatioDefence;
                }
                break;
            case TCommonProto.PlayerTeamIndex.APVPNPCTP0:
            case TCommonProto.PlayerTeamIndex.APVPNPCTP1:
                if (side == EActorSide.EAS_Attack)
                {
                    fFactor = NGlobal.ParameterInfo.APVPHPRatioDefence;
                }
                else
                {
                    fFactor = NGlobal.ParameterInfo.APVPHPRatioAttack;
                }
                break;
            case TCommonProto.PlayerTeamIndex.PVPUserTP:
            case TCommonProto.PlayerTeamIndex.PVPNPCTP:
                if (side == EActorSide.EAS_Attack)
                {
                    fFactor = NGlobal.ParameterInfo.PVPHPRatioAttack;
                }
                else
                {
                    fFactor = NGlobal.ParameterInfo.PVPHPRatioDefence;
                }
                break;
        }
        // A PVP level type replaces whatever the team switch picked. Example: PVPUserTP would give
        // PVPHPRatioAttack for an attacker, but PVPLevelT makes it MPVPHPRatioAttack.
        if (NGlobal.MGame.SelectLevelType == TCommonProto.LevelType.PVPLevelT)
        {
            if (side == EActorSide.EAS_Attack)
            {
                fFactor = NGlobal.ParameterInfo.MPVPHPRatioAttack;
            }
            else
            {
                fFactor = NGlobal.ParameterInfo.MPVPHPRatioDefence;
            }
        }

        // The factor applies to the base blood plus its offset.
        return (pOwnedCardInfo.Blood + pOwnedCardInfo.BloodOffset) * fFactor;
    }

    /// <summary>
    /// 战力
    /// </summary>
    /// <param name="cardInfo"></param>
    /// <returns></returns>
    public static int HeroFight(TCommonProto.OwnedCardInfo cardInfo)
    {
        return cardInfo.FightNum;
    }

    public static float HeroStrGrowth(TCommonProto.OwnedCardInfo cardInfo)
    {
        // A missing actor entry gives 0. Otherwise the Lua growth formula receives the stat's
        // growth value and the card's star; Dex and Int below follow the same pattern.
        NSysActor info = NGlobal.SysActorList[cardInfo.ActorId];
        if (info == null)
        {
            return 0.0f;
        }

        return Growth(cardInfo.ActorId, info.StrGrowth, cardInfo.Star);
    }

    public static float HeroDexGrowth(TCommonProto.OwnedCardInfo cardInfo)
    {
        NSysActor info = NGlobal.SysActorList[cardInfo.ActorId];
        if (info == null)
        {
            return 0.0f;
        }

        return Growth(cardInfo.ActorId, info.DexGrowth, cardInfo.Star);
    }

    public static float HeroIntelGrowth(TCommonProto.OwnedCardInfo cardInfo)
    {
        NSysActor info = NGlobal.SysActorList[cardInfo.ActorId];
        if (info == null)
        {
            return 0.0f;
        }

        return Growth(cardInfo.ActorId, info.IntelGrowth, cardInfo.Star);
    }

    /// <summary>
    /// 护符强化属性
    /// </summary>
    /// <param name="cardInfo"></param>
    /// <returns></returns>
    public static float HeroStr(TCommonProto.OwnedCardInfo cardInfo)
    {
        // Base plus offset, the same sum InitAttributeValue stores.
        return cardInfo.Str + cardInfo.StrOffset;
    }

    /// <summary>
    /// 护符强化属性
    /// </summary>
    /// <param name="cardInfo"></param>
    /// <returns></returns>
    public static float HeroDex(TCommonProto.OwnedCardInfo cardInfo)
    {
        return cardInfo.Dex + cardInfo.DexOffset;
    }

    /// <summary>
    /// 护符强化属性
    /// </summary>
    /// <param name="cardInfo"></param>
    /// <returns></returns>
    public static float HeroInt(TCommonProto.OwnedCardInfo cardInfo)
    {
        return cardInfo.Int + cardInfo.IntOffset;
    }

    /// <summary>
    /// 提示技能作用
    /// </summary>
    /// <param name="heroInfo"></param>
    /// <param name="cardInfo"></param>
    /// <param name="skillType"></param>
    public void SkillOutput(
        NHeroInfo heroInfo,
        TCommonProto.OwnedCardInfo cardInfo,
        ESkillType skillType,
        List<int> bufferIds,
        List<float> values)
    {
        // Each skill type reads a different skill ID and level. CalculateSkillOutput clears both
        // lists first, so their previous contents are lost.
        switch (skillType)
        {
            case ESkillType.FSkill:
                CalculateSkillOutput(heroInfo.FSkillID, cardInfo.Skill2Level, bufferIds, values);
                break;
            case ESkillType.JSkill:
                CalculateSkillOutput(heroInfo.JSkillID, cardInfo.Skill3Level, bufferIds, values);
                break;
            case ESkillType.ASkill:
                CalculateSkillOutput(heroInfo.OrigASkillID, cardInfo.Skill1Level, bufferIds, values);
                break;
            case ESkillType.PSkill:
                CalculateSkillOutput(heroInfo.OrigPSkillID, cardInfo.Skill4Level, bufferIds, values);
                // For passive skills, the Skill4 config values for this card's level are appended
                // to values only, so values can end up longer than bufferIds. Skill4 0 or an
                // unconfigured level adds nothing.
                NSysActor pSysActorInfo = NGlobal.SysActorList[cardInfo.ActorId];
                float[] aEffectValues;
                if (pSysActorInfo.Skill4 == 0)
                {
                    aEffectValues = new float[0];
                }
                else if (NGlobal.Skill4ConfigDict[pSysActorInfo.Skill4].ContainsKey(cardInfo.Skill4Level))
                {
                    aEffectValues = NGlobal.Skill4ConfigDict[pSysActorInfo.Skill4][cardInfo.Skill4Level];
                }
                else
                {
                    aEffectValues = new float[0];
                }

                for (int i = 0; i < aEffectValues.Length; i++)
                {
                    values.Add(aEffectValues[i]);
                }

                break;
            default:
                NDebug.LogError("not find!!@");
                break;
        }
    }

    /// <summary>
    /// 主角信息属性界面显示
    /// </summary>
    /// <param name="pHeroInfo"></param>
    /// <param name="pOwnedCardInfo"></param>
    /// <returns></returns>
    public float[] ASkillOutput(
        NHeroInfo pHeroInfo,
        TCommonProto.OwnedCardInfo pOwnedCardInfo)
    {
        // Each of these helpers returns one computed value per buff ID of the chosen skill, at the
        // card's matching skill level.
        return CalculateSkillOutput(pHeroInfo.OrigASkillID, pOwnedCardInfo.Skill1Level);
    }

    public float[] FSkillOutput(
        NHeroInfo pHeroInfo,
        TCommonProto.OwnedCardInfo pOwnedCardInfo)
    {
        return CalculateSkillOutput(pHeroInfo.FSkillID, pOwnedCardInfo.Skill2Level);
    }

    public float[] JSkillOutput(
        NHeroInfo pHeroInfo,
        TCommonProto.OwnedCardInfo pOwnedCardInfo)
    {
        return CalculateSkillOutput(pHeroInfo.JSkillID, pOwnedCardInfo.Skill3Level);
    }

    public float[] PSkillOutput(
        NHeroInfo pHeroInfo,
        TCommonProto.OwnedCardInfo pOwnedCardInfo)
    {
        // The passive's buff values come first, followed by the Skill4 config values for the
        // level; that second part is empty when Skill4 is 0 or the level isn't configured.
        float[] aResult1 = CalculateSkillOutput(pHeroInfo.OrigPSkillID, pOwnedCardInfo.Skill4Level);
        NSysActor pSysActorInfo = NGlobal.SysActorList[pOwnedCardInfo.ActorId];
        float[] aResult2;
        if (pSysActorInfo.Skill4 == 0)
        {
            aResult2 = new float[0];
        }
        else if (NGlobal.Skill4ConfigDict[pSysActorInfo.Skill4].ContainsKey(pOwnedCardInfo.Skill4Level))
        {
            aResult2 = NGlobal.Skill4ConfigDict[pSysActorInfo.Skill4][pOwnedCardInfo.Skill4Level];
        }
        else
        {
            aResult2 = new float[0];
        }
        float[] result = NExtension.CombineArray(aResult1, aResult2);
        return result;
    }

    /// <summary>
    /// 根据强化等级和技能编号，计算技能输出（上下之间用;和,分割），分别丢到两个列表中去。
    /// </summary>
    /// <param name="skillId">技能编号</param>
    /// <param name="level">技能等级</param>
    /// <param name="bufferIds">Buff编号</param>
    /// <param name="values">Buff数值</param>
    private void CalculateSkillOutput(int skillId, int level, List<int> bufferIds, List<float> values)
    {
        // A buff ID missing from BuffInfoList is logged and skipped. The lists can then be shorter
        // than BuffIDs but stay paired index by index.
        bufferIds.Clear();
        values.Clear();

        NSkillInfo skillInfo = NGlobal.SkillInfoList[skillId];
        int nLen = skillInfo.BuffIDs.Length;
        for (int i = 0; i < nLen; i++)
        {
            int buffID = skillInfo.BuffIDs[i];
            NBuffInfo buffInfo = NGlobal.BuffInfoList[buffID];
            if (null == buffInfo)
            {
                NDebug.LogError("Can not find id {0} in BuffInfoList!", buffID);
            }
            else
            {
                NBuffFakeObj pBuff = new NBuffFakeObj(this, buffInfo, level, 0);
                // The value comes from NBuffFakeObj.CalculateBuff, bound to this hero at the given
                // level.
                float fValue = pBuff.CalculateBuff();
                bufferIds.Add(buffID);
                values.Add(fValue);
            }
        }
    }

    /// <summary>
    /// 根据强化等级和技能编号，计算技能输出（上下之间用;和,分割）
    /// </summary>
    /// <param name="iSkillID">技能编号</param>
    /// <param name="iLevel">技能等级</param>
    /// <returns></returns>
    private float[] CalculateSkillOutput(int iSkillID, int iLevel)
    {
        NSkillInfo pSkillInfo = NGlobal.SkillInfoList[iSkillID];
        int iBuffLen = pSkillInfo.BuffIDs.Length;
        // The array has one slot per buff ID. A missing buff is logged and its slot stays 0, so
        // positions still match BuffIDs.
        float[] aFactors = new float[iBuffLen];
        for (int i = 0; i < iBuffLen; i++)
        {
            int iBuffID = pSkillInfo.BuffIDs[i];
            NBuffInfo pBuffInfo = NGlobal.BuffInfoList[iBuffID];
            if (null == pBuffInfo)
            {
                NDebug.LogError("Can not find id {0} in BuffInfoList!", iBuffID);
            }
            else
            {
                NBuffFakeObj pBuff = new NBuffFakeObj(this, pBuffInfo, iLevel, 0);
                aFactors[i] = pBuff.CalculateBuff();
            }
        }
        return aFactors;
    }

    /// <summary>
    /// 碰撞装饰物表现（碰撞到障碍物）
    /// </summary>
    public void PushAway()
    {

    }
    #endregion

    protected override void FixedUpdate()
    {
        base.FixedUpdate();

        // The aim shake is applied on the physics tick through UpdateAnimation.
        UpdateAnimation();
    }

    private void ResetProp()
    {
        // Calls Reset on every prop; used before drag previews and before launching.
        List<NActor> pPropList = NGlobal.MPhase.ActorGroup.PropList;
        for (int i = 0; i < pPropList.Count; ++i)
        {
            pPropList[i].Reset();
        }
    }

    #region CP回调
    private void FinishCP()
    {
        // Reached when the hero finishes its track. With an armed A skill the hero sleeps and
        // NASkill runs its stop actions. Otherwise the hero enters the skill state as a J skill.
        StopEffect(NConstValue.OnRun);
        if (m_bCanASkill)
        {
            SetState(EActorState.EAS_Sleep);
            m_pASkill.ActionStop(this);
            m_pAnimController.SetState(EAnimState.EAS_Idle, true);
        }
        else
        {
            NIntent nParams = new NIntent();
            nParams.Push("SkillType", ESkillType.JSkill);
            SetState(EActorState.EAS_FSkill, nParams);
        }
    }

    private bool CPSame(NActor pCPOwner, params object[] pParams)
    {
        // Same-side crossings are counted only during an armed A skill. A crossed hero that hasn't
        // released its F skill this turn is made to cast it. This hero's attack-slot SameFSkills
        // then run against it. Crossing a summon does nothing extra, and the method returns true
        // in every case.
        if (m_bCanASkill)
        {
            m_iAttackCrossCount++;
        }

        if (pCPOwner is NActorHero)
        {
            NActorHero pHero = pCPOwner as NActorHero;
            if (!pHero.ReleaseFSkill)
            {
                NIntent nParams = new NIntent();
                nParams.Push("SkillType", ESkillType.FSkill);
                pHero.SetState(EActorState.EAS_FSkill, nParams);
            }

            ActionFSkillNow(m_pSADict[ISkillIndex].SameFSkills, pCPOwner, false, false);
        }
        else if (pCPOwner is NActorSummon)
        {
            
        }

        return true;
    }

    private bool CPDiff(NActor pCPOwner, params object[] pParams)
    {
        bool bIsHangUp = true;
        // pParams carries [0] the forward-blow flag, [1] the hit direction and [2] whether a weak
        // point was struck. The return value tells the mover whether to hang up; it is false only
        // for an armed A skill that has a first-attack phase.
        bool bHitWeakPoint = (bool)pParams[2];
        if (m_bCanASkill)
        {
            m_iDefenceCrossCount++;
            // The first enemy crossed during such an A skill puts the hero into FirstAttack, and
            // every crossing still runs ActionAttack.
            if (m_iDefenceCrossCount == 1 && m_pASkill.FirstAttackSkill)
            {
                NIntent nParams = new NIntent();
                nParams.Push("CPOwner", pCPOwner);
                nParams.Push("HitWeakPoint", bHitWeakPoint);
                SetState(EActorState.EAS_FirstAttack, nParams);
            }
            m_pASkill.ActionAttack(pCPOwner, bHitWeakPoint);

            if (!m_pASkill.FirstAttackSkill)
            {
                m_pAnimController.SetState(EAnimState.EAS_Skill01);
            }
            else
            {
                bIsHangUp = false;
            }
        }
        else
        {
            // Normal attack: counts the hit on slot 40 and runs DiffFSkills. It then puts the
            // target into Hit with the blow flag and direction and drops the target's Attack1
            // anger.
            PlayEffect(NConstValue.OnAttack, m_pModel.transform);
            PlayAudio(NConstValue.OnAttack);

            m_pSkillCountDict[ISkillIndex]++;
            ActionFSkillNow(m_pSADict[ISkillIndex].DiffFSkills, pCPOwner, false, bHitWeakPoint);

            bool bForw = (bool)pParams[0];
            m_vDir = (Vector2)pParams[1];
            NIntent nIntent = new NIntent();
            nIntent.Push("BlowAway", bForw);
            nIntent.Push("HitDir", m_vDir);
            pCPOwner.SetState2(EActorState.EAS_Hit, nIntent);

            pCPOwner.DropAnger(NConstValue.AngerTypeAttack1);

            m_pAnimController.SetState(EAnimState.EAS_Skill01);
        }
        return bIsHangUp;
    }

    /// <summary>
    /// 触碰道具
    /// </summary>
    /// <param name="pCPOwner"></param>
    /// <param name="pParams"></param>
    /// <returns></returns>
    private bool CPProp(NActor pCPOwner, params object[] pParams)
    {
        // A prop reacts only when it isn't already valid and is shown, and it receives this hero
        // in the intent. The method returns true either way.
        NActorProp pActorProp = pCPOwner as NActorProp;
        if (!pActorProp.Valid && pActorProp.Show)
        {
            NIntent nIntent = new NIntent();
            nIntent.Push("NActorHero", this);
            pActorProp.SetState(EActorState.EAS_FSkill, nIntent);
        }

        return true;
    }

    /// <summary>
    /// 触碰传送能圈
    /// </summary>
    /// <param name="pCPOwner"></param>
    /// <param name="pParams"></param>
    /// <returns></returns>
    private bool CPRing(NActor pCPOwner, params object[] pParams)
    {
        NActorRing pActorRing = pCPOwner as NActorRing;
        // A dead or disabled ring returns false; any other ring is triggered with this hero.
        if (pActorRing.CurState == EActorState.EAS_Dead || pActorRing.enabled == false)
        {
            return false;
        }

        NIntent nIntent = new NIntent();
        nIntent.Push("NActorHero", this);
        pActorRing.SetState(EActorState.EAS_FSkill, nIntent);

        return true;
    }

    /// <summary>
    /// 触碰场景障碍
    /// </summary>
    /// <param name="pCPOwner"></param>
    /// <param name="pParams"></param>
    /// <returns></returns>
    private bool CPScene(NActor pCPOwner, params object[] pParams)
    {
        // Obstacles get two states: FSkill carrying this hero, then Hit carrying the collision
        // point from pParams[0] lifted to 3D. pParams[1] becomes this hero's direction.
        PlayEffect(NConstValue.OnCollision, null);
        PlayAudio(NConstValue.OnCollision);

        NIntent nIntent = new NIntent();
        nIntent.Push("NActorHero", this);
        pCPOwner.SetState(EActorState.EAS_FSkill, nIntent);

        Vector3 vPos = NExtension.ToV3((Vector2)pParams[0], 0f);
        m_vDir = (Vector2)pParams[1];
        nIntent = new NIntent();
        nIntent.Push("CollisionPos", vPos);
        pCPOwner.SetState2(EActorState.EAS_Hit, nIntent);

        return true;
    }
    #endregion

    #region Message Stuff
    protected override void Damage(params object[] pParams)
    {
		// pParams holds [0] total damage, [1] number type, [2] buff type, [3] physical part and
		// [4] magic part. All three amounts are scaled by the phase damage ratio before the base
		// applies them, e.g. 100 × 0.8 = 80.
		float fRatio = NGlobal.MPhase.PhaseInfo.DamageRatio;
		pParams [0] = (float)pParams [0] * fRatio;
		pParams [3] = (float)pParams [3] * fRatio;
		pParams [4] = (float)pParams [4] * fRatio;
        base.Damage(pParams);

        float fDamage = (float)pParams[0];
        ENumType eNumType = (ENumType)(int)pParams[1];
        EBuffType eBuffType = (EBuffType)(int)pParams[2];

        float fPDamage = (float)pParams[3];
        float fMDamage = (float)pParams[4];

        // Team HP totals are updated even if the hit killed the hero, because the dead check comes
        // afterwards.
        if (m_eActorSide == EActorSide.EAS_Attack)
        {
            NGlobal.MPhase.CurAttackHP += fDamage;
        }
        else
        {
            NGlobal.MPhase.CurDefenceHP += fDamage;
        }

        if (m_eCurState == EActorState.EAS_Dead)
        {
            return;
        }

        // Absolute values are summed, so the damage-taken tally doesn't depend on the sign of each
        // part.
        m_fBearDamage += Mathf.Abs(fPDamage) + Mathf.Abs(fMDamage) + Mathf.Abs(fDamage);

        ShowDamageNum(fDamage, eNumType, fPDamage, fMDamage, ActorSide, eBuffType);
        // The reduction effect plays when a damage kind whose real-damage ratio is below 1
        // actually landed, meaning its amount is above MinE.
        if ((((float)m_fPRealDamageRatio < 1.0f) && (fPDamage > NConstValue.MinE))
            || (((float)m_fMRealDamageRatio < 1.0f) && (fMDamage > NConstValue.MinE)))
        {
            PlayEffect(NConstValue.OnOffDamage, null);
        }

        if (EActorState.EAS_Sleep == m_eCurState)
        {
            m_pAnimController.SetState(EAnimState.EAS_Hit, true);
        }

        // Runs this hero's configured on-hit anger actions.
        ChangeAnger(NConstValue.AngerTypeHit);

        // EGT_Union is tested as a bit flag. If the active actor isn't the empty ID, isn't using
        // its A skill and has Attack2 anger configured, this hero also loses Attack2 anger.
        if ((NGlobal.MBattleField.BattleFieldState.GameType & EGameType.EGT_Union) > 0)
        {
            if (NGlobal.MPhase.ActiveActor.ActorInfo.ID != NConstValue.EmptyActorID)
            {
                NActorHero activeHero = NGlobal.MPhase.ActiveActor as NActorHero;
                if (!activeHero.UsingASkill)
                {
                    if (activeHero.HeroInfo.ChangeAngerDict.ContainsKey(NConstValue.AngerTypeAttack2))
                    {
                        DropAnger(NConstValue.AngerTypeAttack2);
                    }
                }
            }
        }
    }

    protected override void Heal(params object[] pParams)
    {
        // Healing is scaled by the battlefield heal ratio, e.g. 50 × 1.2 = 60, and then added to
        // the team total. The shown number is truncated, so 12.8 shows as 12.
        float fBack = (float)pParams[0] * NGlobal.MBattleField.BattleFieldState.HealRatio;
        base.Heal(fBack);

        if (m_eActorSide == EActorSide.EAS_Attack)
        {
            NGlobal.MPhase.CurAttackHP += fBack;
        }
        else
        {
            NGlobal.MPhase.CurDefenceHP += fBack;
        }

        ShowHealNum((int)fBack);
    }
    #endregion

    #region State
    protected override void StateASkill(NIntent nParams)
    {
        base.StateASkill(nParams);
        NDebug.Log("Hero {0} casts its A skill {1}", ActorIndex, m_pHeroInfo.ASkillID);

        // Aim visuals are hidden before the cast, and the crossing counters restart so CPDiff can
        // detect the first enemy hit again.
        ShowASkillUI(false);

        //重置命中数
        m_iAttackCrossCount = 0;
        m_iDefenceCrossCount = 0;

        m_pSkillCountDict[0]++;

        // Cards with Avatar ≥ 1 play the EX feature effect on the main camera instead of the plain
        // one.
        if (m_pOwnedCardInfo.Avatar >= 1)
        {
            PlayEffectNoBake(NConstValue.OnFeatureEX, Camera.main.transform);
        }
        else
        {
            PlayEffectNoBake(NConstValue.OnFeature, Camera.main.transform);
        }
        PlayAudio(NConstValue.OnFeature);
        PlayAudio(NConstValue.OnFeature2);

        // BeginASkill waits SpellTime before the skill actually starts.
        StartCoroutine(BeginASkill(NGlobal.ParameterInfo.SpellTime));
    }

    protected override void StateBorn(NIntent nParams)
    {
        base.StateBorn(nParams);
        // Born leads directly to Sleep, and the avatar decorations are shown.
        SetState(EActorState.EAS_Sleep);

        ShowDecorate(true);
    }

    public void ShowDecorate(bool visible)
    {
        // Nothing is shown for an avatar level ≤ 0, including the -1 returned when there is no
        // card. The effect name is OnDecorate followed by the level, e.g. OnDecorate + 2. The four
        // Live effects are toggled with it.
        int avatarLevel = GetAvatarLevel();
        if (avatarLevel <= 0)
        {
            return;
        }

        string onDecorate = string.Format("{0}{1}", NConstValue.OnDecorate, avatarLevel);
        if (visible)
        {
            PlayEffectNoBake(onDecorate, null);
            PlayEffect(NConstValue.OnLive, null);
            PlayEffect(NConstValue.OnLive2, null);
            PlayEffect(NConstValue.OnLive3, null);
            PlayEffect(NConstValue.OnLive4, null);
        }
        else
        {
            StopEffect(onDecorate);

            StopEffect(NConstValue.OnLive, true);
            StopEffect(NConstValue.OnLive2, true);
            StopEffect(NConstValue.OnLive3, true);
            StopEffect(NConstValue.OnLive4, true);
        }
    }

    public override int GetAvatarLevel()
    {
        // Returns -1 when there is no card record, which ShowDecorate treats like level 0.
        if (m_pOwnedCardInfo != null)
        {
            return m_pOwnedCardInfo.Avatar;
        }
        return -1;
    }

    public override int GetZhuanWuStar()
    {
        if (m_pOwnedCardInfo != null)
        {
            return m_pOwnedCardInfo.ZhuanwuStar;
        }
        return -1;
    }

    protected override void StateFSkill(NIntent nParams)
    {
        base.StateFSkill(nParams);

        // A silenced or stunned hero skips the skill and ends the turn after ForceEndSkill's 0.5 s
        // pause.
        if (m_bSilence || m_bStun)
        {
            StartCoroutine(ForceEndSkill());
        }
        else
        {
            ESkillType searchState = (ESkillType)nParams.Value<ESkillType>("SkillType");
            if (searchState == ESkillType.FSkill)
            {
                // If F is unlocked, the skill is counted and its actions run, merged with the
                // passive F list when the passive is active and has one. If F is locked, the hero
                // plays the attack animation, drops Attack1 anger and goes to Sleep.
                if (m_bActiveFSkill)
                {
                    m_pSkillCountDict[FSkillIndex]++;
                    if (m_bActivePSkill && m_pSADict.ContainsKey(PFSkillIndex))
                    {
                        ActionFSkillNow(m_pSADict[FSkillIndex].FSkills, m_pSADict[PFSkillIndex].FSkills);
                        m_pSkillCountDict[PSkillIndex]++;
                    }
                    else
                    {
                        ActionFSkillNow(m_pSADict[FSkillIndex].FSkills);
                    }

                    PlayEffect(NConstValue.OnFSkill, null);
                    PlayAudio(NConstValue.OnFSkill);
                }
                else
                {
                    m_pAnimController.SetState(EAnimState.EAS_Skill01);
                    DropAnger(NConstValue.AngerTypeAttack1);
                    SetState(EActorState.EAS_Sleep);
                }
            }
            else if (searchState == ESkillType.JSkill)
            {
                // The J skill also turns the F-skill UI on, and WaitFSkillEnd turns it off again.
                // A locked J skill ends the turn through ForceEndSkill.
                if (m_bActiveJSkill)
                {
                    m_pSkillCountDict[JSkillIndex]++;

                    NContainerGame.Instance.UIFSkillState(true);
                    if (m_bActivePSkill && m_pSADict.ContainsKey(PJSkillIndex))
                    {
                        ActionFSkillNow(m_pSADict[JSkillIndex].FSkills, m_pSADict[PJSkillIndex].FSkills);
                        m_pSkillCountDict[PSkillIndex]++;
                    }
                    else
                    {
                        ActionFSkillNow(m_pSADict[JSkillIndex].FSkills);
                    }

                    PlayEffect(NConstValue.OnStop, null);
                    PlayAudio(NConstValue.OnStop);
                }
                else
                {
                    StartCoroutine(ForceEndSkill());
                }
            }

            // Set for any skill type that reaches here, so CPSame won't trigger this hero's F
            // skill again this turn.
            m_bReleaseFSkill = true;
        }
    }

    protected override void StateFirstAttack(NIntent nParams)
    {
        base.StateFirstAttack(nParams);

        NActor pCPOwner = nParams.Value<NActor>("CPOwner");
        bool bHitWeakPoint = nParams.Value<bool>("HitWeakPoint");
        m_pASkill.ActionFirstAttack(pCPOwner, bHitWeakPoint);
    }

    protected override void StateAim(NIntent nParams)
    {
        base.StateAim(nParams);

        // Runs on each aim update. With an armed A skill the arrow and guide line are hidden and
        // the skill's own hint is used. Otherwise the arrow shows and the guide line follows the
        // saved setting.
        Vector2 vAimDir = nParams.Value<Vector2>("AimDir");
        m_vDir = vAimDir.normalized;
        ChangeDir(m_vDir);

        int iCornerIndex = -1;
        if (m_bCanASkill)
        {
            m_pGuideItem.ShowArrow = false;
            m_pGuideItem.ShowGuideLine = false;
        }
        else
        {
            m_pGuideItem.ShowArrow = true;
            m_pGuideItem.ShowGuideLine = NGlobal.MGame.PopSetValue(TCommonProto.JpushType.TelnonixAPVP);
        }

        // A result ≥ 1 counts as a hit and becomes the shake amplitude unclamped. A lower result
        // is clamped to 0–1 and returns the hero to idle, e.g. 0.4 gives a shake of 0.4.
        float fAngerValue = ShowArrow(vAimDir, ref iCornerIndex);
        bool bActiveFSkill = fAngerValue >= 1.0f;
        if (bActiveFSkill)
        {
            m_fShakeAmplitude = fAngerValue;
            m_pAnimController.SetState(EAnimState.EAS_Aim);
        }
        else
        {
            m_fShakeAmplitude = Mathf.Clamp01(fAngerValue);
            if (EAnimState.EAS_Idle != m_pAnimController.CurAnimState)
            {
                m_pAnimController.SetState(EAnimState.EAS_Idle, true);
            }
        }

        PlayEffect(NConstValue.OnAim, null);
        PlayAudio(NConstValue.OnAim);

        // On a hit, every side is highlighted. The A-skill hint shows only when the skill is armed
        // and the aim hits; the normal track hint shows only when the A skill is not armed.
        ShowEnhanceUI(bActiveFSkill, EActorSide.EAS_None);
        ShowWeakPoint(iCornerIndex);

        NMoveDynamic pMove = m_pMove as NMoveDynamic;
        NCrossPoint[] pCrossPoints = pMove.CrossPoints;
        m_pASkill.ShowHint(bActiveFSkill && m_bCanASkill, pCrossPoints);
        if (!m_bCanASkill)
        {
            ShowTrackHint(bActiveFSkill, pCrossPoints);   
        }
    }

    protected override void StateRun(NIntent nParams)
    {
        base.StateRun(nParams);

        // The launch clears every aim visual and the shake offset. Run audio is skipped while the
        // A skill is in use.
        ShowArrow(false);
        ShowTrackHint(false, null);
        ShowEnhanceUI(false, EActorSide.EAS_Attack);
        m_pASkill.ShowHint(false, null);
        StopShake();

        PlayEffect(NConstValue.OnRun, m_pModel.transform);
        if (!m_bUsingASkill)
        {
            PlayAudio(NConstValue.OnRun);
        }

        NMoveDynamic pMove = m_pMove as NMoveDynamic;
        // NMoveDynamic then moves along m_vDir and reports crossings through the CP callbacks.
        pMove.Run(m_vDir);

        m_pAnimController.SetState(EAnimState.EAS_Run);
    }

    protected override void StateStand(NIntent nParams)
    {
        base.StateStand(nParams);
        // Stand drives the A skill's stand actions only when the skill is armed.
        if (m_bCanASkill)
        {
            m_pASkill.ActionStand();
        }
    }

    protected override void StateSleep(NIntent nParams)
    {
        base.StateSleep(nParams);
        // An intent with Force true also clears the focus effect, arrow and track; a null or empty
        // intent skips this.
        if (null != nParams && nParams.Count() > 0)
        {
            bool bForce = nParams.Value<bool>("Force");
            if (bForce)
            {
                StopEffect(NConstValue.OnFocus);
                ShowArrow(false);
                ShowTrackHint(false, null);
            }
        }

        // Only the active hero going to sleep clears the highlight on every side.
        if (this.Equals(NGlobal.MPhase.ActiveActor))
        {
            ShowEnhanceUI(false, EActorSide.EAS_None);
        }
    }
    #endregion

    #region 动画
    protected override void UpdateAnimation()
    {
        base.UpdateAnimation();
        // Aim is the only state with per-tick work, the shake.
        switch (m_eCurState)
        {
            case EActorState.EAS_Run:
                break;
            case EActorState.EAS_Aim:
                Shake();
                break;
            case EActorState.EAS_Sleep:
                break;
        }
    }
    #endregion

    /// <summary>
    /// 强制释放技能
    /// </summary>
    /// <returns></returns>
    private IEnumerator ForceEndSkill()
    {
        // Snaps to idle, waits 0.5 s, then resolves the turn.
        if (EAnimState.EAS_Idle != m_pAnimController.CurAnimState)
        {
            m_pAnimController.SetState(EAnimState.EAS_Idle, true);
        }

        yield return new WaitForSeconds(0.5f);

        CalculateTurn();
    }

    #region Shake
    private void Shake()
    {


        // The offset is amplitude × a random value in [-1, 1] × the global scale, applied equally
        // on x and z of the animator object. Example: 0.5 × -0.4 × 0.2 = -0.04. StopShake puts the
        // object back at zero.
        float fOffset = m_fShakeAmplitude * NGlobal.CustomRandom.Range(-1.0f, 1.0f) * NGlobal.ParameterInfo.ShakeAmplitude;
        m_pModel.m_pAnim.gameObject.transform.localPosition = new Vector3(fOffset, 0.0f, fOffset);
    }

    private void StopShake()
    {
        m_pModel.m_pAnim.gameObject.transform.localPosition = Vector3.zero;
    }
    #endregion

    /// <summary>
    /// 改变怒气并且更新UI
    /// </summary>
    public void ChangeAnger(int iType)
    {
        // Runs the action list parsed for the given trigger type. An unknown type, or a type with
        // no configured list, does nothing.
        if (iType == NConstValue.AngerTypePerPhase && m_pChangeAngerPerPhase != null)
        {
            NGlobal.MAction.OnActions(m_pChangeAngerPerPhase, this);
        }
        else if (iType == NConstValue.AngerTypeAttack1 && m_pChangeAngerAttack1 != null)
        {
            NGlobal.MAction.OnActions(m_pChangeAngerAttack1, this);
        }
        else if (iType == NConstValue.AngerTypeAttack2 && m_pChangeAngerAttack2 != null)
        {
            NGlobal.MAction.OnActions(m_pChangeAngerAttack2, this);
        }
        else if (iType == NConstValue.AngerTypeHit && m_pChangeAngerHit != null)
        {
            NGlobal.MAction.OnActions(m_pChangeAngerHit, this);
        }
        else if (iType == NConstValue.AngerTypePerTurn && m_pChangeAngerPerTurn != null)
        {
            NGlobal.MAction.OnActions(m_pChangeAngerPerTurn, this);
        }
    }

    public override bool CanSkill()
    {
        base.CanSkill();

        // Silence or stun blocks skills; otherwise the hero is ready once the A-skill CD has
        // reached 0.
        if (m_bSilence || m_bStun)
        {
            return false;
        }
        
        return m_pASkill.CD <= 0;
    }

    public override void CalculateTurn()
    {
        StopEffect(NConstValue.OnFocus);
        // Per-turn anger applies only when this hero is the active actor, and it runs before the
        // base resolves the turn.
        if (NGlobal.MPhase.ActiveActor == this)
        {
            ChangeAnger(NConstValue.AngerTypePerTurn);
        }

        base.CalculateTurn();
    }

    /// <summary>
    /// 准备释放A技能
    /// </summary>
    /// <returns></returns>
    public bool PrepareASkill()
    {
        // The A skill is armed only when CD ≤ 0, the icon was clicked, and the hero is neither
        // silenced nor stunned. The OnASkill effect is stored on its first play; after that it is
        // stopped and played again so it restarts.
        m_bCanASkill = (m_pASkill.CD <= 0) && m_bClickASkill && !m_bSilence && !m_bStun;

        if (m_bCanASkill)
        {
            if (m_pEAASkill == null)
            {
                m_pEAASkill = PlayEffect(NConstValue.OnASkill, null);
            }
            else
            {
                StopEffect(NConstValue.OnASkill, true);
                PlayEffect(NConstValue.OnASkill, null);
            }
        }
        else
        {
            StopEffect(NConstValue.OnASkill);
        }
        return m_bCanASkill;
    }

    /// <summary>
    /// 操作管理器不允许做任何操作
    /// </summary>
    public void CancelAction(bool bAttack)
    {
        if (m_bCanASkill)
        {
            // When the A skill is armed, the cancel is synced and its effect stopped. The phase
            // then gets a Dir call and a Run call, both with Vector2.one.
            NContainerGame.Instance.SyncUseSkill(ActorIndex, bAttack);
            StopEffect(NConstValue.OnASkill);
        }
        NGlobal.MPhase.Dir(Vector2.one);
        NGlobal.MPhase.Run(Vector2.one, false);
    }

    /// <summary>
    /// 攻击:弱点添加确认指引后，此函数调用无效。
    /// </summary>
    public void PrepareAttack(Vector2 vDir)
    {
        // Sets bit 1 of the battlefield control state before attacking. With a guide present,
        // AttackNow runs from the guide's callback, which also receives the armed flag and the
        // current cross points. Without a guide, AttackNow runs at once.
        NGlobal.MBattleField.ControlState |= 1;

        if (null != m_pActorGuide)
        {
            m_pActorGuide.PrepareAttack(
                () => 
                {
                    AttackNow(vDir);
                }
                , m_bCanASkill
                , (m_pMove as NMoveDynamic).CrossPoints);
        }
        else
        {
            AttackNow(vDir);
        }
    }

    protected override IEnumerator WaitFSkillEnd(float fWaitTime)
    {
        yield return new WaitForSeconds(fWaitTime);
        // Turns off the F-skill UI that J skills switched on, then resolves the turn after
        // fWaitTime.
        NContainerGame.Instance.UIFSkillState(false);
        CalculateTurn();
    }

    #region Private
    /// <summary>
    /// 攻击
    /// </summary>
    private void AttackNow(Vector2 vDir)
    {              
        // Grounded heroes launch at speed 0. The A-skill effect and the weak-point hint are
        // cleared before the state change picks ASkill or Run.
        m_vDir = vDir.normalized;
        ResetProp();
        if (m_bGrounded)
        {
            m_pMove.Speed = 0;
        }
        else
        {
            m_pMove.Speed = m_fSpeed;
        }

        StopEffect(NConstValue.OnASkill, true);

        ShowWeakPoint(-1);

        if (m_bCanASkill)
        {
            SetState(EActorState.EAS_ASkill);
        }
        else
        {
            SetState(EActorState.EAS_Run);
        }
    }

    private IEnumerator BeginASkill(float fWaitTime)
    {
        // m_bUsingASkill is set at once, so StateRun and Damage see it during the SpellTime wait.
        // After the wait, the defence highlight returns and NASkill begins. The hero then enters
        // Stand if the skill has stand actions, otherwise Run, and the gauge shows 0.
        m_bUsingASkill = true;
   
        yield return new WaitForSeconds(fWaitTime);

        ShowASkillUI(true);

        m_pASkill.BeginASkill();

        if (null != m_pASkill.ASkillInfo.StateStand)
        {
            SetState(EActorState.EAS_Stand);
        }
        else
        {
            SetState(EActorState.EAS_Run);
        }
        UISetHeroAttack(0);
    }

    private void EndASkill()
    {
        // Called by NASkill when the skill ends. First-attack skills lowered the speed in ShowDir,
        // so normal speed is restored here. The CD resets to full, which reads as anger 0.
        if (m_pASkill.ASkillInfo.StateFirstAttack != null)
        {
            m_pMove.Speed = m_fSpeed;
        }
        m_bUsingASkill = false;
        m_pASkill.CD = m_fOrigASkillCD;
        UISetHeroAttack(0);
    }

    private void UISetHeroAttack(float fAngerValue)
    {
        // The flag passed to the UI is true when the hero is on the local player's side, e.g. an
        // attack hero viewed by the attacker or a defence hero viewed by the defender.
        bool bIsAttack = m_eActorSide == EActorSide.EAS_Attack;
        EActorSide eSide = NGlobal.MBattleField.BattleFieldState.ThisActorSide;
        if (bIsAttack && eSide == EActorSide.EAS_Attack
            || !bIsAttack && eSide == EActorSide.EAS_Defence)
        {
            NContainerGame.Instance.SetHeroAttack(ActorIndex, fAngerValue, true);
        }
        else
        {
            NContainerGame.Instance.SetHeroAttack(ActorIndex, fAngerValue, false);
        }
    }

    private void GetAngerValue(int iIndex, ref NActionInfo[] pInfo)
    {
        NFSkillInfo pFSkillInfo;
        // ChangeAngerDict maps a trigger type to an F-skill info ID, and that entry's action
        // string is parsed into the list.
        pFSkillInfo = NGlobal.FSkillInfoList[m_pHeroInfo.ChangeAngerDict[iIndex]];
        pInfo = NSkill.String2NActionInfos(pFSkillInfo.ActionInfo);
    }

    protected override void ChangeCD(params object[] pParams)
    {
        base.ChangeCD(pParams);

        // pParams holds [0] the CD change and [1] the force type. Only anger-type changes move the
        // A-skill CD, clamped to [0, full]; e.g. full 10, CD 3 and a change of -5 give 0, which is
        // anger 1. The UI refreshes for any type.
        float fValue = (float)pParams[0];
        int iForce = (int)pParams[1];
        if (iForce == (int)EForceType.EFT_Anger)
        {
            m_pASkill.CD += fValue;
            m_pASkill.CD = Mathf.Clamp(m_pASkill.CD, 0.0f, m_fOrigASkillCD);
        }

        UISetHeroAttack(AngerValue);
    }

    protected override void ChangeSpeed(params object[] pParams)
    {
        base.ChangeSpeed(pParams);

        // Passes the base's new m_fSpeed on to the mover.
        m_pMove.Speed = m_fSpeed;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Drops references to the shared shader and icon when the hero is destroyed.
        m_pAngerShader = null;
        m_pSkillItem = null;
    }
    #endregion

    #region 怒气改变
    /// <summary>
    /// 每阶段改变怒气
    /// </summary>
    private NActionInfo[] m_pChangeAngerPerPhase;

    /// <summary>
    /// 每回合改变怒气
    /// </summary>
    private NActionInfo[] m_pChangeAngerPerTurn;

    /// <summary>
    /// 攻击1改变怒气
    /// </summary>
    private NActionInfo[] m_pChangeAngerAttack1;

    /// <summary>
    /// 攻击2改变怒气
    /// </summary>
    private NActionInfo[] m_pChangeAngerAttack2;

    /// <summary>
    /// 受击后改变怒气
    /// </summary>
    private NActionInfo[] m_pChangeAngerHit;

    #endregion
}
