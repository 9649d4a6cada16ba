/*
 * Reads one active-skill record from a CSV element into state ID arrays, hint types, parameter
 * groups and colors, then lets a preload pass gather the resources it needs. LoadData fills each
 * field only when its tag has text, so absent tags leave the arrays null and the two single colors
 * red. PreBake adds the record's own effect and audio names to the caller's lists. It then walks
 * every state ID array and pulls in the effects, audio and summon IDs of each referenced
 * NFSkillInfo from NGlobal.FSkillInfoList. NASkillInfoList loads these records under the
 * ASkillInfo tag with m_bID set to true.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class NASkillInfo : NDataElement
{
    /// <summary>
    /// IDs read from the StateStand tag as a ',' list. PreBake looks each one up in
    /// NGlobal.FSkillInfoList. The field stays null when the tag is empty or absent, which is why
    /// PreBake null-checks it.
    /// </summary>
    int[] m_pStateStands;
    public int[] StateStand
    {
        get { return m_pStateStands; }
    }

    int[] m_pStateFirstAttacks;
    public int[] StateFirstAttack
    {
        get { return m_pStateFirstAttacks; }
    }

    int[] m_pStateAttacks;
    public int[] StateAttack
    {
        get { return m_pStateAttacks; }
    }

    int[] m_pStateStops;
    public int[] StateStop
    {
        get { return m_pStateStops; }
    }

    /// <summary>
    /// Nothing in LoadData checks that StandTypes, StandParams and StandColors have equal lengths,
    /// since each is read from its own tag.
    /// </summary>
    EHintType[] m_pStandTypes;
    public EHintType[] StandTypes
    {
        get { return m_pStandTypes; }
    }

    EHintType[] m_pFirstAttackTypes;
    public EHintType[] FirstAttackTypes
    {
        get { return m_pFirstAttackTypes; }
    }

    EHintType[] m_pStopTypes;
    public EHintType[] StopTypes
    {
        get { return m_pStopTypes; }
    }

    EHintType[] m_pRangeTypes;
    public EHintType[] RangeTypes
    {
        get { return m_pRangeTypes; }
    }

    /// <summary>
    /// Each inner array comes from one ';'-separated group of the tag, passed through ToSs.
    /// </summary>
    string[][] m_pStandParams;
    public string[][] StandParams
    {
        get { return m_pStandParams; }
    }

    string[][] m_pFirstAttackParams;
    public string[][] FirstAttackParams
    {
        get { return m_pFirstAttackParams; }
    }

    string[][] m_pStopParams;
    public string[][] StopParams
    {
        get { return m_pStopParams; }
    }

    string[][] m_pRangeParams;
    public string[][] RangeParams
    {
        get { return m_pRangeParams; }
    }

    Color[] m_pStandColors;
    public Color[] StandColors
    {
        get { return m_pStandColors; }
    }

    Color[] m_pFirstAttackColors;
    public Color[] FirstAttackColors
    {
        get { return m_pFirstAttackColors; }
    }

    Color[] m_pStopColors;
    public Color[] StopColors
    {
        get { return m_pStopColors; }
    }

    /// <summary>
    /// Unlike the per-phase color arrays this is a single color, read with ToColor3 from the whole
    /// RangeColor tag. Red is kept when the tag is absent.
    /// </summary>
    Color m_pRangeColor = Color.red;
    public Color RangeColor
    {
        get { return m_pRangeColor; }
    }

    Color m_pLineColor = Color.red;
    public Color LineColor
    {
        get { return m_pLineColor; }
    }

    /// <summary>
    /// Empty by default so PreBake skips it when the Effect tag is missing.
    /// </summary>
    string m_sEffect = string.Empty;
    public string Effect
    {
        get { return m_sEffect; }
    }

    string m_sAudio = string.Empty;
    public string Audio
    {
        get { return m_sAudio; }
    }

    public override void LoadData(NCSVElement pElement)
    {
        // The base fields are read before the skill-specific tags.
        base.LoadData(pElement);

        string stateStand = NCSVHelper.ReadOneTag("StateStand", pElement, string.Empty);
        if (!string.IsNullOrEmpty(stateStand))
        {
            // Parsed with ToIs using ',' as the separator. An empty or missing tag leaves the
            // field as it was.
            m_pStateStands = stateStand.ToIs(',');
        }

        string stateFirstAttack = NCSVHelper.ReadOneTag("StateFirstAttack", pElement, string.Empty);
        if (!string.IsNullOrEmpty(stateFirstAttack))
        {
            m_pStateFirstAttacks = stateFirstAttack.ToIs(',');
        }

        string stateAttack = NCSVHelper.ReadOneTag("StateAttack", pElement, string.Empty);
        if (!string.IsNullOrEmpty(stateAttack))
        {
            m_pStateAttacks = stateAttack.ToIs(',');
        }

        string stateStop = NCSVHelper.ReadOneTag("StateStop", pElement, string.Empty);
        if (!string.IsNullOrEmpty(stateStop))
        {
            m_pStateStops = stateStop.ToIs(',');
        }

        string standType = NCSVHelper.ReadOneTag("StandType", pElement, string.Empty);
        if (!string.IsNullOrEmpty(standType))
        {
            // Empty segments are dropped, so a trailing ';' adds no entry. Each remaining segment
            // goes through Enum.Parse, which is case-sensitive and throws on a name that is not an
            // EHintType member. The cast recovers the enum type from the object result.
            m_pStandTypes = standType.Split(';').Where(s => { return !string.IsNullOrEmpty(s); }).Select(s => { return (EHintType)EHintType.Parse(typeof(EHintType), s); }).ToArray();
        }

        string firstAttackType = NCSVHelper.ReadOneTag("FirstAttackType", pElement, string.Empty);
        if (!string.IsNullOrEmpty(firstAttackType))
        {
            m_pFirstAttackTypes = firstAttackType.Split(';').Where(s => { return !string.IsNullOrEmpty(s); }).Select(s => { return (EHintType)EHintType.Parse(typeof(EHintType), s); }).ToArray();
        }

        string stopType = NCSVHelper.ReadOneTag("StopType", pElement, string.Empty);
        if (!string.IsNullOrEmpty(stopType))
        {
            m_pStopTypes = stopType.Split(';').Where(s => { return !string.IsNullOrEmpty(s); }).Select(s => { return (EHintType)EHintType.Parse(typeof(EHintType), s); }).ToArray();
        }

        string rangeType = NCSVHelper.ReadOneTag("RangeType", pElement, string.Empty);
        if (!string.IsNullOrEmpty(rangeType))
        {
            m_pRangeTypes = rangeType.Split(';').Where(s => { return !string.IsNullOrEmpty(s); }).Select(s => { return (EHintType)EHintType.Parse(typeof(EHintType), s); }).ToArray();
        }

        string standPara = NCSVHelper.ReadOneTag("StandPara", pElement, string.Empty);
        if (!string.IsNullOrEmpty(standPara))
        {
            // Same split-and-filter as the type tags. How each group is split further is left to
            // ToSs.
            m_pStandParams = standPara.Split(';').Where(s => { return !string.IsNullOrEmpty(s); }).Select(s => { return s.ToSs(); }).ToArray();
        }

        string firstAttackPara = NCSVHelper.ReadOneTag("FirstAttackPara", pElement, string.Empty);
        if (!string.IsNullOrEmpty(firstAttackPara))
        {
            m_pFirstAttackParams = firstAttackPara.Split(';').Where(s => {return !string.IsNullOrEmpty(s);}).Select(s => {return s.ToSs();}).ToArray();
        }

        string stopPara = NCSVHelper.ReadOneTag("StopPara", pElement, string.Empty);
        if (!string.IsNullOrEmpty(stopPara))
        {
            m_pStopParams = stopPara.Split(';').Where(s => {return !string.IsNullOrEmpty(s);}).Select(s => {return s.ToSs();}).ToArray();
        }

        string rangePara = NCSVHelper.ReadOneTag("RangePara", pElement, string.Empty);
        if (!string.IsNullOrEmpty(rangePara))
        {
            m_pRangeParams = rangePara.Split(';').Where(s => {return !string.IsNullOrEmpty(s);}).Select(s => {return s.ToSs();}).ToArray();
        }


        string standColor = NCSVHelper.ReadOneTag("StandColor", pElement, string.Empty);
        if (!string.IsNullOrEmpty(standColor))
        {
            m_pStandColors = standColor.Split(';').Where(c => { return !string.IsNullOrEmpty(c); }).Select(c => { return c.ToColor3(); }).ToArray();
        }

        string firstAttackColor = NCSVHelper.ReadOneTag("FirstAttackColor", pElement, string.Empty);
        if (!string.IsNullOrEmpty(firstAttackColor))
        {
            m_pFirstAttackColors = firstAttackColor.Split(';').Where(c => { return !string.IsNullOrEmpty(c); }).Select(c => { return c.ToColor3(); }).ToArray();
        }

        string stopColor = NCSVHelper.ReadOneTag("StopColor", pElement, string.Empty);
        if (!string.IsNullOrEmpty(stopColor))
        {
            m_pStopColors = stopColor.Split(';').Where(c => { return !string.IsNullOrEmpty(c); }).Select(c => { return c.ToColor3(); }).ToArray();
        }

        string rangeColor = NCSVHelper.ReadOneTag("RangeColor", pElement, string.Empty);
        if (!string.IsNullOrEmpty(rangeColor))
        {
            // The whole tag is one color; a ';' list is not split here as it is for the per-phase
            // colors.
            m_pRangeColor = rangeColor.ToColor3();
        }

        string lineColor = NCSVHelper.ReadOneTag("LineColor", pElement, string.Empty);
        if (!string.IsNullOrEmpty(lineColor))
        {
            m_pLineColor = lineColor.ToColor3();
        }

        // Passing the current value as the fallback keeps string.Empty when the tag is missing.
        m_sEffect = NCSVHelper.ReadOneTag("Effect", pElement, m_sEffect);
        m_sAudio = NCSVHelper.ReadOneTag("Audio", pElement, m_sAudio);
    }

    /// <summary>
    /// The lists are filled through AddList and NFSkillInfo.PreBake. This record contributes its
    /// own Effect and Audio strings, while summon IDs come only from the referenced FSkill records.
    /// </summary>
    public void PreBake(ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
    {
        if (!string.IsNullOrEmpty(m_sEffect))
        {
            // The stored string is turned into an array by String2Array before AddList merges it
            // into the caller's list.
            NDataElement.AddList(NDataElement.String2Array(m_sEffect), ref pEffectList);
        }

        if (!string.IsNullOrEmpty(m_sAudio))
        {
            NDataElement.AddList(NDataElement.String2Array(m_sAudio), ref pAudioList);
        }

        // Each array is null when its tag was empty. An ID listed in several arrays, or twice in
        // one, is pre-baked once per appearance.
        if (m_pStateStands != null)
        {
            foreach (int i in m_pStateStands)
            {
                FSkillPreBake(ref pEffectList, ref pAudioList, ref pSummonIDList, i);
            }
        }

        if (m_pStateFirstAttacks != null)
        {
            foreach (int i in m_pStateFirstAttacks)
            {
                FSkillPreBake(ref pEffectList, ref pAudioList, ref pSummonIDList, i);
            }
        }

        if (m_pStateAttacks != null)
        {
            foreach (int i in m_pStateAttacks)
            {
                FSkillPreBake(ref pEffectList, ref pAudioList, ref pSummonIDList, i);
            }
        }

        if (m_pStateStops != null)
        {
            foreach (int i in m_pStateStops)
            {
                FSkillPreBake(ref pEffectList, ref pAudioList, ref pSummonIDList, i);
            }
        }
    }

    /// <summary>
    /// Looks up one FSkill by ID; on a null entry it logs and returns without touching the lists.
    /// Effects and audio go into fresh local lists that are then merged into the caller's lists
    /// through AddList, while summon IDs are written straight into the caller's list.
    /// </summary>
    void FSkillPreBake(ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList, int iFSkillID)
    {
        NFSkillInfo fSkillInfo = NGlobal.FSkillInfoList[iFSkillID];
        if (fSkillInfo == null)
        {
            NDebug.LogError("{0} can not find in {1} FSkillInfoList", iFSkillID);
            return;
        }
        List<string> effectList = new List<string>();
        List<string> audioList = new List<string>();
        fSkillInfo.PreBake(ref effectList, ref audioList, ref pSummonIDList);
        NDataElement.AddList(effectList.ToArray(), ref pEffectList);
        NDataElement.AddList(audioList.ToArray(), ref pAudioList);
    }
}

public class NASkillInfoList : NData<NASkillInfo>
{
    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "ASkillInfo";
    }

    public override void Load(string sStr)
    {
        // m_bID is set to true before delegating to the base loader, whereas the lightmap,
        // terrain, transform and video lists set it to false.
        m_bID = true;
        base.Load(sStr);
    }
}
