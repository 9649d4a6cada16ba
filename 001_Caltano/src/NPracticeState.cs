/*
 * Stage state for practice boss levels. At pre-bake it turns the map's boss drop tables into two
 * drop lists, one fired per tenth of boss HP lost and one per HP bar lost, and bakes the needed
 * prefabs with per-prefab totals capped at NConstValue.MaxPropCount. DropBossTreasure, called with
 * the boss's current HP, spawns drops each time the boss crosses a threshold, and BeginTurn
 * collects them and reports the count. The level is won when the round limit is reached, and its
 * end request reports the boss's remaining HP and the bars broken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// EStageState.ESS_Practice, EStageState.ESS_PracticeBoss, EStageState.ESS_PracticeTest
/// </summary>
public class NPracticeState : NPVEState
{
    private struct _SDrop
    {
        public string PrefabName;
        public string PrefabPath;
        public int Count;
    }

    public NPracticeState()
    {
    }

    /// <summary>
    /// One entry per item, dropped once per tenth of boss HP lost.
    /// </summary>
    private List<_SDrop> m_pHPRatioDropList = new List<_SDrop>();
    /// <summary>
    /// BOSS回合掉落 {List<List<掉落物品>>, List<掉落物品>, List<List<掉落物品>>}
    /// </summary>
    private List<List<_SDrop>> m_pHPCountDropList = new List<List<_SDrop>>();
    /// <summary>
    /// Last HP tenth seen, starting at 9 so that losing the first tenth triggers a drop.
    /// </summary>
    private int m_iCurBossHPRatio;
    /// <summary>
    /// Bars the boss had when last checked, starting at the number of HPCountDrop entries.
    /// </summary>
    private int m_iCurBossHPCount;
    /// <summary>
    /// Items dropped since the last BeginTurn.
    /// </summary>
    private int m_iRealDrop;
    /// <summary>
    /// Prefab names of everything baked, used to collect drops at the start of each turn.
    /// </summary>
    private string[] m_sDropNames = new string[0];

    public override void PreBake(ref Dictionary<string, int> pModelDict, ref List<string> pEffectList, ref List<string> pAudioList)
    {
        base.PreBake(ref pModelDict, ref pEffectList, ref pAudioList);

        BakeDrop();
    }
    public override void BeginTurn(NActor pActor)
    {
        base.BeginTurn(pActor);
        // 此时掉落已经完成, 进一步收集掉落物到NContainerGame
        for (int i = 0; i < m_sDropNames.Length; ++i)
        {
            NGlobal.MDrop.CollectDrops(m_sDropNames[i]);
        }
        if (m_iRealDrop > 0)
        {
            NContainerGame.Instance.AddDrop(m_iRealDrop, 1);
        }
        m_iRealDrop = 0;
    }
    public override bool EndTurn()
    {
        // 关卡总回合结束
        if (NGlobal.MPhase.TurnCount >= NContainerGame.Instance.RoundLimit)
        {
            NGlobal.MBattleField.EndLevel(EBattleRes.EBR_Win);
            return true;
        }
        return base.EndTurn();
    }
    public override void WinUI(EBattleRes eBR)
    {
        // Strictly greater here, while EndTurn wins at equal, so the end state is chosen only once
        // the turn count has gone past the limit.
        if (NGlobal.MPhase.TurnCount > NContainerGame.Instance.RoundLimit)
        {
            // 已经打过回合限制回合数
            NContainerGame.Instance.ChangeStageState(EStageState.ESS_End);
        }
        else
        {
            base.WinUI(eBR);
        }
    }
    public override bool LoseUI(EBattleRes eBR)
    {
        NContainerGame.Instance.ChangeStageState(EStageState.ESS_End);
        return false;
    }
    public override void QuitUI(EBattleRes eBR)
    {
        NContainerGame.Instance.ChangeStageState(EStageState.ESS_End);
    }

    public void DropBossTreasure(float fHP, float fOrigHP, int iHPCount, Vector3 vPos)
    {
        if (m_pHPRatioDropList.Count > 0)
        {
            // Tenths of HP left, truncated: 450 of 1000 HP gives 4, so falling from 9 fires the
            // ratio list 5 times.
            int iR = (int)(fHP / fOrigHP * 10f);
            if (m_iCurBossHPRatio > iR)
            {
                DropNow(m_iCurBossHPRatio - iR, m_pHPRatioDropList, vPos);
            }
            m_iCurBossHPRatio = iR;
        }
        if (m_pHPCountDropList.Count > 0)
        {
            if (m_iCurBossHPCount > iHPCount)
            {
                // The list for the new bar count is used for every bar lost: going from 3 bars to
                // 1 fires list 1 twice. iHPCount must be below the list count.
                DropNow(m_iCurBossHPCount - iHPCount, m_pHPCountDropList[iHPCount], vPos);
            }
            m_iCurBossHPCount = iHPCount;
        }
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        // Every practice end is reported as a win, whatever result was passed in.
        eBR = EBattleRes.EBR_Win;
        NGlobal.MIntro.GameEndUpdateUserGuide(delegate()
        {
            // 战斗统计数据MD5
            string sOpData = CreateMD5(eBR, string.Format("{0}{1}",
                NContainerGame.Instance.CurrentRound, NGlobal.MBattleField.SumTurnCount));
            float fBossHPRatio = 0;
            int iBossHPRatio = 0;
            if (NGlobal.MPhase.ActiveBoss != null)
            {
                fBossHPRatio = NGlobal.MPhase.ActiveBoss.HP / NGlobal.MPhase.ActiveBoss.OrigHP;
                // Rounded up to a multiple of ten: 43% left gives ceil(4.3) = 5, reported as 50;
                // negative HP gives 0.
                iBossHPRatio = Mathf.CeilToInt(fBossHPRatio * 10f) * 10;
                if (iBossHPRatio < 0)
                    iBossHPRatio = 0;
            }
            // Bars broken is the bar total minus the bars left.
            NRequest.PracticeLevelEnd(eBR, sOpData, iBossHPRatio, m_pHPCountDropList.Count - m_iCurBossHPCount,
                delegate(LevelEndData data)
                {
                    NGlobal.MGame.PracticeModifyCount(1);
                    data.practiceBossBlood = fBossHPRatio;
                    ExitLevel(data);
                });
        });
    }

    protected override void AfterBeginLevelAnim()
    {
        base.AfterBeginLevelAnim();
        NContainerGame.Instance.ChangeStageState(EStageState.ESS_PracticeBoss);
    }

    private void BakeDrop()
    {
        Dictionary<string, int> pPathDropDict = new Dictionary<string, int>();
        // 烘培BOSS血条掉落
        NMapInfo pMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
        m_iCurBossHPRatio = 9;
        if (pMapInfo.HPRatioDrop != null)
        {
            foreach (KeyValuePair<int, int> pID_Drop in pMapInfo.HPRatioDrop)
            {
                _SDrop pSDrop = new _SDrop();
                pSDrop.PrefabName = NGlobal.SysItemInfoList[pID_Drop.Key].PrefabName;
                if (!string.IsNullOrEmpty(pSDrop.PrefabName))
                {
                    pSDrop.PrefabPath = string.Format("Prop/{0}", pSDrop.PrefabName);
                    if (!pPathDropDict.ContainsKey(pSDrop.PrefabPath))
                        pPathDropDict.Add(pSDrop.PrefabPath, 0);
                    pPathDropDict[pSDrop.PrefabPath] += pID_Drop.Value;
                    // Ratio drops spread a tenth of the configured value per HP tenth, truncated:
                    // 25 gives 2 items per tenth.
                    pSDrop.Count = (int)(pID_Drop.Value / 10.0f);
                }
                // Items with no prefab name are still added, with a count of 0, so they drop
                // nothing.
                m_pHPRatioDropList.Add(pSDrop);
            }
        }
        // 烘培序列节点掉落
        if (pMapInfo.HPCountDrop != null)
        {
            m_iCurBossHPCount = pMapInfo.HPCountDrop.Length;
            for (int i = 0; i < pMapInfo.HPCountDrop.Length; ++i)
            {
                List<_SDrop> pDropList = new List<_SDrop>();
                foreach (KeyValuePair<int, int> pID_Drop in pMapInfo.HPCountDrop[i])
                {
                    _SDrop pSDrop = new _SDrop();
                    pSDrop.PrefabName = NGlobal.SysItemInfoList[pID_Drop.Key].PrefabName;
                    if (!string.IsNullOrEmpty(pSDrop.PrefabName))
                    {
                        pSDrop.PrefabPath = string.Format("Prop/{0}", pSDrop.PrefabName);
                        if (!pPathDropDict.ContainsKey(pSDrop.PrefabPath))
                            pPathDropDict.Add(pSDrop.PrefabPath, 0);
                        pPathDropDict[pSDrop.PrefabPath] += pID_Drop.Value;
                        pSDrop.Count = pID_Drop.Value;
                    }
                    pDropList.Add(pSDrop);
                }
                m_pHPCountDropList.Add(pDropList);
            }
        }

        // 掉落数量不可超过上限
        string[] sDropPaths = pPathDropDict.Keys.ToArray();
        for (int i = 0; i < sDropPaths.Length; ++i)
        {
            // The cap applies only to the baked totals; the per-threshold counts in the drop lists
            // are not reduced.
            if (pPathDropDict[sDropPaths[i]] > NConstValue.MaxPropCount)
                pPathDropDict[sDropPaths[i]] = NConstValue.MaxPropCount;
        }
        // Strips the "Prop/" prefix to get back the prefab names.
        m_sDropNames = pPathDropDict.Keys.ToArray().Select(sKey => { return sKey.Split('/')[1]; }).ToArray();
        // 掉落烘培
        StartCoroutine(NGlobal.MDrop.BakeDrop(pPathDropDict));
    }
    private void DropNow(int iIterCount, List<_SDrop> pDropList, Vector3 vPos)
    {
        for (int i = 0; i < iIterCount; ++i)
        {
            foreach (_SDrop pDrop in pDropList)
            {
                for (int j = 0; j < pDrop.Count; ++j)
                {
                    NGlobal.MDrop.DropTreasure(pDrop.PrefabName, vPos, false);
                }
                m_iRealDrop += pDrop.Count;
            }
        }
    }
}
