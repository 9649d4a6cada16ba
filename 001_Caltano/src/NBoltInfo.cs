using System.Linq;

/// <summary>
/// NBoltInfo is the class that defines Bolt information.
/// </summary>
public class NBoltInfo : NDataElement
{
    /// <summary>
    /// Type of bolt movement.
    /// </summary>
    private EMoveType m_eMoveType;
    /// <summary>
    /// Effect name.
    /// </summary>
    private string m_sEffect = string.Empty;
    /// <summary>
    /// Audio name.
    /// </summary>
    private string m_sAudio = string.Empty;
    /// <summary>
    /// Number of bolts generated at once
    /// </summary>
    private int m_iCount = 1;
    /// <summary>
    /// Delay before launch.
    /// </summary>
    private float m_fDelayTime;
    /// <summary>
    /// Duration
    /// </summary>
    private float m_fDuration;
    /// <summary>
    /// Rotation angle.
    /// </summary>
    private float m_fRot;
    /// <summary>
    /// Deployment Interval Angle.
    /// </summary>
    private float m_fAngle;
    /// <summary>
    /// Number of bolt paths that can be displayed
    /// </summary>
    private int m_iNum = 1;
    /// <summary>
    /// Bolt Automatic Rotation Angle
    /// </summary>
    private float m_fRotAngle;
    /// <summary>
    /// Bolt's end type. (Reference: EBoltEndType)
    /// </summary>
    private EBoltEndType m_eEndType;
    /// <summary>
    /// Bolt speed.
    /// </summary>
    private float m_fSpeed;
    /// <summary>
    /// Bolt width.
    /// </summary>
    private float m_fWidth;
    /// <summary>
    /// Number of bolt packs.
    /// </summary>
    private int m_iBundle = 1;
    /// <summary>
    /// Bolts Skill ID (bolt moves with skill ID specified from here)
    /// </summary>
    private int[] m_pActionIDs;
    /// <summary>
    /// Bolt approach damage processing Skill ID
    /// </summary>
    private int[] m_pNewActionIDs;
    /// <summary>
    /// Animation playback time limited to target search
    /// </summary>
    private float m_fTimeLimit = -1;

    /// <summary>
    /// Bolt movement type
    /// </summary>
    public EMoveType MoveType
    {
        get { return m_eMoveType; }
        set { m_eMoveType = value; }
    }

    /// <summary>
    /// Effect name
    /// </summary>
    public string Effect
    {
        get { return m_sEffect; }
        set { m_sEffect = value; }
    }

    /// <summary>
    /// Audio name
    /// </summary>
    public string Audio
    {
        get { return m_sAudio; }
        set { m_sAudio = value; }
    }

    /// <summary>
    /// Number of bolts generated at once
    /// </summary>
    public int Count
    {
        get { return m_iCount; }
        set { m_iCount = value; }
    }

    /// <summary>
    /// Launch delay time
    /// </summary>
    public float DelayTime
    {
        get { return m_fDelayTime; }
        set { m_fDelayTime = value; }
    }

    /// <summary>
    /// Duration
    /// </summary>
    public float Duration
    {
        get { return m_fDuration; }
        set { m_fDuration = value; }
    }

    /// <summary>
    /// Rotation angle
    /// </summary>
    public float Rot
    {
        get { return m_fRot; }
        set { m_fRot = value; }
    }

    /// <summary>
    /// Deployment Interval Angle
    /// </summary>
    public float Angle
    {
        get { return m_fAngle; }
        set { m_fAngle = value; }
    }

    /// <summary>
    /// Number of bolt paths that can be displayed
    /// </summary>
    public int Num
    {
        get { return m_iNum; }
        set { m_iNum = value; }
    }

    /// <summary>
    /// Bolt Automatic Rotation Angle
    /// </summary>
    public float RotAngle
    {
        get { return m_fRotAngle; }
        set { m_fRotAngle = value; }
    }

    /// <summary>
    /// Bolt end type
    /// </summary>
    public EBoltEndType EndType
    {
        get { return m_eEndType; }
        set { m_eEndType = value; }
    }

    /// <summary>
    /// Bolt speed
    /// </summary>
    public float Speed
    {
        get { return m_fSpeed; }
        set { m_fSpeed = value; }
    }

