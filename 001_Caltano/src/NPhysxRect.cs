/*
 * Models a rectangular collision shape as four NPhysxLine edge components on one GameObject.
 * Setting Side rebuilds the edges around the object's centre, and RotateTo exchanges width and
 * height at a 90 degree turn. CrossPoint tests the edges in order and records the first one hit,
 * and GetNrm and Distance answer for that recorded edge. Side has to be set before any of these
 * run.
 */
using UnityEngine;

public sealed class NPhysxRect : NPhysx
{
    /// <summary>
    /// Full width in x and height in y; each edge sits half of these from the centre.
    /// </summary>
    private Vector2 m_vSide = Vector2.zero;

    private bool m_bSideSwapped;

    /// <summary>
    /// Edges in order top, right, bottom, left, created by the Side setter; null until Side is
    /// first set.
    /// </summary>
    private NPhysxLine[] m_pPhysxLines;

    /// <summary>
    /// Edge found by the last successful CrossPoint; it starts at 0, so GetNrm and Distance read
    /// the top edge before any hit.
    /// </summary>
    private int m_iLineIndex;

    public NPhysxLine[] PhysxLines
    {
        get { return m_pPhysxLines; }
    }

    public Vector2 Center
    {
        get { return transform.position.ToV2(); }
    }

    public Vector2 Side
    {
        get { return m_vSide; }

        set
        {
            m_vSide = value;
            // A Side set from outside is unturned; RotateTo marks its own swap after setting it.
            m_bSideSwapped = false;

            m_pPhysxLines = new NPhysxLine[4];

            // Example: Side (4,2) gives corners at (±2,±1), with edges running clockwise: top from
            // (-2,1) to (2,1), right from (2,1) to (2,-1).
            float fHalf = m_vSide.x/2;
            float fz = m_vSide.y/2;

            // Old edges are removed first so repeated Side assignments don't pile up line
            // components; Destroy only completes at the end of the frame.
            NPhysxLine[] arrPhysxLines = gameObject.GetComponents<NPhysxLine>();
            for (int i = arrPhysxLines.Length - 1; i >= 0; i--)
            {
                Destroy(arrPhysxLines[i]);
            }

            //top
            m_pPhysxLines[0] = gameObject.AddComponent<NPhysxLine>();
            m_pPhysxLines[0].m_pActor = m_pActor;
            m_pPhysxLines[0].m_vStart = new Vector2(-fHalf, fz);
            m_pPhysxLines[0].m_vEnd = new Vector2(fHalf, fz);
            m_pPhysxLines[0].Refresh();
    

            //right
            m_pPhysxLines[1] = gameObject.AddComponent<NPhysxLine>();
            m_pPhysxLines[1].m_pActor = m_pActor;
            m_pPhysxLines[1].m_vStart = new Vector2(fHalf, fz);
            m_pPhysxLines[1].m_vEnd = new Vector2(fHalf, -fz);
            m_pPhysxLines[1].Refresh();

            //bottom
            m_pPhysxLines[2] = gameObject.AddComponent<NPhysxLine>();
            m_pPhysxLines[2].m_pActor = m_pActor;
            m_pPhysxLines[2].m_vStart = new Vector2(fHalf, -fz);
            m_pPhysxLines[2].m_vEnd = new Vector2(-fHalf, -fz);
            m_pPhysxLines[2].Refresh();

            //left
            m_pPhysxLines[3] = gameObject.AddComponent<NPhysxLine>();
            m_pPhysxLines[3].m_pActor = m_pActor;
            m_pPhysxLines[3].m_vStart = new Vector2(-fHalf, -fz);
            m_pPhysxLines[3].m_vEnd = new Vector2(-fHalf, fz);
            m_pPhysxLines[3].Refresh();
        }
    }

    public override Vector2 GetNrm(Vector2 vCrossPoint)
    {
        return m_pPhysxLines[m_iLineIndex].GetNrm(vCrossPoint).normalized;
    }

    public override bool CrossPoint(NCircle pCircle, ref NCrossPoint pCrossPoint, bool bWidth, bool bSimple,
                                    bool bLines)
    {
        RefreshPhysxLines();

        bool bOut2In = IsPointOutOfRect(pCircle.Line);


        for (int i = 0; i < m_pPhysxLines.Length; i++)
        {
            m_pPhysxLines[i].Out2In = bOut2In;
            bool bCrossLine = m_pPhysxLines[i].CrossPoint(pCircle, ref pCrossPoint, bWidth, bSimple, false);
            // The first crossing edge in top, right, bottom, left order wins, even if a later edge
            // would also cross.
            if (bCrossLine)
            {
                pCrossPoint.Point = pCrossPoint.ActualPoint;
                m_iLineIndex = i;
                return true; // 获取到临时法线后马上退出
            }
        }
        return false;
    }

