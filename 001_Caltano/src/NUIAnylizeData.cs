/*
 * Shows the end-of-battle statistics screen, ranking each side's actors by damage dealt, healing
 * or damage taken, with icons, animated bars and counting numbers. OpenPanel reads the game mode,
 * which side the local player is on, both sides' statistic dictionaries and the level's boss, then
 * shows the damage tab; the tab buttons call PullData with another order type. PullData builds the
 * two lists for a tab once through InitByData, which sums the stats, orders them and sets bar
 * ratios, and caches them. ShowUI then highlights the tab and ShowData starts the coroutines that
 * animate bars and numbers. PVE uses only the middle group, PVP the left and right groups.
 */
#region 命名空间

using UnityEngine;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

#endregion

/// <summary>
/// 战斗统计界面
/// </summary>
public class NUIAnylizeData : NViewBase 
{
    #region 类变量

    /// <summary>
    /// Seconds the bars take to grow from 0 to their ratio. m_fValueTweenTime is the same for the
    /// numbers. m_fScale is the extra label scale at the middle of the count-up, so 0.5 peaks at
    /// 1.5 times size.
    /// </summary>
    public float m_fSliderTweenTime = 1.5f;
    public float m_fValueTweenTime = 1f;
    public float m_fScale = 0.5f;

    public GameObject m_pLeftGroup;
    public GameObject m_pRightGroup;
    public GameObject m_pMiddleGroup;
    public NActorIcon[] m_pLeftActorIcons;
    public NActorIcon[] m_pRightActorIcons;
    public NActorIcon[] m_pMiddleActorIcons;
    public UISlider[] m_pLeftSliders;
    public UISlider[] m_pRightSliders;
    public UISlider[] m_pMiddleSliders;
    public UILabel[] m_pLeftValues;
    public UILabel[] m_pRightValues;
    public UILabel[] m_pMiddleValues;
    public UISprite m_pTabSpriteDamage;
    public UILabel m_pTabLabelDamage;
    public UISprite m_pTabSpriteCure;
    public UILabel m_pTabLabelCure;
    public UISprite m_pTabSpriteBearDamage;
    public UILabel m_pTabLabelBearDamage;
    public GameObject m_pBossGO;
    /// <summary>
    /// Handles of the running tween coroutines, kept so StopCoroutineAll can stop them before a tab
    /// switch starts new ones on the same widgets.
    /// </summary>
    private Coroutine m_pLeftSliderCO;
    private Coroutine m_pRightSliderCO;
    private Coroutine m_pMiddleSliderCO;
    private Coroutine m_pLeftValueCO;
    private Coroutine m_pRightValueCO;
    private Coroutine m_pMiddleValueCO;

    /// <summary>
    /// Sprite names that ShowUI puts on every bar's foreground, one per tab.
    /// </summary>
    private string m_sDamage = "sj001";
    private string m_sCure = "sj002";
    private string m_sBearDamage = "sj003";
    /// <summary>
    /// True when the local player is the defence side of a PVP match; PullData then puts the
    /// defence lists on the left and the attack lists on the right.
    /// </summary>
    private bool m_bFlipSide;
    private bool m_bPVEState;
    /// <summary>
    /// The tab currently shown. It starts as EOT_Null, so the first PullData(EOT_Damage) from
    /// OpenPanel is not skipped. SingleInitByData reads it to pick which stat to sum.
    /// </summary>
    private EOrderType m_eOrderType;
    private Dictionary<int, NStatisticData> m_pAttackStatisticDataDict = new Dictionary<int, NStatisticData>();
    private Dictionary<int, NStatisticData> m_pDefenceStatisticDataDict = new Dictionary<int, NStatisticData>();
    /// <summary>
    /// Per-tab lists for each side, built by InitByData the first time that tab is shown and reused
    /// on later visits; null means not built yet.
    /// </summary>
    private List<_CData> m_pAttackByDamageList;
    private List<_CData> m_pAttackByCureList;
    private List<_CData> m_pAttackByBearDamageList;
    private List<_CData> m_pDefenceByDamageList;
    private List<_CData> m_pDefenceByCureList;
    private List<_CData> m_pDefenceByBearDamageList;
    /// <summary>
    /// Set by OrderByBossFirst when the boss is found in the defence list; ShowUI shows m_pBossGO
    /// only when this is true and the battle is PVE.
    /// </summary>
    private bool m_bBossUI;
    /// <summary>
    /// First boss ID of the current level's map, or 0 when the map lists none.
    /// </summary>
    private int m_iBossID;

