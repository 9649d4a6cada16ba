/*
 * Loads one skill-effect row from a CSV element into read-only fields, turning the delimited text
 * cells into arrays of directions and buff types. PreBake then collects the effect names, audio
 * names and summon IDs that the skill's action chain needs. The action cell is parsed into
 * NActionInfo entries by String2ActionInfos. PreBakeAction walks those entries and recurses
 * through any follow-up action IDs. ID2ActionInfos resolves those IDs against the global
 * NGlobal.FSkillInfoList, so that table must be loaded before PreBake runs.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Google.ProtocolBuffers;

public class NFSkillInfo : NDataElement
{
    bool m_bRefresh = false;
    string m_sEffect = string.Empty;
    string m_sAudio = string.Empty;
    string m_sAnim = string.Empty;
    bool m_bRootMotion = false;
    string m_sActionInfo = string.Empty;
    ESelectMode m_eSelectMode;
    ESelectGroup m_eSelectGroup;
    /// <summary>
    /// Starts as ESM_ExcludeSelf, and that value is passed to ReadOneTag as its fallback when the
    /// row is read.
    /// </summary>
    ESelectMask m_eSelectMask = ESelectMask.ESM_ExcludeSelf;
    EFaceDirType m_eFaceDirType;
    /// <summary>
    /// One entry per ';'-separated segment of the FSkillDir cell; LoadData always assigns at least
    /// one entry.
    /// </summary>
    float[][] m_pFSkillDirs;
    float[] m_pFaceDir;
    float m_fDelayTime = 0.0f;
    float m_fDuration = 0.0f;
    bool m_bRootMotionBackward = false;
    float m_fRootMotionDelay = 0.0f;
    float m_fRootMotionForwardTime = 0.0f;
    float m_fRootMotionBackwardTime = 0.0f;
    float m_fRootMotionStay = 0.0f;
    int[] m_pIgnoreBuffTypes;
    bool m_bRelativeRotate = false;

    public NFSkillInfo() : base()
    {
    }

    public bool RootMotion
    {
        get { return m_bRootMotion; }
    }
    public bool RootMotionBackWard
    {
        get { return m_bRootMotionBackward; }
    }
    public float RootMotionDelay
    {
        get { return m_fRootMotionDelay; }
    }
    public float RootMotionForwardTime
    {
        get { return m_fRootMotionForwardTime; }
    }
    public float RootMotionBackwardTime
    {
        get { return m_fRootMotionBackwardTime; }
    }
    public float RootMotionStay
    {
        get { return m_fRootMotionStay; }
    }

    public string Effect
    {
        get { return m_sEffect; }
    }

    public string Audio
    {
        get { return m_sAudio; }
    }

    public string Anim
    {
        get { return m_sAnim; }
    }

    public bool Refresh
    {
        get { return m_bRefresh; }
    }

    public string ActionInfo
    {
        get { return m_sActionInfo; }
    }

    public ESelectMode SelectMode
    {
        get { return m_eSelectMode; }
    }

    public ESelectGroup SelectGroup
    {
        get { return m_eSelectGroup; }
    }

    public ESelectMask SelectMask
    {
        get { return m_eSelectMask; }
    }

    public EFaceDirType FaceDirType
    {
        get { return m_eFaceDirType; }
    }

    public float[][] FSkillDirs
    {
        get { return m_pFSkillDirs; }
    }

    public float[] FaceDir
    {
        get { return m_pFaceDir; }
    }

    public float DelayTime
    {
        get { return m_fDelayTime; }
    }

    public float Duration
    {
        get { return m_fDuration; }
    }

    public int[] IgnoreBuffTypes
    {
        get { return m_pIgnoreBuffTypes; }
    }

    public bool RelativeRotate
    {
        get { return m_bRelativeRotate; }
    }

    /// <summary>
    /// Each ReadOneTag call passes the field's current value as the default argument, so field
    /// initializers act as the fallbacks; the three array fields are rebuilt from their cells on
    /// every call.
    /// </summary>
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        m_sEffect = NCSVHelper.ReadOneTag<string>("Effect", pElement, m_sEffect);
        m_sAudio = NCSVHelper.ReadOneTag<string>("Audio", pElement, m_sAudio);
        m_sAnim = NCSVHelper.ReadOneTag<string>("Anim", pElement, m_sAnim);

        m_bRefresh = NCSVHelper.ReadOneTag<bool>("Refresh", pElement, m_bRefresh);

        m_bRootMotion = NCSVHelper.ReadOneTag<bool>("RootMotion", pElement, m_bRootMotion);
        m_bRootMotionBackward = NCSVHelper.ReadOneTag<bool>("Backward", pElement, m_bRootMotionBackward);
        m_fRootMotionForwardTime = NCSVHelper.ReadOneTag<float>("ForwardTime", pElement, m_fRootMotionForwardTime);
        m_fRootMotionBackwardTime = NCSVHelper.ReadOneTag<float>("BackwardTime", pElement, m_fRootMotionBackwardTime);
        m_fRootMotionDelay = NCSVHelper.ReadOneTag<float>("RootMotionDelay", pElement, m_fRootMotionDelay);
        m_fRootMotionStay = NCSVHelper.ReadOneTag<float>("RootMotionStay", pElement, m_fRootMotionStay);

        m_sActionInfo = NCSVHelper.ReadOneTag<string>("ActionInfo", pElement, m_sActionInfo);
        // Enum cells are read through ReadOneTag<Enum> with the current enum field as default,
        // then cast back to the concrete enum type.
        m_eSelectMode = (ESelectMode)NCSVHelper.ReadOneTag<Enum>("SelectMode", pElement, m_eSelectMode);
        m_eSelectGroup = (ESelectGroup)NCSVHelper.ReadOneTag<Enum>("SelectGroup", pElement, m_eSelectGroup);
        m_eSelectMask = (ESelectMask)NCSVHelper.ReadOneTag<Enum>("SelectMask", pElement, m_eSelectMask);
        m_eFaceDirType = (EFaceDirType)NCSVHelper.ReadOneTag<Enum>("FaceDirType", pElement, m_eFaceDirType);
        m_bRelativeRotate = NCSVHelper.ReadOneTag<bool>("RelativeRotate", pElement, m_bRelativeRotate);

        string sDir = NCSVHelper.ReadOneTag<string>("FSkillDir", pElement, string.Empty);
        // An empty or missing FSkillDir yields a single zero direction {0,0} rather than an empty
        // array, so consumers can index [0] safely.
        if (string.IsNullOrEmpty(sDir))
        {
            m_pFSkillDirs = new float[][] { new float[2] { 0.0f, 0.0f } };
        }
        else
        {
            // Empty segments are dropped before conversion, so "1,0;;0,1;" gives two entries, one
            // from ToF2 on "1,0" and one from ToF2 on "0,1".
            m_pFSkillDirs = sDir.Split(';').Where(dir => { return !string.IsNullOrEmpty(dir); }).Select(dir => { return dir.ToF2(); }).ToArray();
        }
         
        string sFaceDir = NCSVHelper.ReadOneTag<string>("FaceDir", pElement, string.Empty);
        if (string.IsNullOrEmpty(sFaceDir))
        {
            // No FaceDir gives a two-element array of zeros.
            m_pFaceDir = new float[2];
        }
        else
        {
            // Parsed with the invariant culture so '.' is the decimal separator on any locale,
            // e.g. "0.5,1" becomes {0.5f, 1f}; the length follows the number of commas and is not
            // fixed at two.
            m_pFaceDir = sFaceDir.Split(',').Select(s => { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }).ToArray();
        }

        m_fDelayTime = NCSVHelper.ReadOneTag<float>("DelayTime", pElement, m_fDelayTime);
        m_fDuration = NCSVHelper.ReadOneTag<float>("Duration", pElement, m_fDuration);

        string sIgnoreBuffTypes = NCSVHelper.ReadOneTag<string>("IgnoreBuffTypes", pElement, string.Empty);
        if (string.IsNullOrEmpty(sIgnoreBuffTypes))
        {
            // Empty rather than null, so callers can iterate without a null check.
            m_pIgnoreBuffTypes = new int[0];
        }
        else
        {
            // Each comma-separated item is parsed as an EBuffType name or number and stored as its
            // int value; an unknown name makes Enum.Parse throw and aborts the load.
            m_pIgnoreBuffTypes = sIgnoreBuffTypes.Split(',').Select(s => { return (int)Enum.Parse(typeof(EBuffType), s);  }).ToArray();
        }
    }

    /// <summary>
    /// Effect and audio names are added only when non-empty and not already in the list; the lists
    /// are shared accumulators across many skills.
    /// </summary>
    public void PreBake(ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
    {
        if (!string.IsNullOrEmpty(m_sEffect) && !pEffectList.Contains(m_sEffect))
        {
            pEffectList.Add(m_sEffect);
        }

        if (!string.IsNullOrEmpty(m_sAudio) && !pAudioList.Contains(m_sAudio))
        {
            pAudioList.Add(m_sAudio);
        }

        NActionInfo[] pInfos = String2ActionInfos(m_sActionInfo);
        if (pInfos != null)
        {
            PreBakeAction(pInfos, ref pEffectList, ref pAudioList, ref pSummonIDList);
        }
    }

	/// <summary>
	/// Concatenates the parsed actions of every listed skill in order and never returns null; an ID
	/// with no row is logged and skipped.
	/// </summary>
	public static NActionInfo[] ID2ActionInfos(int[] iIDs)
	{
		List<NActionInfo> pInfos = new List<NActionInfo>() ;
		foreach (int id in iIDs)
		{
			NFSkillInfo info = NGlobal.FSkillInfoList[id];
			if (info == null)
			{
				NDebug.LogError("Can not find id {0} in FSkillInfoList", id);
				continue;
			}
			NActionInfo[] result = String2ActionInfos(info.ActionInfo);
			if (result != null)
			{
				foreach (var i in result)
				{
					pInfos.Add(i);
				}
			}
		}
        return pInfos.ToArray();
	}

    /// <summary>
    /// Parses "id:Type;id:Type" text, e.g. "12:EAT_Bolt;0:EAT_Buff" keeps only (12, EAT_Bolt)
    /// because entries with id 0 or type EAT_None are filtered out. Returns null for empty input; a
    /// segment without ':' or with an unknown type name throws.
    /// </summary>
    static NActionInfo[] String2ActionInfos(string sValue)
    {
        if (string.IsNullOrEmpty(sValue))
        {
            return null;
        }

        return sValue.Split(';').Where(s0 => { return !string.IsNullOrEmpty(s0); }).Select(s0 => { return new { s0, s1 = s0.Split(':') }; })
                                .Select(a => { return new { a, i = int.Parse(a.s1[0]) }; })
                                .Select(a => { return new { a, e = (EActionType)(int)Enum.Parse(typeof(EActionType), a.a.s1[1]) }; })
                                .Where(a => { return a.a.i != 0 && a.e != EActionType.EAT_None; })
                                .Select(a => { return new NActionInfo(a.a.i, a.e); }).ToArray();
    }

    /// <summary>
    /// For each action, the effect, audio and child action IDs are taken from the sub-info matching
    /// its type and merged into the shared lists. Then both ActionIDs and NewActionIDs are resolved
    /// and processed recursively, so the whole chain of follow-up actions is collected.
    /// </summary>
    void PreBakeAction(NActionInfo[] pInfos, ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
    {
        string sEffect = string.Empty;
        string sAudio = string.Empty;
        int[] pActionIDs = null;
        int[] pNewActionIDs = null;
        for (int k = 0 ; k < pInfos.Length ; k++)
        {
            switch (pInfos[k].Type)
            {
                case EActionType.EAT_Bolt:
                    sEffect = pInfos[k].BoltInfo.Effect;
                    sAudio = pInfos[k].BoltInfo.Audio;
                    pActionIDs = pInfos[k].BoltInfo.ActionIDs;
                    pNewActionIDs = pInfos[k].BoltInfo.NewActionIDs;
                    break;
                case EActionType.EAT_Buff:
                    sEffect = pInfos[k].BuffInfo.Effect;
                    sAudio = pInfos[k].BuffInfo.Audio;
                    pActionIDs = pInfos[k].BuffInfo.ActionIDs;
                    pNewActionIDs = pInfos[k].BuffInfo.NewActionIDs;
                    break;
                case EActionType.EAT_Ring:
                    sEffect = pInfos[k].RingInfo.Effect;
                    sAudio = pInfos[k].RingInfo.Audio;
                    pActionIDs = pInfos[k].RingInfo.ActionIDs;
                    pNewActionIDs = pInfos[k].RingInfo.NewActionIDs;
                    {
                        // Ring actions may summon an actor; a nonzero ID is appended with no
                        // duplicate check, so the same ID can appear several times.
                        int iSummonID = pInfos[k].RingInfo.SummonActor;
                        if (iSummonID != 0)
                        {
                            pSummonIDList.Add(iSummonID);
                        }
                    }
                    break;
                default:
                    break;
            }
            if (!string.IsNullOrEmpty(sEffect))
            {
                // Effect text is expanded by String2Array and merged through AddList, unlike the
                // top-level Effect field, which is added as one string.
                AddList(String2Array(sEffect), ref pEffectList);
            }
            if (!string.IsNullOrEmpty(sAudio))
            {
                AddList(String2Array(sAudio), ref pAudioList);
            }
            if (pActionIDs != null)
            {
                NActionInfo[] pActionInfos = ID2ActionInfos(pActionIDs);
                if (pActionInfos != null)
                {
                    PreBakeAction(pActionInfos, ref pEffectList, ref pAudioList, ref pSummonIDList);
                }
            }
            if (pNewActionIDs != null)
            {
                NActionInfo[] pActionInfos = ID2ActionInfos(pNewActionIDs);
                if (pActionInfos != null)
                {
                    PreBakeAction(pActionInfos, ref pEffectList, ref pAudioList, ref pSummonIDList);
                }
            }
        }
    }
}
