/*
 * Loads a skill row that lists two sets of NFSkillInfo IDs, the FSkill and JSkill cells, plus its
 * own effect and audio. PreBake gathers the row's own assets, then runs NFSkillInfo.PreBake for
 * every referenced ID and merges the results into the caller's lists. NPSkillInfoList reads these
 * rows from "PSkillInfo" elements.
 */
using System.Linq;
using System.Collections.Generic;
using Google.ProtocolBuffers;

public class NPSkillInfo : NDataElement
{
    /// <summary>
    /// Both ID arrays are null when their cell is empty, so every reader must check for null.
    /// </summary>
    int[] m_pFSkillIDs;
    int[] m_pJSkillIDs;

    string m_sEffect = string.Empty;
    string m_sAudio = string.Empty;
    public NPSkillInfo() : base()
    {
    }

    public string Effect
    {
        get { return m_sEffect; }
    }

    public string Audio
    {
        get { return m_sAudio; }
    }

    public int[] FSkillIDs
    {
        get { return m_pFSkillIDs; }
    }

    public int[] JSkillIDs{
        get{return m_pJSkillIDs;}
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        m_sEffect = NCSVHelper.ReadOneTag<string>("Effect", pElement, m_sEffect);
        m_sAudio = NCSVHelper.ReadOneTag<string>("Audio", pElement, m_sAudio);

        string sFSkill = NCSVHelper.ReadOneTag<string>("FSkill", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sFSkill))
        {
            // The comma-separated cell is converted by ToIs, e.g. "101,102" for two skill IDs.
            m_pFSkillIDs = sFSkill.ToIs(',');
        }
        else
        {
            m_pFSkillIDs = null;
        }

        string sJSkill = NCSVHelper.ReadOneTag<string>("JSkill", pElement, string.Empty);
        if(!string.IsNullOrEmpty(sJSkill)){
            m_pJSkillIDs = sJSkill.ToIs(',');
        }else{
            m_pJSkillIDs = null;
        }
    }

    /// <summary>
    /// Own effect and audio go through String2Array and AddList; then FSkill IDs and JSkill IDs are
    /// processed in that order, both looked up in the same FSkillInfoList.
    /// </summary>
    public void PreBake(ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
    {
        if (!string.IsNullOrEmpty(m_sEffect))
        {
            AddList(String2Array(m_sEffect), ref pEffectList);
        }

        if (!string.IsNullOrEmpty(m_sAudio))
        {
            AddList(String2Array(m_sAudio), ref pAudioList);
        }
        if (m_pFSkillIDs != null)
        {
            foreach (int iFSkillID in m_pFSkillIDs)
            {
                FSkillPreBake(ref pEffectList, ref pAudioList, ref pSummonIDList, iFSkillID);
            }
        }
        if (m_pJSkillIDs != null)
        {
            foreach (int iFSkillID in m_pJSkillIDs)
            {
                FSkillPreBake(ref pEffectList, ref pAudioList, ref pSummonIDList, iFSkillID);
            }
        }
    }

    /// <summary>
    /// An ID with no row is logged together with this row's ID and skipped.
    /// </summary>
    void FSkillPreBake(ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList, int iFSkillID)
    {
        NFSkillInfo pInfo = NGlobal.FSkillInfoList[iFSkillID];
        if (pInfo == null)
        {
            NDebug.LogError("{0} can not find in {1} FSkillInfoList", iFSkillID, ID);
            return;
        }

        // Fresh lists are filled by the skill's own PreBake and then merged with AddList, so its
        // entries reach the caller only through AddList; summon IDs go straight into the caller's
        // list.
        List<string> pTempEffectList = new List<string>();
        List<string> pTempAudioList = new List<string>();
        pInfo.PreBake(ref pTempEffectList, ref pTempAudioList, ref pSummonIDList);
        AddList(pTempEffectList.ToArray(), ref pEffectList);
        AddList(pTempAudioList.ToArray(), ref pAudioList);
    }
}

/// <summary>
/// Table of NPSkillInfo rows read from "PSkillInfo" elements, with m_bID set before the base load.
/// </summary>
public class NPSkillInfoList : NData<NPSkillInfo> {
    public NPSkillInfoList() : base()
    {
    }

    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "PSkillInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
    }

}