    /// <summary>
    /// Result data received on open and handed back when returning to the lobby.
    /// </summary>
    private LevelEndData m_pLevelEndData;

    #endregion

    #region 主要方法

    /// <summary>
    /// 界面开启
    /// </summary>
    public override void OpenPanel(NIntent pData)
    {
        m_triggerIntro = false;
        
        base.OpenPanel(pData);

        // An explicit cast, so a non-null value of another type under this key throws.
        m_pLevelEndData = (LevelEndData)pData.Value("LevelEndData");

        // PVE is read from bit 0x10 of the game type value; any game type with that bit set uses
        // the single middle group.
        m_bPVEState = ((int)NGlobal.MBattleField.BattleFieldState.GameType & 0x10) > 0;

        if (m_bPVEState)
        {
            m_pLeftGroup.SetActive(false);
            m_pRightGroup.SetActive(false);
            m_pMiddleGroup.SetActive(true);
        }
        else
        {
            // In PVP only the middle group is hidden; the left and right groups keep whatever
            // active state they already have.
            m_pMiddleGroup.SetActive(false);
        }

        // The as cast yields null for any state that is not NMPVPState, so those battles keep the
        // attack side on the left.
        NMPVPState pPVPState = NGlobal.MBattleField.BattleFieldState as NMPVPState;
        if (pPVPState != null && pPVPState.ThisActorSide == EActorSide.EAS_Defence)
        {
            m_bFlipSide = true;
        }
        else
        {
            m_bFlipSide = false;
        }
        m_pAttackStatisticDataDict = NGlobal.MData.AttackStatisticDataDict;
        m_pDefenceStatisticDataDict = NGlobal.MData.DefenceStatisticDataDict;

        // MapInfoList is indexed by the selected level ID; the boss ID falls back to 0 when
        // monsterBoss is null or empty.
        NMapInfo map = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
        m_iBossID = (map.monsterBoss != null && map.monsterBoss.Count != 0) ? map.monsterBoss[0] : 0;

        PullData(EOrderType.EOT_Damage);
    }

    /// <summary>
    /// 点击输出标签
    /// </summary>
    public void TabDamage()
    {
        PullData(EOrderType.EOT_Damage);
    }

    /// <summary>
    /// 点击治疗标签
    /// </summary>
    public void TabCure()
    {
        PullData(EOrderType.EOT_Cure);
    }

    /// <summary>
    /// 点击承伤标签
    /// </summary>
    public void TabBearDamage()
    {
        PullData(EOrderType.EOT_BearDamage);
    }

    /// <summary>
    /// 返回主界面
    /// </summary>
    public void Back2Lobby()
    {
        NGlobal.MScene.OpenLobbyScene(m_pLevelEndData);
    }

    #endregion

    #region 辅助方法

