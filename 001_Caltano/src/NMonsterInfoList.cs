/*
 * Parses per-monster skill data from a CSV element on top of the base actor fields, and during
 * pre-bake walks every parsed skill ID so FSkillPreBake can add to the shared effect, audio and
 * summon lists. LoadData must run before PreBake, since PreBake reads the jagged ID array that
 * LoadData fills. NMonsterInfoList registers the "MonsterInfo" element tag and sets m_bID before
 * loading.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public class NMonsterInfo : NActorInfo
{
    private float[] m_pFSkillCDs;
    private int[][] m_pFSkillIDs;
    private string[] m_pFSkillIcons;

    public float[] FSkillCDs
    {
        get { return m_pFSkillCDs; }
    }

    public string[] FSkillIcons
    {
        get { return m_pFSkillIcons; }
    }

    public int[][] FSkillIDs
    {
        get { return m_pFSkillIDs; }
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        // Groups are split on ';' and IDs within a group on ',', so "101,102;201" becomes
        // {{101,102},{201}}. int.Parse throws out of LoadData on any empty or non-numeric piece,
        // such as one left by a trailing separator. An empty tag leaves the array null.
        var ids_s = NCSVHelper.ReadOneTag("FSkillIDs", pElement, string.Empty);
        if (!string.IsNullOrEmpty(ids_s))
        {
            m_pFSkillIDs = ids_s.Split(';').Select(sIds => sIds.Split(',').
                Select(sId => int.Parse(sId))
                .ToArray())
                .ToArray();
        }

        var cds_s = NCSVHelper.ReadOneTag("FSkillCDs", pElement, string.Empty);
        if (!string.IsNullOrEmpty(cds_s))
        {
            // Splits on ';' only, so "1.5;3" gives {1.5f, 3f}. float.Parse uses the invariant
            // culture's decimal separator.
            m_pFSkillCDs = cds_s.Split(';').Select(sId => float.Parse(sId, CultureInfo.InvariantCulture))
                .ToArray();
        }

        var icons_s = NCSVHelper.ReadOneTag("FSkillIcons", pElement, string.Empty);
        if (!string.IsNullOrEmpty(icons_s))
        {
            // The identity Select only turns the split pieces into an array, so each icon string
            // is kept exactly as written, spaces included.
            m_pFSkillIcons = icons_s.Split(';').Select(sIcon => sIcon)
                .ToArray();
        }
    }

    public override void PreBake(ref List<string> pEffectList,
        ref List<string> pAudioList,
        ref List<int> pSummonIDList)
    {
        base.PreBake(ref pEffectList, ref pAudioList, ref pSummonIDList);

        // A null array means the tag was empty, so only the base pre-bake runs. An ID with no
        // entry in FSkillInfoList is logged and skipped, and the remaining IDs are still
        // processed.
        if (m_pFSkillIDs != null)
            foreach (var arr in m_pFSkillIDs)
                foreach (var _fSkillID in arr)
                {
                    NFSkillInfo _fSkillInfo = NGlobal.FSkillInfoList[_fSkillID];
                    if (_fSkillInfo != null)
                        FSkillPreBake(_fSkillInfo, ref pEffectList, ref pAudioList, ref pSummonIDList);
                    else NDebug.LogError("Can not find id {0} in NGlobal.FSkillInfoList", _fSkillID);
                }
    }
}

public class NMonsterInfoList : NData<NMonsterInfo>
{
    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "MonsterInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
    }

    public NMonsterInfo GetItemByIndex(int id)
    {
        return this[id];
    }
}