    /// <summary>
    /// Bolt width
    /// </summary>
    public float Width
    {
        get { return m_fWidth; }
        set { m_fWidth = value; }
    }

    /// <summary>
    /// Number of bundles
    /// </summary>
    public int Bundle
    {
        get { return m_iBundle; }
        set { m_iBundle = value; }
    }

    /// <summary>
    /// Bolt's Skill ID (The Bolt moves with the skill ID specified from here.)
    /// </summary>
    public int[] ActionIDs
    {
        get { return m_pActionIDs; }
        set { m_pActionIDs = value; }
    }

    /// <summary>
    /// Bolt approach damage processing Skill ID
    /// </summary>
    public int[] NewActionIDs
    {
        get { return m_pNewActionIDs; }
        set { m_pNewActionIDs = value; }
    }

    /// <summary>
    /// Search for a target limited to a playback time
    /// </summary>
    public float TimeLimit
    {
        get { return m_fTimeLimit; }
        set { m_fTimeLimit = value; }
    }

    /// <summary>
    /// Read NBoltInfo information
    /// </summary>
    public override void LoadData(NCSVElement pElement)
    {
        // Base fields are read first, then the bolt-specific tags below.
        base.LoadData(pElement);

        // Each read passes the field's current value as its default argument, so a missing tag is
        // expected to leave the initializer in place: Count, Num and Bundle at 1, TimeLimit at -1,
        // strings empty.
        m_sEffect = NCSVHelper.ReadOneTag("Effect", pElement, m_sEffect);
        m_sAudio = NCSVHelper.ReadOneTag("Audio", pElement, m_sAudio);
        // The enum goes through System.Enum for the shared reader and is cast back to its own enum
        // type.
        m_eMoveType = (EMoveType)NCSVHelper.ReadOneTag("MoveType", pElement, (System.Enum)m_eMoveType);
        m_fSpeed = NCSVHelper.ReadOneTag("Speed", pElement, m_fSpeed);
        m_fWidth = NCSVHelper.ReadOneTag("Width", pElement, m_fWidth);
        m_iBundle = NCSVHelper.ReadOneTag("Bundle", pElement, m_iBundle);
        m_iCount = NCSVHelper.ReadOneTag("Count", pElement, m_iCount);
        m_fDelayTime = NCSVHelper.ReadOneTag("DelayTime", pElement, m_fDelayTime);
        m_fDuration = NCSVHelper.ReadOneTag("Duration", pElement, m_fDuration);
        m_fRot = NCSVHelper.ReadOneTag("Rot", pElement, m_fRot);
        m_fAngle = NCSVHelper.ReadOneTag("Angle", pElement, m_fAngle);
        m_iNum = NCSVHelper.ReadOneTag("Num", pElement, m_iNum);
        m_fRotAngle = NCSVHelper.ReadOneTag("RotAngle", pElement, m_fRotAngle);
        m_eEndType = (EBoltEndType)NCSVHelper.ReadOneTag("EndType", pElement, (System.Enum)m_eEndType);

        // When this tag is empty or absent the array is not assigned, so ActionIDs stays null on a
        // fresh instance and callers must allow for that.
        string sActionID = NCSVHelper.ReadOneTag("ActionID", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sActionID))
        {
            // Comma-separated list with empty entries dropped, so "101,,102," becomes [101, 102].
            // Any entry int.Parse cannot read throws FormatException, and the fields after this
            // point are then not loaded.
            m_pActionIDs =
                sActionID.Split(',')
                .Where(s => !string.IsNullOrEmpty(s))
                .Select(s => int.Parse(s))
                .ToArray();
        }

        // Same rule as ActionID: no value leaves NewActionIDs unassigned, which is null on a fresh
        // instance.
        string sNewActionID = NCSVHelper.ReadOneTag("NewActionID", pElement, string.Empty);
        if (!string.IsNullOrEmpty(sNewActionID))
        {
            // Parsed the same way as ActionID; "5,6" becomes [5, 6].
            m_pNewActionIDs =
                sNewActionID.Split(',')
                .Where(s => !string.IsNullOrEmpty(s))
                .Select(s => int.Parse(s))
                .ToArray();
        }

        // Read last, so a parse failure in either ID list above leaves this at its previous value.
        m_fTimeLimit = NCSVHelper.ReadOneTag("TimeLimit", pElement, m_fTimeLimit);
    }
}
