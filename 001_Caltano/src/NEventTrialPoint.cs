using com.norbelio.common.proto.client;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Decides whether the trial red point is shown. For each open practice mode (physic, magic, gold,
/// exp mapped to chapters 1 to 4), it finds the lowest rank limit among the trial maps of that
/// chapter. A mode counts when its count is under its maximum and the player level reaches that
/// limit. The result goes to m_point's active state.
/// </summary>
public class NEventTrialPoint : NTreeLeaf
{
    public GameObject m_point;

    private int levelBottom;
    private bool isShowPoint;

    /// <summary>
    /// Cleared nothing between calls; it is reread from the game sync data each time.
    /// </summary>
    private PracticeParameter m_practiceParamter = null;

    protected override void TreeData(string eventKey, object data)
    {
        // Only maps of list type 6 are considered.
        List<NMapInfo> mapinfos = NGlobal.MapInfoList.GetMapListByType(6);
        PlayerInfo playerInfo = NGlobal.MGame.playerInfo;
        isShowPoint = false;

        m_practiceParamter = NGlobal.MGame.sync_practiceParameter;
        if (m_practiceParamter != null)
        {
            if (m_practiceParamter.PhysicOpen)
            {
                // checkLevel must run before each comparison because it overwrites levelBottom for
                // that chapter.
                checkLevel(mapinfos, 1);
                if (m_practiceParamter.PhysicCount < m_practiceParamter.PhysicMaxCount &&
                    playerInfo.Level >=levelBottom)
                { isShowPoint = true; }
            }
            if (m_practiceParamter.MagicOpen)
            {
                checkLevel(mapinfos, 2);
                if (m_practiceParamter.MagicCount < m_practiceParamter.MagicMaxCount &&
                    playerInfo.Level >= levelBottom)
                { isShowPoint = true; }
            }
            if (m_practiceParamter.GoldOpen)
            {
                checkLevel(mapinfos, 3);
                if (m_practiceParamter.GoldCount < m_practiceParamter.GoldMaxCount &&
                    playerInfo.Level >= levelBottom)
                { isShowPoint = true; }
            }
            if (m_practiceParamter.ExpOpen)
            {
                checkLevel(mapinfos, 4);
                if (m_practiceParamter.ExpCount < m_practiceParamter.ExpMaxCount &&
                    playerInfo.Level >= levelBottom)
                { isShowPoint = true; }
            }
        }

        isShowPoint = false;
        m_point.SetActive(isShowPoint);
    }

    /// <summary>
    /// Sets levelBottom to the lowest rankLimit among maps of the given chapter. Example: limits
    /// 20, 15, 30 give 15. With no maps, it logs an error and levelBottom keeps its previous value.
    /// </summary>
    public void checkLevel(List<NMapInfo> mapinfos,int chapter)
    {
        List<NMapInfo> maps = new List<NMapInfo>();
        // The list was just created, so Clear has nothing to remove.
        maps.Clear();
        for (int i = 0; i < mapinfos.Count; i++)
        {
            if (mapinfos[i].chapter.Equals(chapter))
            {
                maps.Add(mapinfos[i]);
            }
        }
        if (maps.Count != 0)
        { levelBottom = maps[0].rankLimit; }
        else
        { NDebug.LogError("TrialTypeList is null! chapter=={0}", chapter); }
        for (int i = 1; i < maps.Count; i++)
        {
            if (levelBottom > maps[i].rankLimit)
            { levelBottom = maps[i].rankLimit; }
        }
    }
}