    /// <summary>
    /// 显示界面
    /// </summary>
    /// <param name="pActiveSprite">当前输出类型</param>
    /// <param name="sSliderName">下面Slider值</param>
    private void ShowUI(UISprite pActiveSprite, UILabel pActiveLabel, string sSliderName)
    {
        // All three tabs are first reset to the unselected sprite and 0.2 alpha, so only the
        // chosen tab ends up highlighted, whatever was active before.
        m_pTabSpriteDamage.spriteName = "sj008";
        m_pTabSpriteCure.spriteName = "sj008";
        m_pTabSpriteBearDamage.spriteName = "sj008";

        m_pTabLabelDamage.alpha = 0.2f;
        m_pTabLabelCure.alpha = 0.2f;
        m_pTabLabelBearDamage.alpha = 0.2f;

        pActiveSprite.spriteName = "sj007";
        pActiveLabel.alpha = 1f;

        // Every bar in all three groups gets the tab's fill sprite, including groups hidden in the
        // current mode.
        for (int i = 0; i < m_pLeftSliders.Length; ++i)
        {
            (m_pLeftSliders[i].foregroundWidget as UISprite).spriteName = sSliderName;
        }

        for (int i = 0; i < m_pRightSliders.Length; ++i)
        {
            (m_pRightSliders[i].foregroundWidget as UISprite).spriteName = sSliderName;
        }

        for (int i = 0; i < m_pMiddleSliders.Length; ++i)
        {
            (m_pMiddleSliders[i].foregroundWidget as UISprite).spriteName = sSliderName;
        }

        // The boss marker needs both PVE and a boss found in the defence list. PullData runs
        // InitByData before this, so m_bBossUI is current.
        m_pBossGO.SetActive(m_bPVEState && m_bBossUI);
    }

    /// <summary>
    /// 显示界面上的角色头标、Slider、数值
    /// </summary>
    private void ShowData(List<_CData> pLeftDataList, List<_CData> pRightDataList)
    {
        // In PVE only the left list is shown, in the middle group; the right list is ignored.
        if (m_bPVEState)
        {
            ShowActorIcon(m_pMiddleActorIcons, pLeftDataList);
        }
        else
        {
            ShowActorIcon(m_pLeftActorIcons, pLeftDataList);
            ShowActorIcon(m_pRightActorIcons, pRightDataList);
        }
        // Old tweens are stopped before new ones start. Without this, a quick tab switch would
        // leave two coroutines writing to the same bars and labels.
        StopCoroutineAll();
        if (m_bPVEState)
        {
            m_pMiddleSliderCO = StartCoroutine(ShowSlider(m_pMiddleSliders, pLeftDataList));
        }
        else
        {
            m_pLeftSliderCO = StartCoroutine(ShowSlider(m_pLeftSliders, pLeftDataList));
            m_pRightSliderCO = StartCoroutine(ShowSlider(m_pRightSliders, pRightDataList));
        }

        if (m_bPVEState)
        {
            m_pMiddleValueCO = StartCoroutine(ShowValue(m_pMiddleValues, pLeftDataList));
        }
        else
        {
            m_pLeftValueCO = StartCoroutine(ShowValue(m_pLeftValues, pLeftDataList));
            m_pRightValueCO = StartCoroutine(ShowValue(m_pRightValues, pRightDataList));
        }
    }

