/*
 * Loads one phase row of a CSV table into typed arrays and exposes them through getters: monsters,
 * barriers, props, rings, scene IDs and three groups of talents. LoadData reads each column with
 * NCSVHelper.ReadOneTag, splits list values on ';', drops empty segments and parses what is left,
 * so an array index stands for one entry of that column. The monster and barrier direction, radius
 * and side arrays are sized from the ID arrays read just before them, which fixes the order of the
 * reads. NSysPhaseInfoList loads many such rows from elements tagged ROW, and Remove later blanks
 * one monster slot in place.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Values stay as loaded except through Remove, but every getter hands out the backing array
/// itself, so a caller that writes into one changes this element for all other readers.
/// </summary>
public class NSysPhaseInfo : NDataElement
{
    private EPhaseType m_ePhaseType;

    /// <summary>
    /// Each inner array comes from one ';' separated group of its column, turned into ints by ToIs
    /// with ',' as the separator.
    /// </summary>
    private int[][] m_pAttackTalents;
    private int[][] m_pDefenceTalents;
    private int[][] m_pSceneTalents;

    /// <summary>
    /// Monster arrays are indexed by monster slot, but only m_pMonsterDirs, m_pMonsterRadius and
    /// m_pMonsterSides are sized to match m_pMonsterIDs; the others take the length of their own
    /// column and nothing checks that they agree.
    /// </summary>
    private int[] m_pMonsterIDs;
    /// <summary>
    /// One float[] for each non-empty ';' segment of MONSTER_POSITION, built by ToF2.
    /// </summary>
    private float[][] m_pMonsterPositions;
    private float[] m_pMonsterHPRatios;
    private EMonsterType[] m_pMonsterTypes;
    private ESizeType[] m_pMonsterSizes;
    private Quaternion[] m_pMonsterDirs;
    private int[] m_pMonsterSubWaitCounts;
    private float[] m_pMonsterScales;
    private float[] m_pMonsterRadius;
    private Vector2[] m_pMonsterSides;

    /// <summary>
    /// PROP_ID, PROP_WEIGHT and PROP_TURN are read as three separate lists with no length check
    /// between them; the ring columns work the same way.
    /// </summary>
    private int[] m_pPropIDs;
    private float[] m_pPropWeights;
    private int[] m_pPropTurns;

    private int[] m_pRingIDs;
    /// <summary>
    /// Three levels deep: each non-empty ';' segment of RING_POSITION becomes a float[][] through
    /// ToF2Array with '|' as its separator.
    /// </summary>
    private float[][][] m_pRingPositions;
    private float[] m_pRingWeights;
    private int[] m_pRingTurns;

    private int[] m_pBarrierIDs;
    private float[][] m_pBarrierPositions;
    private Quaternion[] m_pBarrierDirs;
    private float[] m_pBarrierRadius;
    private Vector2[] m_pBarrierSides;

    private int[] m_pSceneIDs;

    public EPhaseType PhaseType
    {
        get { return m_ePhaseType; }
    }

    /// <summary>
    /// Starts at 1 and is passed to ReadOneTag as the fallback when BOSS_HP_COUNT is read, so a row
    /// without that column keeps 1.
    /// </summary>
    private int m_iBossHPCount = 1;
    public float DamageRatio
    {
        get { return m_fDamageRatio; }
    }
    /// <summary>
    /// Starts at 1 and is passed as the fallback when DAMAGE_RATIO is read, so a row without that
    /// column keeps a ratio of 1.
    /// </summary>
    private float m_fDamageRatio = 1;

    public float[][] MonsterPositions
    {
        get { return m_pMonsterPositions; }
    }

    public int[] MonsterIDs
    {
        get { return m_pMonsterIDs; }
    }

    public Quaternion[] MonsterDirs
    {
        get { return m_pMonsterDirs; }
    }

    public float[] MonsterHPRatios
    {
        get { return m_pMonsterHPRatios; }
    }

    public EMonsterType[] MonsterTypes
    {
        get { return m_pMonsterTypes; }
    }

    public ESizeType[] MonsterSizes
    {
        get { return m_pMonsterSizes; }
    }

    public int[] MonsterSubWaitCounts
    {
        get { return m_pMonsterSubWaitCounts; }
    }

    public float[] MonsterScales
    {
        get { return m_pMonsterScales; }
    }

    public float[] MonsterRadius
    {
        get { return m_pMonsterRadius; }
    }

    public Vector2[] MonsterSides
    {
        get { return m_pMonsterSides; }
    }

    public int BossHPCount
    {
        get { return m_iBossHPCount; }
    }

    public int[] PropIDs
    {
        get { return m_pPropIDs; }
    }

    public float[] PropWeights
    {
        get { return m_pPropWeights; }
    }

    public int[] PropTurns
    {
        get { return m_pPropTurns; }
    }

    public int[] RingIDs
    {
        get { return m_pRingIDs; }
    }

    public float[][][] RingPositions
    {
        get { return m_pRingPositions; }
    }

    public float[] RingWeights
    {
        get { return m_pRingWeights; }
    }

    public int[] RingTurns
    {
        get { return m_pRingTurns; }
    }

    public int[] BarrierIDs
    {
        get { return m_pBarrierIDs; }
    }

    public float[][] BarrierPositions
    {
        get { return m_pBarrierPositions; }
    }

    public Quaternion[] BarrierDirs
    {
        get { return m_pBarrierDirs; }
    }

    public float[] BarrierRadius
    {
        get { return m_pBarrierRadius; }
    }

    /// <summary>
    /// Private, unlike the other barrier getters, so barrier sides can be read only from inside
    /// this class.
    /// </summary>
    private Vector2[] BarrierSides
    {
        get { return m_pBarrierSides; }
    }

    public int[] SceneIDs
    {
        get { return m_pSceneIDs; }
    }

    public int[][] AttackTalents { get { return m_pAttackTalents;}}
    public int[][] DefenceTalents { get { return m_pDefenceTalents; } }
    public int[][] SceneTalents { get { return m_pSceneTalents; } }

    /// <summary>
    /// Blanks a slot by writing NConstValue.EmptyActorID instead of shrinking the array, so
    /// positions, directions and the other per-monster arrays keep lining up with the IDs by index.
    /// </summary>
    public void Remove(int iIndex)
    {
        int iCount = m_pMonsterIDs.Length;
        // Every slot is visited and only the one equal to iIndex is written, so an index below 0
        // or past the end changes nothing rather than throwing; m_pMonsterIDs must not be null,
        // because its Length is read first.
        for (int i = 0; i < iCount; i++)
        {
            if (i == iIndex)
            {
                m_pMonsterIDs[i] = NConstValue.EmptyActorID;
            }
        }
    }

    /// <summary>
    /// Columns are read one after another; a value that int.Parse or float.Parse cannot read
    /// throws, and the columns after it are then not read.
    /// </summary>
    public override void LoadData(NCSVElement pElement)
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        m_sElementName = NCSVHelper.ReadOneTag("ELEMENT_NAME", pElement, m_sElementName);

        // Missing PHASE_TYPE gives 0, and the int is cast to EPhaseType without checking that it
        // names a defined member.
        int ePhaseType = NCSVHelper.ReadOneTag("PHASE_TYPE", pElement, (int)0);
        m_ePhaseType = (EPhaseType)ePhaseType;

        m_fDamageRatio = NCSVHelper.ReadOneTag("DAMAGE_RATIO", pElement, m_fDamageRatio);

        string sMonsterPositions = NCSVHelper.ReadOneTag("MONSTER_POSITION", pElement, string.Empty);
        // An empty or missing column skips the assignment, so the array stays null on a freshly
        // built element; the same holds for every list column below unless an else branch supplies
        // a default.
        if (!string.IsNullOrEmpty(sMonsterPositions))
        {
            m_pMonsterPositions = sMonsterPositions.Split(new char[] {';'}).Where(pos => !string.IsNullOrEmpty(pos)).Select(pos => pos.ToF2()).ToArray();
        }

        string sMonsterIDs = NCSVHelper.ReadOneTag("MONSTER_ID", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sMonsterIDs))
        {
            // Example: "101;102;" yields {101, 102}, because the trailing ';' produces an empty
            // segment that the Where filter removes.
            m_pMonsterIDs = sMonsterIDs.Split(new char[] {';'}).Where(id => !string.IsNullOrEmpty(id)).
                                        Select(id => int.Parse(id)).ToArray();
        }

        string sMonsterTypes = NCSVHelper.ReadOneTag("MONSTER_TYPE", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sMonsterTypes))
        {
            m_pMonsterTypes = sMonsterTypes.Split(new char[] {';'}).Where(type => !string.IsNullOrEmpty(type)).
                                            Select(type => (EMonsterType)int.Parse(type)).ToArray();
        }

        string sMonsterDirs = NCSVHelper.ReadOneTag("MONSTER_DIR", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sMonsterDirs))
        {
            // InvariantCulture keeps '.' as the decimal mark whatever the device locale is, so
            // "90.5" parses the same way on every machine; the angle becomes a rotation about the
            // Y axis below.
            float[] pMonsterDirs = sMonsterDirs.Split(new char[] {';'}).Where(rot => !string.IsNullOrEmpty(rot)).
                                                Select(rot => float.Parse(rot, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            // The direction count is checked against MONSTER_ID, so MONSTER_ID must be read before
            // this. A row with directions and no IDs throws here. If there are fewer directions
            // than IDs, the error is logged and the monsters without a direction get the default
            // DefenceQuat facing. Extra directions are ignored.
            int iStep = m_pMonsterIDs.Length;
            if (iStep != pMonsterDirs.Length)
            {
                NDebug.LogError("Phase ID {0} Monster count != Monster dir count", m_iID);
            }
            m_pMonsterDirs = new Quaternion[iStep];
            for (int i = 0; i < iStep; i++)
            {
                m_pMonsterDirs[i] = i < pMonsterDirs.Length ? Quaternion.Euler(new Vector3(0f, pMonsterDirs[i], 0f)) : NConstValue.DefenceQuat;
            }
        }
        else if(m_pMonsterIDs != null)
        {
            // With no MONSTER_DIR column, every monster faces NConstValue.DefenceQuat; when
            // MONSTER_ID is missing as well, m_pMonsterDirs stays null.
            m_pMonsterDirs = new Quaternion[m_pMonsterIDs.Length];
            for(int i = 0; i < m_pMonsterIDs.Length; i++)
            {
                m_pMonsterDirs[i] = NConstValue.DefenceQuat;
            }
        }
                                           
        // Sizes, sub wait counts and scales get no default array, so they stay null when their
        // column is empty even if monsters exist.
        string sMonsterBodyTypes = NCSVHelper.ReadOneTag("MONSTER_SIZE_TYPE", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sMonsterBodyTypes))
        {
            m_pMonsterSizes = sMonsterBodyTypes.Split(new char[] { ';' }).Where(type => !string.IsNullOrEmpty(type)).
                                            Select(type => (ESizeType)int.Parse(type)).ToArray();
        }

        string sMonsterSubWaitCounts = NCSVHelper.ReadOneTag("MONSTER_SUB_WAIT_COUNT", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sMonsterSubWaitCounts))
        {
            m_pMonsterSubWaitCounts = sMonsterSubWaitCounts.Split(new char[] { ';' }).Where(id => !string.IsNullOrEmpty(id)).
                                        Select(id => int.Parse(id)).ToArray();
        }

        string sMonsterScales = NCSVHelper.ReadOneTag("MONSTER_SCALE", pElement, string.Empty);
        if(!string.IsNullOrEmpty(sMonsterScales))
        {
            m_pMonsterScales = sMonsterScales.Split(new char[] { ';' }).Where(s => !string.IsNullOrEmpty(s)).
                Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        string sMonsterRadius = NCSVHelper.ReadOneTag("MONSTER_RADIUS", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sMonsterRadius))
        {
            m_pMonsterRadius = sMonsterRadius.Split(new char[] { ';' }).Where(r => !string.IsNullOrEmpty(r)).
                Select(r => float.Parse(r, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }
        else
        {
            // Without MONSTER_RADIUS, each monster gets radius 0 from the zero-filled array;
            // without MONSTER_ID as well, the field is null.
            m_pMonsterRadius = m_pMonsterIDs != null ? new float[m_pMonsterIDs.Length] : null;
        }

        string sMonsterSides = NCSVHelper.ReadOneTag("MONSTER_SIDE", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sMonsterSides))
        {
            m_pMonsterSides = sMonsterSides.Split(new char[] { ';' }).Where(s => !string.IsNullOrEmpty(s)).
                Select(s => s.ToV2()).ToArray();
        }
        else
        {
            // Without MONSTER_SIDE, each monster gets Vector2.zero from the fresh array, sized to
            // the monster IDs just as the radius is.
            m_pMonsterSides = m_pMonsterIDs != null ? new Vector2[m_pMonsterIDs.Length] : null;
        }

        string sMonsterHPRatio = NCSVHelper.ReadOneTag("MONSTER_HP_RATIO", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sMonsterHPRatio))
        {
            m_pMonsterHPRatios = sMonsterHPRatio.Split(new char[] { ';' }).Where(r => !string.IsNullOrEmpty(r)).
                                            Select(r => float.Parse(r, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        m_iBossHPCount = NCSVHelper.ReadOneTag("BOSS_HP_COUNT", pElement, m_iBossHPCount);
        // A value of 0 or below is corrected only for EPT_BossWarmUp and EPT_BossFinal, which are
        // set back to 1 and logged; any other phase type keeps the zero or negative count as read.
        if (m_iBossHPCount <= 0)
        {
            if (m_ePhaseType == EPhaseType.EPT_BossWarmUp || m_ePhaseType == EPhaseType.EPT_BossFinal)
            {
                m_iBossHPCount = 1;

                NDebug.LogError("Phase ID {0} BossHPCount <= 0", m_iID);
            }
        }

        string sBarrierPositions = NCSVHelper.ReadOneTag("BARRIER_POSITION", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sBarrierPositions))
        {
            m_pBarrierPositions = sBarrierPositions.Split(new char[] { ';' }).Where(pos => !string.IsNullOrEmpty(pos)).Select(pos => pos.ToF2()).ToArray();
        }

        string sBarrierIDs = NCSVHelper.ReadOneTag("BARRIER_ID", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sBarrierIDs))
        {
            m_pBarrierIDs = sBarrierIDs.Split(new char[] { ';' }).Where(id => !string.IsNullOrEmpty(id)).
                                        Select(id => int.Parse(id)).ToArray();
        }

        string sBarrierDirs = NCSVHelper.ReadOneTag("BARRIER_DIR", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sBarrierDirs))
        {
            float[] pBarrierDirs = sBarrierDirs.Split(new char[] { ';' }).Where(rot => !string.IsNullOrEmpty(rot)).
                                                Select(rot => float.Parse(rot, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            // Reads m_pBarrierIDs, so BARRIER_ID must be read before this; a row that has
            // BARRIER_DIR but no BARRIER_ID throws here.
            int iStep = m_pBarrierIDs.Length;
            // Unlike the monster directions there is no padding: on any length mismatch the error
            // is logged and m_pBarrierDirs is not assigned, which leaves it null on a freshly
            // built element.
            if (iStep == pBarrierDirs.Length)
            {
                m_pBarrierDirs = new Quaternion[iStep];
                for (int i = 0; i < iStep; i++)
                {
                    m_pBarrierDirs[i] = Quaternion.Euler(new Vector3(0f, pBarrierDirs[i], 0f));
                }
            }
            else
            {
                NDebug.LogError("Barrier count != Barrier dir count");
            }
        }
        else if (m_pBarrierIDs != null)
        {
            // With no BARRIER_DIR column, every barrier faces NConstValue.DefenceQuat, the same
            // default the monsters get.
            m_pBarrierDirs = new Quaternion[m_pBarrierIDs.Length];
            for (int i = 0; i < m_pBarrierIDs.Length; i++)
            {
                m_pBarrierDirs[i] = NConstValue.DefenceQuat;
            }
        }

        string sBarrierRadius = NCSVHelper.ReadOneTag("BARRIER_RADIUS", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sBarrierRadius))
        {
            m_pBarrierRadius = sBarrierRadius.Split(new char[] { ';' }).Where(r => !string.IsNullOrEmpty(r)).
                Select(r => float.Parse(r, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }
        else
        {
            // Without BARRIER_RADIUS, each barrier gets radius 0; without BARRIER_ID as well, the
            // field is null.
            m_pBarrierRadius = m_pBarrierIDs != null ? new float[m_pBarrierIDs.Length] : null;
        }

        string sBarrierSides = NCSVHelper.ReadOneTag("BARRIER_SIDE", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sBarrierSides))
        {
            m_pBarrierSides = sBarrierSides.Split(new char[] { ';' }).Where(s => !string.IsNullOrEmpty(s)).
                Select(s => s.ToV2()).ToArray();
        }
        else
        {
            // Without BARRIER_SIDE, each barrier gets Vector2.zero, sized to the barrier IDs.
            m_pBarrierSides = m_pBarrierIDs != null ? new Vector2[m_pBarrierIDs.Length] : null;
        }

        string sPropIDs = NCSVHelper.ReadOneTag("PROP_ID", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sPropIDs))
        {
            m_pPropIDs = sPropIDs.Split(new char[] { ';' }).Where(id => !string.IsNullOrEmpty(id)).
                                        Select(id => int.Parse(id)).ToArray();
        }

        string sPropWeights = NCSVHelper.ReadOneTag("PROP_WEIGHT", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sPropWeights))
        {
            m_pPropWeights = sPropWeights.Split(new char[] { ';' }).Where(weight => !string.IsNullOrEmpty(weight)).
                                        Select(weight => float.Parse(weight, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        string sPropTurns = NCSVHelper.ReadOneTag("PROP_TURN", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sPropTurns))
        {
            m_pPropTurns = sPropTurns.Split(new char[] { ';' }).Where(id => !string.IsNullOrEmpty(id)).
                                        Select(id => int.Parse(id)).ToArray();
        }

        string sRingIDs = NCSVHelper.ReadOneTag("RING_ID", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sRingIDs))
        {
            m_pRingIDs = sRingIDs.Split(new char[] { ';' }).Where(id => !string.IsNullOrEmpty(id)).
                                        Select(id => int.Parse(id)).ToArray();
        }


        string sRingPositions = NCSVHelper.ReadOneTag("RING_POSITION", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sRingPositions))
        {
            // '|' is handed to ToF2Array as the inner separator, which lets one ';' segment hold
            // several position groups for a single ring.
            m_pRingPositions = sRingPositions.Split(new char[] { ';' }).Where(pos => !string.IsNullOrEmpty(pos))
                                             .Select(pos => pos.ToF2Array('|')).ToArray();
        }

        string sRingWeights = NCSVHelper.ReadOneTag("RING_WEIGHT", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sRingWeights))
        {
            m_pRingWeights = sRingWeights.Split(new char[] { ';' }).Where(weight => !string.IsNullOrEmpty(weight)).
                                         Select(weight => float.Parse(weight, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        string sRingTurns = NCSVHelper.ReadOneTag("RING_TURN", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sRingTurns))
        {
            m_pRingTurns = sRingTurns.Split(new char[] { ';' }).Where(id => !string.IsNullOrEmpty(id)).
                                        Select(id => int.Parse(id)).ToArray();
        }

        string sSceneIDs = NCSVHelper.ReadOneTag("SCENE_ID", pElement, string.Empty);
        if(!string.IsNullOrEmpty(sSceneIDs))
        {
            m_pSceneIDs = sSceneIDs.Split(new char[] { ';' }).Where(id => !string.IsNullOrEmpty(id)).
                                        Select(id => int.Parse(id)).ToArray();
        }

        #region Talents

        string sAttackTalents = NCSVHelper.ReadOneTag("ATTACK_TALENT", pElement, string.Empty);

        if (!string.IsNullOrEmpty(sAttackTalents))
        {
            // Each ';' group becomes one int[] through ToIs(','), so the outer index counts groups
            // and the inner array holds the values of that group.
            m_pAttackTalents = sAttackTalents.Split(new char[] { ';' }).Where(s => !string.IsNullOrEmpty(s)).Select(s => s.ToIs(',')).ToArray();
        }

        string sDefenceTalents = NCSVHelper.ReadOneTag("DEFENCE_TALENT", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sDefenceTalents))
        {
            m_pDefenceTalents = sDefenceTalents.Split(new char[] { ';' }).Where(s => !string.IsNullOrEmpty(s)).Select(s => s.ToIs(',')).ToArray();
        }

        string sSceneTalents = NCSVHelper.ReadOneTag("SCENE_TALENT", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sSceneTalents))
        {
            m_pSceneTalents = sSceneTalents.Split(new char[] { ';' }).Where(s => !string.IsNullOrEmpty(s)).Select(s => s.ToIs(',')).ToArray();
        }

        #endregion
    }
}

/// <summary>
/// Loads NSysPhaseInfo rows from elements tagged ROW; GetFileName gives an empty string, so the
/// text comes only through Load.
/// </summary>
public class NSysPhaseInfoList : NData<NSysPhaseInfo>
{
    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "ROW";
    }

    public override void Load(string sStr)
    {
        // Set before base.Load so the flag is already in place while the rows are parsed.
        m_bID = true;

        base.Load(sStr);
    }
}
