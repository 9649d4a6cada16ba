/*
 * Holds one movement definition read from a CSV element and exposes it read-only: a move type,
 * speed, radius, a side vector, friction, and the speed fall-off and stiff values. NMoveInfoList
 * registers the "MoveInfo" element tag and sets m_bID before loading. Its GetItemByIndex reads
 * entries through the base indexer.
 */
using UnityEngine;

public class NMoveInfo : NDataElement
{
    // Class properties
    private EMoveType m_eMoveType;
    private float     m_fSpeed;
    private float     m_fRadius;
    /// <summary>
    /// This field is replaced only when the Side tag is non-empty, so a fresh instance without that
    /// tag keeps (0, 0).
    /// </summary>
    private Vector2   m_vSide           = Vector2.zero;
    private float     m_fRatioSpeedFallOff;
    private float     m_fRatioSpeedThreshold;
    private float     m_fStiffRadius;
    private float     m_fStiffBounceSpeed;
    private float     m_fStiffIntersectSpeed;
    private float     m_fFriction;

    public EMoveType MoveType
    {
        get { return m_eMoveType; }
    }

    public string MoveTypeName
    {
        get
        {
            // Maps the three named move types to language keys 2601, 2602 and 2603, and any other
            // value to key 1, then returns NManagerLanguage's text for that key. For example,
            // EMT_Bounce looks up 2602.
            int _id = 0;
            switch (m_eMoveType)
            {
            case EMoveType.EMT_Intersect:
                _id = 2601;
                break;

            case EMoveType.EMT_Bounce:
                _id = 2602;
                break;

            case EMoveType.EMT_Stick:
                _id = 2603;
                break;

            default:
                _id = 1;
                break;
            }
            return NManagerLanguage.TextByKeyAndValue(_id);
        }
    }

    public float Radius
    {
        get { return m_fRadius; }
    }

    public Vector2 Side
    {
        get { return m_vSide; }
    }

    public float Speed
    {
        get { return m_fSpeed; }
    }

    public float RatioSpeedFallOff
    {
        get { return m_fRatioSpeedFallOff; }
    }

    public float RatioSpeedThreshold
    {
        get { return m_fRatioSpeedThreshold; }
    }

    public float StiffRadius
    {
        get { return m_fStiffRadius; }
    }

    public float StiffBounceSpeed
    {
        get { return m_fStiffBounceSpeed; }
    }

    public float StiffIntersectSpeed
    {
        get { return m_fStiffIntersectSpeed; }
    }

    public float Friction
    {
        get { return m_fFriction; }
    }

    // Methods
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        // Each read passes the field's current value as the fallback. For MoveType the enum value
        // goes in, and the result is cast back to EMoveType.
        m_eMoveType = (EMoveType)NCSVHelper.ReadOneTag("MoveType", pElement, m_eMoveType);
        m_fSpeed = NCSVHelper.ReadOneTag("Speed", pElement, m_fSpeed);
        m_fRadius = NCSVHelper.ReadOneTag("Radius", pElement, m_fRadius);

        string _sSide = NCSVHelper.ReadOneTag("Side", pElement, string.Empty);
        // The string is converted by NExtension.ToV2 only when it is present, so an empty tag
        // never reaches the parser.
        if (!string.IsNullOrEmpty(_sSide))
            m_vSide = NExtension.ToV2(_sSide);

        m_fRatioSpeedFallOff = NCSVHelper.ReadOneTag("RatioSpeedFallOff", pElement, m_fRatioSpeedFallOff);
        m_fRatioSpeedThreshold = NCSVHelper.ReadOneTag("RatioSpeedThreshold", pElement, m_fRatioSpeedThreshold);
        m_fStiffRadius = NCSVHelper.ReadOneTag("StiffRadius", pElement, m_fStiffRadius);
        m_fStiffBounceSpeed = NCSVHelper.ReadOneTag("StiffBounceSpeed", pElement, m_fStiffBounceSpeed);
        m_fStiffIntersectSpeed = NCSVHelper.ReadOneTag("StiffIntersectSpeed", pElement, m_fStiffIntersectSpeed);

        m_fFriction = NCSVHelper.ReadOneTag("Friction", pElement, m_fFriction);
    }
}

public class NMoveInfoList : NData<NMoveInfo>
{
    // Methods
    [NoToLua]
    public override string GetFileName()
    {
        return string.Empty;
    }

    [NoToLua]
    public override string GetElementTagName()
    {
        return "MoveInfo";
    }

    [NoToLua]
    public override void Load(string sStr)
    {
        // This must be set before base.Load so that the base loading runs with it in place.
        m_bID = true;
        base.Load(sStr);
    }

    /// <summary>
    /// Unlike the three overrides above, this accessor carries no NoToLua mark and simply forwards
    /// to the base indexer.
    /// </summary>
    public NMoveInfo GetItemByIndex(int id)
    {
        return this[id];
    }
}