    public override float Distance(Vector2 vPoint)
    {
        float fDis = m_pPhysxLines[m_iLineIndex].Distance(vPoint);
        return fDis;
    }

    public bool IsPointInRect(Vector2 vPoint)
    {

        // A point counts as inside only if it lies strictly behind every edge's NDir; a point
        // exactly on an edge returns false.
        for (int i = 0; i < m_pPhysxLines.Length; i++)
        {
            NLine pLine = m_pPhysxLines[i].Line;
            float fCos = Vector2.Dot(vPoint - pLine.Point0, pLine.NDir);
            if (fCos >= 0)
            {
                return false;
            }
        }

        return true;
    }

    public bool ContainsPoint(Vector2 vPoint)
    {
        foreach (NPhysxLine pLine in m_pPhysxLines)
        {
            // Same test as IsPointInRect, but measured from each edge's VStart with the normal
            // from GetNrm.
            Vector2 vAP = vPoint - pLine.VStart;
            Vector2 vNrm = pLine.GetNrm(vPoint);
            float fDot = Vector2.Dot(vAP, vNrm);
            if (fDot >= 0)
                return false;
        }

        return true;
    }

    protected override void Awake()
    {
        base.Awake();
        m_eType = EPhysxType.EPT_Rect;
    }

    public void RefreshPhysxLines()
    {
        for (int i = 0; i < m_pPhysxLines.Length; i++)
        {
            m_pPhysxLines[i].Refresh();
        }
    }

    /// <summary>
    /// 旋转到指定方向
    /// </summary>
    /// <param name="qQuat">旋转值 正方向为(0,0,0)</param>
    public override void RotateTo(Quaternion qQuat)
    {
        base.RotateTo(qQuat);

        // Width and height stay swapped only while the turn from DefenceQuat is exactly 90 degrees;
        // any other angle uses the unswapped Side.
        float fAngle = Quaternion.Angle(qQuat, NConstValue.DefenceQuat);
        fAngle = Mathf.Abs(fAngle);

        bool bSwap = NExtension.NEquals(fAngle, 90.0f);
        // Example: Side (4,2) and a turn to 90 degrees make bSwap true, so Side becomes (2,4);
        // turning back to 0 swaps it to (4,2) again.
        if (bSwap != m_bSideSwapped)
        {
            Side = new Vector2(m_vSide.y, m_vSide.x);
            m_bSideSwapped = bSwap;
        }
    }

    /// <summary>
    /// Returns false when, for some edge, the line's start projects to zero along that edge's
    /// direction and the line points toward the rectangle centre; otherwise returns true.
    /// </summary>
    private bool IsPointOutOfRect(NLine pLine)
    {

        for (int i = 0; i < m_pPhysxLines.Length; i++)
        {
            bool bVertical = NExtension.NEquals(Vector2.Dot(m_pPhysxLines[i].Line.Dir, pLine.Point0 - m_pPhysxLines[i].Line.Point0), 0.0f);
            bool bDirection = Vector2.Dot(pLine.Dir, transform.position.ToV2() - pLine.Point0) >= 0;

            if (bVertical && bDirection)
            {
                return false;
            }
        }

        return true;
    }

    private Vector2 CrossTangent(float fA, float fB, float fC, float fRadius, Vector2 vCrossPoint, Vector2 vDir, ref float fDistance)
    {
        float r = fRadius;
        float x0 = vCrossPoint.x;
        float y0 = vCrossPoint.y;
        float ox = vDir.x;
        float oy = vDir.y;
        float A = fA;
        float B = fB;
        float C = fC;

        float sA = A * A;
        float sB = B * B;
        float sC = C * C;
        float S = A * B;
        float aC = B * C;
        float Ac = A * C;

        // Substituting vCrossPoint + vDir*t into (Ax+By+C)^2 = r^2(A^2+B^2), the squared distance
        // condition for line Ax+By+C=0, gives the quadratic m t^2 + n t + k = 0.
        float m = sA * ox * ox + sB * oy * oy + 2 * S * ox * oy;
        float n = 2 * sA * x0 * ox + 2 * sB * y0 * oy + 2 * S * x0 * oy + 2 * S * ox * y0 + 2 * Ac * ox + 2 * aC * oy;
        float k = sA * x0 * x0 + sB * y0 * y0 + sC + 2 * S * x0 * y0 + 2 * Ac * x0 + 2 * aC * y0 - r * r * (sA + sB);

        float d = Mathf.Sqrt(n * n - 4 * m * k);
        float d1 = (-n + d) / (2 * m);
        float d2 = (-n - d) / (2 * m);

        // The larger root is taken when it is positive, otherwise the smaller; fDistance is then
        // reduced by that travel t.
        float t = d1 > 0 ? d1 : d2;
        fDistance = fDistance - t;

        Vector2 vCross = vCrossPoint + vDir * t;
        return vCross;
    }
}
