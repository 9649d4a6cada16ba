/*
 * Holds one buff's config row: assets, timing, numeric and text parameters, turn counts, ID lists,
 * and per-class and per-game-type ratio tables. LoadData reads plain values with the current field
 * as the default argument and splits comma-separated ID lists. It also parses three
 * "Key:ratio;Key:ratio" tables, which are recreated empty on every load. Malformed ratio tables
 * and HPRatioDamage text are caught and logged with the record ID, whereas a bad number in an ID
 * list throws out of LoadData.
 */
using com.norbelio.common.proto;
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NBuffInfo : NDataElement
{
    private EBuffType m_eType;
    private string m_sEffect = string.Empty;
    private string m_sAudio = string.Empty;
    private string m_sUIIcon = string.Empty;
    private float m_fDelayTime;
    /// <summary>
    /// Duration starts at -1, not 0, and that value is the default passed to ReadOneTag.
    /// </summary>
    private float m_fDuration = -1;
    private float m_fParam1;
    private float m_fParam2;
    private float m_fParam3;
    private float m_fParam3_1;
    private float m_fParam3_2;
    private float m_fParam3_3;
    private float m_fParam4;
    private string m_sParam5 = string.Empty;
    private string m_sParam6 = string.Empty;
    private string m_sParam7 = string.Empty;
    private string m_sParam8 = string.Empty;
    /// <summary>
    /// The three ID arrays below are set only when their column is non-empty, so any of them can be
    /// null after loading.
    /// </summary>
    private int m_iTypeTag;
    private int[] m_pImmuneTypes;
    private int[] m_pActionIDs;
    private int[] m_pNewActionIDs;
    private int m_iTurnCount;
    private int m_iDelayTurnCount;
    /// <summary>
    /// Each ratio dictionary is replaced with a new one on every load, so it is never null
    /// afterwards, but it may be empty or only partly filled.
    /// </summary>
    private Dictionary<EClassType, float> m_pToClassDict;
    private Dictionary<EGameType, float> m_pToGameDict;
    private Dictionary<EGameType, float> m_pGameTypeCritRatioDict;
    private float[] m_pHPRatioDamage;
    public EBuffType Type
    {
        get { return m_eType; }
    }

    public string Effect
    {
        get { return m_sEffect; }
    }

    public string Audio
    {
        get { return m_sAudio; }
    }

    public string UIIcon
    {
        get { return m_sUIIcon; }
    }

    public float DelayTime
    {
        get { return m_fDelayTime; }
    }

    public float Duration
    {
        get { return m_fDuration; }
    }

    public float Param1
    {
        get { return m_fParam1; }
    }

    public float Param2
    {
        get { return m_fParam2; }
    }

    public float Param3
    {
        get { return m_fParam3; }
    }

    public float Param3_1
    {
        get { return m_fParam3_1; }
    }

    public float Param3_2
    {
        get { return m_fParam3_2; }
    }

    public float Param3_3
    {
        get { return m_fParam3_3; }
    }

    public float Param4
    {
        get { return m_fParam4; }
    }

    public string Param5
    {
        get { return m_sParam5; }
    }

    public string Param6
    {
        get { return m_sParam6; }
    }

    public string Param7
    {
        get { return m_sParam7; }
    }

    public string Param8
    {
        get { return m_sParam8; }
    }

    public int TypeTag
    {
        get { return m_iTypeTag; }
    }

    /// <summary>
    /// Getters return the stored arrays and dictionaries themselves, so changes made by a caller
    /// alter the record every other reader sees.
    /// </summary>
    public int[] ImmuneTypes
    {
        get { return m_pImmuneTypes; }
    }

    public int[] ActionIDs
    {
        get { return m_pActionIDs; }
    }

    public int[] NewActionIDs
    {
        get { return m_pNewActionIDs; }
    }

    public int TurnCount
    {
        get { return m_iTurnCount; }
    }

    public int DelayTurnCount
    {
        get { return m_iDelayTurnCount; }
    }

    public Dictionary<EClassType, float> ToClassDict
    {
        get { return m_pToClassDict; }
    }

    public Dictionary<EGameType, float> ToGameDict
    {
        get { return m_pToGameDict; }
    }

    public Dictionary<EGameType, float> GameTypeCritRatioDict
    {
        get { return m_pGameTypeCritRatioDict; }
    }

    public float[] HPRatioDamage
    {
        get { return m_pHPRatioDamage; }
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        m_sEffect = NCSVHelper.ReadOneTag("Effect", pElement, m_sEffect);
        m_sAudio = NCSVHelper.ReadOneTag("Audio", pElement, m_sAudio);
        m_sUIIcon = NCSVHelper.ReadOneTag("UIIcon", pElement, m_sUIIcon);
        // Type goes through the int overload and is cast to EBuffType, unlike the System.Enum
        // overload that NActorInfo uses for its enums.
        m_eType = (EBuffType)NCSVHelper.ReadOneTag("Type", pElement, (int)m_eType);
        m_fDelayTime = NCSVHelper.ReadOneTag("DelayTime", pElement, m_fDelayTime);
        m_fDuration = NCSVHelper.ReadOneTag("Duration", pElement, m_fDuration);
        m_fParam1 = NCSVHelper.ReadOneTag("Param1", pElement, m_fParam1);
        m_fParam2 = NCSVHelper.ReadOneTag("Param2", pElement, m_fParam2);
        m_fParam3 = NCSVHelper.ReadOneTag("Param3", pElement, m_fParam3);
        m_fParam4 = NCSVHelper.ReadOneTag("Param4", pElement, m_fParam4);
        m_sParam5 = NCSVHelper.ReadOneTag("Param5", pElement, m_sParam5);
        m_sParam6 = NCSVHelper.ReadOneTag("Param6", pElement, m_sParam6);
        m_sParam7 = NCSVHelper.ReadOneTag("Param7", pElement, m_sParam7);
        m_sParam8 = NCSVHelper.ReadOneTag("Param8", pElement, m_sParam8);
        m_iTypeTag = NCSVHelper.ReadOneTag("TypeTag", pElement, m_iTypeTag);
        string immuneType = NCSVHelper.ReadOneTag("ImmuneType", pElement, string.Empty);
        if (!string.IsNullOrEmpty(immuneType))
        {
            // Empty pieces are dropped, so "3,,5," gives {3, 5}; a non-numeric piece makes
            // int.Parse throw, and nothing here catches it.
            m_pImmuneTypes = immuneType.Split(',').Where(s => !string.IsNullOrEmpty(s)).Select(s => int.Parse(s)).ToArray();
        }
        // Param3_1 to Param3_3 are read after ImmuneType, so an exception from that parse leaves
        // them and every later column unread.
        m_fParam3_1 = NCSVHelper.ReadOneTag("Param3_1", pElement, m_fParam3_1);
        m_fParam3_2 = NCSVHelper.ReadOneTag("Param3_2", pElement, m_fParam3_2);
        m_fParam3_3 = NCSVHelper.ReadOneTag("Param3_3", pElement, m_fParam3_3);
        string actionIDs = NCSVHelper.ReadOneTag("ActionID", pElement, string.Empty);
        // ActionID and NewActionID follow the same comma and empty-piece rules as ImmuneType.
        if (!string.IsNullOrEmpty(actionIDs))
        {
            m_pActionIDs = actionIDs.Split(',').Where(s => !string.IsNullOrEmpty(s)).Select(s => int.Parse(s)).ToArray();
        }
        string newActionID = NCSVHelper.ReadOneTag("NewActionID", pElement, string.Empty);
        if (!string.IsNullOrEmpty(newActionID))
        {
            m_pNewActionIDs = newActionID.Split(',').Where(s => !string.IsNullOrEmpty(s)).Select(s => int.Parse(s)).ToArray();
        }
        m_iTurnCount = NCSVHelper.ReadOneTag("TurnCount", pElement, m_iTurnCount);
        m_iDelayTurnCount = NCSVHelper.ReadOneTag("DelayTurnCount", pElement, m_iDelayTurnCount);
        string toClassType = NCSVHelper.ReadOneTag("ToClassType", pElement, string.Empty);
        m_pToClassDict = new Dictionary<EClassType, float>();
        if (!string.IsNullOrEmpty(toClassType))
        {
            try
            {
                // Entries are split on ';' and each entry on ':'. Enum.Parse also accepts numeric
                // names, so "1:0.5;2:1.25" maps (EClassType)1 to 0.5 and (EClassType)2 to 1.25.
                string[] toClassTypeArray = toClassType.Split(';');
                for (int i = 0; i < toClassTypeArray.Length; i++)
                {
                    string[] ars = toClassTypeArray[i].Split(':');
                    EClassType eType = (EClassType)System.Enum.Parse(typeof(EClassType), ars[0]);
                    // InvariantCulture keeps '.' as the decimal point whatever the device locale.
                    float fRatio = float.Parse(ars[1], System.Globalization.CultureInfo.InvariantCulture);
                    m_pToClassDict.Add(eType, fRatio);
                }
            }
            catch
            {
                // A missing ':', an unknown type name, an empty entry from a trailing ';' or a
                // repeated key ends the loop; entries added before that point stay in the
                // dictionary.
                NDebug.LogError("{0} ToClassType is wrong!", m_iID);
            }
        }
        // Uses the same format and error handling as ToClassType, keyed by game type instead.
        string toGameType = NCSVHelper.ReadOneTag("ToGameType", pElement, string.Empty);
        m_pToGameDict = new Dictionary<EGameType, float>();
        if (!string.IsNullOrEmpty(toGameType))
        {
            try
            {
                string[] toGameTypeArray = toGameType.Split(';');
                for (int i = 0; i < toGameTypeArray.Length; i++)
                {
                    string[] ars = toGameTypeArray[i].Split(':');
                    EGameType eType = (EGameType)System.Enum.Parse(typeof(EGameType), ars[0]);
                    float fRatio = float.Parse(ars[1], System.Globalization.CultureInfo.InvariantCulture);
                    m_pToGameDict.Add(eType, fRatio);
                }
            }
            catch
            {
                NDebug.LogError("{0} ToGameType is wrong!", m_iID);
            }
        }
        // Crit ratios per game type use the same "Key:ratio;..." format as ToGameType.
        string gameTypeCritRatio = NCSVHelper.ReadOneTag("GameTypeCritRatio", pElement, string.Empty);
        m_pGameTypeCritRatioDict = new Dictionary<EGameType, float>();
        if (!string.IsNullOrEmpty(gameTypeCritRatio))
        {
            try
            {
                string[] gameTypeCritRatioArray = gameTypeCritRatio.Split(';');
                for (int i = 0; i < gameTypeCritRatioArray.Length; i++)
                {
                    string[] ars = gameTypeCritRatioArray[i].Split(':');
                    EGameType eType = (EGameType)System.Enum.Parse(typeof(EGameType), ars[0]);
                    float fRatio = float.Parse(ars[1], System.Globalization.CultureInfo.InvariantCulture);
                    m_pGameTypeCritRatioDict.Add(eType, fRatio);
                }
            }
            catch
            {
                NDebug.LogError("{0} GameTypeCritRatio is wrong!", m_iID);
            }
        }

        string hpRatioDamage = NCSVHelper.ReadOneTag("HPRatioDamage", pElement, string.Empty);
        if (!string.IsNullOrEmpty(hpRatioDamage))
        {
            try
            {
                // HPRatioDamage separates its numbers with ':' rather than ','; if ToFs throws,
                // the field keeps its previous value.
                m_pHPRatioDamage = NExtension.ToFs(hpRatioDamage, ':');
            }
            catch
            {
                NDebug.LogError("{0} HPRatioDamage is wrong!", m_iID);
            }
        }
        else
        {
            // An empty column still yields a two-element array of zeros.
            m_pHPRatioDamage = new float[] { 0, 0 };
        }
    }
}
