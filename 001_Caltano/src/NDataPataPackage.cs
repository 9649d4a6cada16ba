/*
 * Holds client state for the continuous tower: current layer, power points, skip flag, boss HP/MP
 * string and award states from the server. SetData takes a full SyncDemonTowerResponse, clamps the
 * layer and recomputes the red-dot flag. SetSyncDemonTower applies a per-battle update without
 * clamping and also stores the boss string. Setters for demonPoint and DemonTowerDot broadcast
 * through NForestRoot, so the UI updates on each assignment. SetPataAllMoney sums claimable
 * rewards by type into three totals read through AddGlod, AddRmb and AddPataCurrency.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using com.norbelio.common.proto.client;

public class NDataPataPackage : NDataPackage
{
    /// <summary>
    /// 记录服务端传过来的连续塔奖励状态
    /// </summary>
    public Dictionary<int, int> SyncPataAwardsId = new Dictionary<int, int>();

    /// <summary>
    /// 检查后台是否要跳到连续塔挑战（是我们要显示的层数）
    /// </summary>
    private bool m_isSkip;

    /// <summary>
    /// 连续塔目前层数
    /// </summary>
    private int m_curLayer;

    /// <summary>
    /// 历史记录连续塔层数(不做其他用途)
    /// </summary>
    int m_sLayer = 1;
    public int SLayer { get { return m_sLayer; } set { m_sLayer = value; } }

    /// <summary>
    /// 保存最后一次挑战记录
    /// </summary>
    private int m_lastDemonTowerLayer;

    /// <summary>
    /// 保存当前用户战力
    /// </summary>
    private int m_demonPoint;

    /// <summary>
    /// 楼层是否正在移动
    /// </summary>
    private bool m_isMoveing;

    /// <summary>
    /// 当前层Boss的血量
    /// </summary>
    private string m_bossHpMp;

    /// <summary>
    /// 扫荡界面排名奖励view碎片索引（-1表示没有碎片，int.min表示拿第一个碎片的索引，往后拿）
    /// </summary>
    private int m_viewIndex;

    public int ViewIndex { get { return m_viewIndex; } set { m_viewIndex = value; } }

    /// <summary>
    /// 排名奖励每层可以打几次的服务器次数（二维数组的行）
    /// </summary>
    private int m_maxScore;

    public int MaxScore { get { return m_maxScore; } set { m_maxScore = value; } }

    /// <summary>
    /// 读取连续塔，是否有可领的奖励（红点管理）
    /// </summary>
    private bool m_demonTowerDot;

    private int m_addGold, m_addRmb, m_addPataCurrency;

    public int AddGlod { get { return m_addGold; } set { m_addGold = value; } }

    public int AddRmb { get { return m_addRmb; } set { m_addRmb = value; } }

    public int AddPataCurrency { get { return m_addPataCurrency; } set { m_addPataCurrency = value; } }

    public NDataPataPackage()
    {
    }

    protected override void RequestData()
    {
        base.RequestData();
    }

    [NoToLua]
    public override void ClearData()
    {
        base.ClearData();
    }

    [NoToLua]
    public override void SetData(object pData)
    {
        // The base stores pData and fires any pending callback before the fields below change, so
        // that callback sees the previous layer values.
        base.SetData(pData);

        SyncDemonTowerResponse res = m_pData as SyncDemonTowerResponse;

        int[] heroViewHightlight = NGlobal.SysConfig.GetIntArrayValue("Pata_Show_Layer");

        // Layer 0 maps to 1, and a layer above element 5 of the "Pata_Show_Layer" config array is
        // capped at that element; e.g. with element 5 at 100, layer 120 becomes 100 and layer 40
        // stays 40.
        if (res.Layer.Equals(0)) { curLayer = 1; }
        else if (res.Layer > heroViewHightlight[5]) { curLayer = heroViewHightlight[5]; }
        else { curLayer = res.Layer; }

        // True whenever SyncPataAwardsId has any entry, whatever its stored state value.
        DemonTowerDot = GetAwardBtnDot();
        demonPoint = res.DemonPoint;
        SLayer = curLayer;
        m_isSkip = res.IsSkip;
    }

    /// <summary>
    /// 接受一次战斗更改连续塔状态
    /// </summary>
    /// <param name="res"></param>
    [NoToLua]
    public void SetSyncDemonTower(SyncDemonTowerResponse res)
    {
        // No clamping here, unlike SetData, and SLayer and DemonTowerDot are left unchanged.
        curLayer = res.Layer;
        demonPoint = res.DemonPoint;
        IsSkip = res.IsSkip;
        // Only this path sets the boss string; SetData leaves it as it was.
        bossHpMp = res.EnemyHpMp;
    }

    public bool IsSkip
    {
        get { return m_isSkip; }
        set { m_isSkip = value; }
    }

    public int curLayer
    {
        get { return m_curLayer; }
        set { m_curLayer = value; }
    }

    public int LastDemonTowerLayer
    {
        get { return m_lastDemonTowerLayer; }
        set { m_lastDemonTowerLayer = value; }
    }

    public int demonPoint
    {
        get { return m_demonPoint; }
        // Broadcasts the value as a string on every assignment, even when it is unchanged.
        set { m_demonPoint = value; NForestRoot.Broadcast("_histroyLayerLabel", m_demonPoint.ToString()); }
    }

    public bool isMoveing
    {
        get { return m_isMoveing; }
        set { m_isMoveing = value; }
    }

    [NoToLua]
    public string bossHpMp
    {
        get { return m_bossHpMp; }
        set { m_bossHpMp = value; }
    }

    /// <summary>
    /// 境界层，boss血量
    /// </summary>
    /// <returns></returns>
    public float GetBossBlood()
    {
        float bossBoold = 0;

        string tmpStr = m_bossHpMp;
        if (!string.IsNullOrEmpty(tmpStr))
        {
            // Reads the second comma field of the first semicolon group; e.g. "500,0.75;300,0.2"
            // yields 0.75, and text that does not parse yields 0.
            string[] bossArray = tmpStr.Split(';');
            string[] bossHpAndMp = bossArray[0].Split(',');

            if (bossHpAndMp[1] != null)
            {
                if (float.TryParse(bossHpAndMp[1].ToString(), out bossBoold))
                {
                    return bossBoold;
                }

                return bossBoold;
            }

            return bossBoold;
        }

        // A null or empty boss string returns 1.
        return bossBoold = 1;
    }

    /// <summary>
    /// 通过物品的id 获取物品状态
    /// </summary>
    /// <returns>0:可领取 1:已领取 2:未达到领取条件</returns>
    public int GetPataAwardStateById(int rankDown, int awardId)
    {
        int status = 0;
        // Checked in order: 2 when HistoryMaxTowerPoint is below rankDown, otherwise the server's
        // stored state, otherwise 0; e.g. history 30 with rankDown 50 gives 2 even if the server
        // has recorded that award.
        if (NGlobal.MGame.playerInfo.HistoryMaxTowerPoint < rankDown)
        {
            status = 2;
        }
        else if (SyncPataAwardsId.ContainsKey(awardId))
        {
            status = SyncPataAwardsId[awardId];
        }
        else
        {
            status = 0;
        }
        return status;
    }

    /// <summary>
    /// 获取连续塔是否有可领的奖励（红点管理）
    /// </summary>
    public bool DemonTowerDot
    {
        get { return m_demonTowerDot; }
        // Sends the same flag on two channels, so both listeners update together.
        set { m_demonTowerDot = value; NForestRoot.Broadcast("_demonTowerPoint", m_demonTowerDot); NForestRoot.Broadcast("_demonTowerBtnPoint", m_demonTowerDot); }
    }

    public bool GetAwardBtnDot()
    {
        if (SyncPataAwardsId.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 全部领取  主要用于显示
    /// </summary>
    /// <param name="rankType"></param>
    public void SetPataAllMoney(int rankType)
    {
        List<NSysRankingAward> m_listAward = NGlobal.SysRankingAwardList.GetRankingAwardByType(rankType);

        // Totals are reset on each call, so repeated calls do not accumulate.
        m_addGold = m_addRmb = m_addPataCurrency = 0;

        for (int i = 0; i < m_listAward.Count; i++)
        {
            NSysRankingAward temp = m_listAward[i];
            int state = GetPataAwardStateById(temp.rank_down, temp.ID);
            // Only claimable awards (state 0) count; award type 1 adds to m_addRmb, 2 to m_addGold
            // and 7 to m_addPataCurrency.
            if (state == 0)
            {
                m_addRmb += temp.AwardCountByType(1);
                m_addGold += temp.AwardCountByType(2);
                m_addPataCurrency += temp.AwardCountByType(7);
            }
        }
    }
}