    /// <summary>
    /// 显示角色头像
    /// </summary>
    /// <param name="pActorIcons">已有角色头像</param>
    /// <param name="pDataList">数据</param>
    private void ShowActorIcon(NActorIcon[] pActorIcons, List<_CData> pDataList)
    {
        // Icon slot i shows entry i of the list. Slots past the list's end, and entries with
        // NConstValue.EmptyActorID, are hidden; with 3 entries and 5 icons, icons 3 and 4 are
        // hidden.
        for (int i = 0; i < pActorIcons.Length; ++i)
        {
            if (pDataList.Count > i)
            {
                if (pDataList[i].ID == NConstValue.EmptyActorID)
                {
                    pActorIcons[i].gameObject.SetActive(false);
                }
                else
                {
                    pActorIcons[i].gameObject.SetActive(true);
                    pActorIcons[i].SetActorInfo(pDataList[i].ID.ToString(), pDataList[i].Quality, pDataList[i].Star, pDataList[i].Level);
                }
            }
            else
            {
                pActorIcons[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示Slider
    /// </summary>
    /// <param name="pSliders">Slider</param>
    /// <param name="pDataList">数据</param>
    private IEnumerator ShowSlider(UISlider[] pSliders, List<_CData> pDataList)
    {
        // All bars start at 0. Each loop waits about one frame and sets the fill to ratio times
        // elapsed/m_fSliderTweenTime, clamped to 0..1. The final call with 1 leaves every bar
        // exactly at its ratio. With 1.5 s and a ratio of 0.8, a bar is at 0.4 after 0.75 s.
        float fElapsedTime = 0f;

        TweenSlider(pSliders, pDataList, 0f);
        while (fElapsedTime < m_fSliderTweenTime)
        {
            yield return new WaitForSeconds(Time.deltaTime);
            TweenSlider(pSliders, pDataList, Mathf.Clamp01( fElapsedTime / m_fSliderTweenTime) );
            fElapsedTime += Time.deltaTime;
        }
        TweenSlider(pSliders, pDataList, 1f);
    }
    private void TweenSlider(UISlider[] pSliders, List<_CData> pDataList, float fTween)
    {
        // Bar i gets entry i's Ratio scaled by fTween and is shown; bars beyond the list's end are
        // hidden.
        for (int i = 0; i < pSliders.Length; ++i)
        {
            if (pDataList.Count > i)
            {
                pSliders[i].value = pDataList[i].Ratio * fTween;
                pSliders[i].gameObject.SetActive(true);
            }
            else
            {
                pSliders[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示数值
    /// </summary>
    private IEnumerator ShowValue(UILabel[] pLabels, List<_CData> pDataList)
    {
        // Same timing as ShowSlider but over m_fValueTweenTime, ending with fTween 1 so the full
        // number is shown.
        float fElapsedTime = 0f;
        TweenValue(pLabels, pDataList, 0f);
        while (fElapsedTime < m_fValueTweenTime)
        {
            yield return new WaitForSeconds(Time.deltaTime);
            TweenValue(pLabels, pDataList, Mathf.Clamp01(fElapsedTime / m_fValueTweenTime));
            fElapsedTime += Time.deltaTime;
        }
        TweenValue(pLabels, pDataList, 1f);
    }
    private void TweenValue(UILabel[] pLabels, List<_CData> pDataList, float fTween)
    {
        for (int i = 0; i < pLabels.Length; ++i)
        {
            if (pDataList.Count > i)
            {
                // Values above NConstValue.MaxE count up from 0 and pulse in size. The scale is
                // sin(fTween·π)·m_fScale + 1: it is 1 at start and end and peaks at the midpoint,
                // 1.5 with m_fScale 0.5. A value of 1234.7 at fTween 0.5 shows as 617, because the
                // cast to int truncates.
                float val = pDataList[i].Num;
                if (val > NConstValue.MaxE)
                {
                    pLabels[i].text = ((int)(val * fTween)).ToString();
                    float fScaleVal = Mathf.Sin(fTween * Mathf.PI) * m_fScale + 1f;
                    pLabels[i].transform.localScale = new Vector3(fScaleVal, fScaleVal, fScaleVal);
                }
                else
                {
                    // Values not above MaxE are written at once, truncated, at normal scale.
                    pLabels[i].text = ((int)val).ToString();
                    pLabels[i].transform.localScale = Vector3.one;
                }
                pLabels[i].gameObject.SetActive(true);
            }
            else
            {
                pLabels[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 拉取数据
    /// </summary>
    private void PullData(EOrderType eOrderType)
    {
        // A click on the tab already shown returns early, so repeated clicks do not restart the
        // animations. m_eOrderType must be set before InitByData runs, because SingleInitByData
        // reads it to choose the stat.
        if (eOrderType != m_eOrderType)
        {
            m_eOrderType = eOrderType;
        }
        else
        {
            return;
        }

        List<_CData> pLeftDataList = null;
        List<_CData> pRightDataList = null;
        // Each case builds its pair of lists on first use and then highlights its tab. ShowUI
        // comes after InitByData because it reads m_bBossUI, which InitByData sets in PVE.
        switch (m_eOrderType)
        {
            case EOrderType.EOT_Damage:
                if (m_pAttackByDamageList == null || m_pDefenceByDamageList == null)
                {
                    InitByData(ref m_pAttackByDamageList, ref m_pDefenceByDamageList);
                }
                ShowUI(m_pTabSpriteDamage, m_pTabLabelDamage, m_sDamage);
                // When flipped, the defence list takes the left side and the attack list the
                // right.
                pLeftDataList = m_bFlipSide ? m_pDefenceByDamageList : m_pAttackByDamageList;
                pRightDataList = m_bFlipSide ? m_pAttackByDamageList : m_pDefenceByDamageList;
                break;
            case EOrderType.EOT_Cure:
                if (m_pAttackByCureList == null || m_pDefenceByCureList == null)
                {
                    InitByData(ref m_pAttackByCureList, ref m_pDefenceByCureList);
                }
                ShowUI(m_pTabSpriteCure, m_pTabLabelCure, m_sCure);
                pLeftDataList = m_bFlipSide ? m_pDefenceByCureList : m_pAttackByCureList;
                pRightDataList = m_bFlipSide ? m_pAttackByCureList : m_pDefenceByCureList;
                break;
            case EOrderType.EOT_BearDamage:
                if (m_pAttackByBearDamageList == null || m_pDefenceByBearDamageList == null)
                {
                    InitByData(ref m_pAttackByBearDamageList, ref m_pDefenceByBearDamageList);
                }
                ShowUI(m_pTabSpriteBearDamage, m_pTabLabelBearDamage, m_sBearDamage);
                pLeftDataList = m_bFlipSide ? m_pDefenceByBearDamageList : m_pAttackByBearDamageList;
                pRightDataList = m_bFlipSide ? m_pAttackByBearDamageList : m_pDefenceByBearDamageList;
                break;
        }
        ShowData(pLeftDataList, pRightDataList);
    }

    /// <summary>
    /// 初始化数据，直接使用数据不更改，从内存读取数据
    /// </summary>
    private void InitByData(ref List<_CData> pAttackList, ref List<_CData> pDefenceList)
    {
        // Builds both lists with their max values, then orders them and sets bar ratios. In PVE
        // each side's bars scale to that side's own max; in PVP both sides share the larger max,
        // so bars compare across sides. With an attack max of 1000 and a defence max of 500, a
        // defender at 500 fills half a bar in PVP but a full bar in PVE.
        float fAttackMaxValue = 0f;
        SingleInitByData(m_pAttackStatisticDataDict, ref pAttackList, ref fAttackMaxValue);

        float fDefenceMaxValue = 0f;
        SingleInitByData(m_pDefenceStatisticDataDict, ref pDefenceList, ref fDefenceMaxValue);

        if (m_bPVEState)
        {
            OrderByBossFirst(ref pDefenceList);

            SetRatio(fAttackMaxValue, ref pAttackList);
            SetRatio(fDefenceMaxValue, ref pDefenceList);
        }
        else
        {
            // Only APVP battles sort by value; other PVP modes keep the dictionaries' enumeration
            // order.
            if (NGlobal.MBattleField.BattleFieldState.GameType.Equals(EGameType.EGT_APVP))
            {
                OrderByDescend(ref pAttackList);
                OrderByDescend(ref pDefenceList);
            }
            float fMaxValue = Mathf.Max(fAttackMaxValue, fDefenceMaxValue);
            SetRatio(fMaxValue, ref pAttackList);
            SetRatio(fMaxValue, ref pDefenceList);
        }
    }
    private void SingleInitByData(Dictionary<int, NStatisticData> pStatisticDataDict, ref List<_CData> pList, ref float fMaxValue)
    {
        // Replaces the list with a new one holding one entry per dictionary entry, in enumeration
        // order. Damage and cure are summed over each actor's per-key dictionaries, while bear
        // damage is taken as is. The max starts at 0, so negative values never raise it.
        pList = new List<_CData>();
        fMaxValue = 0f;
        foreach (KeyValuePair<int, NStatisticData> kvp in pStatisticDataDict)
        {
            float val = 0f;
            switch (m_eOrderType)
            {
                case EOrderType.EOT_Damage:
                    val += kvp.Value.DamageDataDict.Values.Sum();
                    break;
                case EOrderType.EOT_Cure:
                    val += kvp.Value.CureDataDict.Values.Sum();
                    break;
                case EOrderType.EOT_BearDamage:
                    val = kvp.Value.BearDamage;
                    break;
            }

            if (val > fMaxValue)
            {
                fMaxValue = val;
            }

            _CData pData = new _CData();
            pData.ID = kvp.Value.ActorID;
            pData.Star = kvp.Value.Star;
            pData.Quality = kvp.Value.Quality;
            pData.Level = kvp.Value.Level;
            pData.Num = val;
            pList.Add(pData);
        }
    }
    /// <summary>
    /// 设置进度条进度
    /// </summary>
    private void SetRatio(float fMaxValue, ref List<_CData> pList)
    {
        // Ratio is Num divided by the max, clamped to 0..1; with a max of 800, a Num of 200 gives
        // 0.25. If the max is not above NConstValue.MaxE, every ratio is 0 instead of being
        // divided.
        for (int i = 0; i < pList.Count; ++i)
        {
            if (fMaxValue > NConstValue.MaxE)
            {
                pList[i].Ratio = Mathf.Clamp01( pList[i].Num / fMaxValue );
            }
            else
            {
                pList[i].Ratio = 0f;
            }
        }
    }

    /// <summary>
    /// 降序排列
    /// </summary>
    private void OrderByDescend(ref List<_CData> pList)
    {
        // Negating CompareTo puts the largest Num first. List.Sort is not stable, so entries with
        // equal values may swap places.
        pList.Sort( (x, y) => { return -x.Num.CompareTo(y.Num); } );
    }

    /// <summary>
    /// Boss排在首位，其余降序排列
    /// </summary>
    private void OrderByBossFirst(ref List<_CData> pList)
    {
        // Find takes the first entry whose ID equals m_iBossID. If found, it is removed, the rest
        // are sorted descending, and it is put back at index 0: [A 50, boss 10, B 80] becomes
        // [boss 10, B 80, A 50]. Without a match the whole list is sorted and the boss marker
        // stays hidden.
        _CData pBossData = pList.Find( (data) => { return data.ID == m_iBossID; } );

        if (pBossData != null)
        {
            pList.Remove(pBossData);
            
            pList.Sort( (x, y) => { return -x.Num.CompareTo(y.Num); } );

            pList.Insert(0, pBossData);

            m_bBossUI = true;
        }
        else
        {
            pList.Sort((x, y) => { return -x.Num.CompareTo(y.Num); });
            m_bBossUI = false;
        }
    }

    /// <summary>
    /// 停止所有Coroutines
    /// </summary>
    private void StopCoroutineAll()
    {
        // Each handle is checked for null because a mode only starts the coroutines of the groups
        // it uses.
        if (m_pLeftSliderCO != null) StopCoroutine(m_pLeftSliderCO);
        if (m_pRightSliderCO != null) StopCoroutine(m_pRightSliderCO);
        if (m_pMiddleSliderCO != null) StopCoroutine(m_pMiddleSliderCO);
        if (m_pLeftValueCO != null) StopCoroutine(m_pLeftValueCO);
        if (m_pRightValueCO != null) StopCoroutine(m_pRightValueCO);
        if (m_pMiddleValueCO != null) StopCoroutine(m_pMiddleValueCO);
    }

    /// <summary>
    /// 界面隐藏
    /// </summary>
    private void OnDisable()
    {
        // Stopping here keeps tweens from running while the panel is hidden.
        StopCoroutineAll();
    }

    /// <summary>
    /// 界面销毁
    /// </summary>
    private void OnDestroy()
    {
        StopCoroutineAll();
    }
    #endregion
    #region 类函数

    /// <summary>
    /// EOT_Null is the default value of m_eOrderType and is never passed to PullData here; the
    /// other three values each select a tab.
    /// </summary>
    public enum EOrderType
    {
        EOT_Null = 0,
        EOT_Damage = 1,
        EOT_Cure = 2,
        EOT_BearDamage = 3,
    }
    /// <summary>
    /// One row of a tab: actor display info, Num as the summed stat value, and Ratio as the bar
    /// fill from 0 to 1 set by SetRatio.
    /// </summary>
    private class _CData
    {
        public int ID;
        public int Star;
        public int Quality;
        public int Level;
        public float Num;
        public float Ratio;
    }

    #endregion
}
