/*
 * Line-segment collider whose endpoints are offsets from the transform position. Refresh rebuilds
 * the cached NLine and its normal from the current position. Distance, GetNrm and both crossing
 * methods read that cache, so they follow movement only after Refresh, while VStart and VEnd are
 * recomputed on every read.
 */
using UnityEngine;

public sealed class NPhysxLine : NPhysx {
    public Vector2 m_vStart = Vector2.zero;
    public Vector2 m_vEnd = Vector2.zero;
    
    private Vector2 m_vNrm = Vector2.zero;
    private NLine m_pLine = new NLine();
    /// <summary>
    /// Passed to NLine.SimpleCrossPoint by CrossPoint; it can only be set from outside.
    /// </summary>
    private bool m_bOut2In = true;

    public bool Out2In
    {
        set
        {
            this.m_bOut2In = value;
        }
    }

    public NLine Line
    {
        get{ return this.m_pLine;}
    }

    public Vector2 VStart
    {
        get
        {
            Vector2 vPosition = this.transform.position.ToV2();
            return vPosition + m_vStart;
        }
    }

    public Vector2 VEnd
    {
        get
        {
            Vector2 vPosition = this.transform.position.ToV2();
            return vPosition + m_vEnd;
        }
    }
    
    public void Refresh()
    {   
        Vector2 vPosition = this.transform.position.ToV2();
        Vector2 vStart = this.m_vStart + vPosition;
        Vector2 vEnd = this.m_vEnd + vPosition;
        
        m_pLine = new NLine(vStart, vEnd);
        // The normal comes from NLine.NDir and is stored as is; GetNrm normalizes it on each read.
        m_vNrm = m_pLine.NDir;
    }

    /// <summary>
    /// The point is ignored: the whole line shares one normal.
    /// </summary>
    public override Vector2 GetNrm(Vector2 vCrossPoint)
    {
        return m_vNrm.normalized;
    }

    /// <summary>
    /// Casts the circle's main ray against the cached line. With bSimple the hit itself is
    /// reported; otherwise the point is backed off by the radius along the ray. Example: a ray from
    /// (0,0) along (1,0) hitting at (5,0) with radius 0.5 gives Point (4.5,0) and Distance 4.5,
    /// while ActualPoint stays (5,0).
    /// </summary>
    public override bool CrossPoint(NCircle pCircle, ref NCrossPoint pCrossPoint, bool bWidth, bool bSimple, bool bLines)
    {
        Vector2 vCrossPoint = Vector2.zero;
        NLine pLine = pCircle.Line;
        bool bCross = m_pLine.SimpleCrossPoint(pLine, m_bOut2In, ref vCrossPoint);
        pCrossPoint.MainCross = bCross;

        if(bCross)
        {
            float fDistance = 0;
            if (bSimple)
            {
                fDistance = Vector2.Distance(pLine.Point0, vCrossPoint);
                pCrossPoint.Point = vCrossPoint;
            }
            else
            {
                fDistance = Vector2.Distance(pLine.Point0, vCrossPoint - pLine.Dir.normalized * pCircle.Radius);
                pCrossPoint.Point = vCrossPoint - pLine.Dir.normalized * pCircle.Radius;
            }

            pCrossPoint.Owner = m_pActor;
            pCrossPoint.ActualPoint = vCrossPoint;
            pCrossPoint.Distance = fDistance;
            pCrossPoint.Radius = pCircle.Radius;
            pCrossPoint.NDir = m_vNrm;
            return true;
        }

        return false;
    }

    public override float Distance(Vector2 vPoint)
    {   
        float fDistance = m_pLine.Distance(vPoint);
        return fDistance;
    }

    /// <summary>
    /// Unlike CrossPoint, this does not pass the Out2In setting.
    /// </summary>
    public bool SimpleCrossPoint(NLine pLine, ref Vector2 vCrossPoint)
    {
        return this.m_pLine.SimpleCrossPoint(pLine, ref vCrossPoint);
    }

    protected override void Awake()
    {
        base.Awake();
        this.m_eType = EPhysxType.EPT_Line;
    }

    private bool CrossPointWithWidth(NCircle pCircle, ref float fDistance, ref Vector2 vPoint)
    {
        int index = 0;
        bool bCross = false;
        
        for (int i = 0; i < pCircle.Lines.Length; i++)
        {
            float fTempDistance = -1f;
            Vector2 vTemp = Vector2.zero;
            if (m_pLine.SimpleCrossPoint(pCircle.Lines[i], m_bOut2In, ref vTemp))
            {
                fTempDistance = Vector2.Distance(pCircle.Lines[i].Point0, vTemp - pCircle.Lines[i].Dir.normalized * pCircle.Radius);
                if (fTempDistance > 0 && fTempDistance < fDistance)
                {
                    fDistance = fTempDistance;
                    vPoint = vTemp;
                    bCross = true;
                    index = i;
                }
            }
        }

        if (bCross)
        {
            vPoint = pCircle.Back2Line(vPoint, index);
        }

        return bCross;
    }
    
    private Vector2 GetPoint(Vector2 vPoint, float fRadius, Vector2 vCenter, ref float fLength)
    {
        float R = (vPoint - vCenter).magnitude;
        float t = Distance(vCenter);
        float d = 57.29578f * Mathf.Acos(t / R);
        bool bl = Vector2.Dot(m_vNrm.Nrm(), (vCenter - vPoint)) > 0;
        d = (bl) ? d : -d;
        Vector2 v = NExtension.Rotate(m_vNrm, d).normalized;

        float n = fRadius * R / t;
        Vector2 p = vPoint + v * n;
        fLength = R - n;
        return p;
    }
}
