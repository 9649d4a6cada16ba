/*
 * Circle collider centred on the transform, with a radius assigned from outside. It answers point
 * distance from the center, an axis-snapped normal and ray crossings. CrossPoint runs
 * CrossPointWithRay on a circle's main ray and, for wide casts, on its side rays, then fills the
 * crossing record with the point, distance, radius and normal.
 */
using UnityEngine;

public sealed class NPhysxCircle : NPhysx {
    
    /// <summary>
    /// Starts at 0, so the circle has no extent until Radius is assigned.
    /// </summary>
    private float m_fRadius = 0;
    public Vector2 Center
    {
        get
        {
            return this.transform.position.ToV2();
        }
    }
    public float Radius
    {
        get
        {
            return this.m_fRadius;
        }
        set
        {
            this.m_fRadius = value;
        }
    }

    /// <summary>
    /// Snaps the direction from the center to the point to one of four axes: (45°,135°] up,
    /// (135°,180°] or (−180°,−135°] left, (−135°,−45°] down, (−45°,45°] right. Example: an offset
    /// of (1,2) is about 63°, giving (0,1).
    /// </summary>
    public override Vector2 GetNrm(Vector2 vCrossPoint)
    {
        Vector2 vCenter = Center;
        float fAngle = Mathf.Atan2(vCrossPoint.y - vCenter.y, vCrossPoint.x - vCenter.x);
        Vector2 vNrm = Vector2.zero;

        if (fAngle > 45 * Mathf.Deg2Rad && fAngle <= (45 + 90) * Mathf.Deg2Rad)
        {
            vNrm = new Vector2(0, 1);
        }
        else if ((fAngle > (45 + 90) * Mathf.Deg2Rad && fAngle <= 180 * Mathf.Deg2Rad) || (fAngle > -180 * Mathf.Deg2Rad && fAngle <= -(45 + 90) * Mathf.Deg2Rad))
        {
            vNrm = new Vector2(-1, 0);
        }
        else if (fAngle > -(45 + 90) * Mathf.Deg2Rad && fAngle <= -45 * Mathf.Deg2Rad)
        {
            vNrm = new Vector2(0, -1);
        }
        else if (fAngle > -45 * Mathf.Deg2Rad && fAngle <= 45 * Mathf.Deg2Rad)
        {
            vNrm = new Vector2(1, 0);
        }
        

        return vNrm;
    }

    /// <summary>
    /// With bWidth, a ray that starts on the rim and heads away (ERCT_Out) aborts at once. When the
    /// main ray misses or bLines is set, each side ray is cast too; the nearest positive side hit
    /// replaces the result and is mapped back onto the main path by Back2Line.
    /// </summary>
    public override bool CrossPoint(NCircle pCircle, ref NCrossPoint pCrossPoint, bool bWidth, bool bSimple, bool bLines)
    {
        float fDistance = float.MaxValue;
        Vector2 vCross = Vector2.zero;
        bool bCross = false;
        ERayCircleType eRCT = ERayCircleType.ERCT_None;

        if (bWidth)
        {
            bCross = CrossPointWithRay(pCircle.Line, ref fDistance, ref vCross, ref eRCT);
            pCrossPoint.MainCross = bCross;
            if (eRCT == ERayCircleType.ERCT_Out) return false;

            if (!bCross || bLines)
            {
                float fMinDistance = float.MaxValue;
                Vector2 vCircle = Vector2.zero;
                bool bSelectedLine = false;
                int index = 0;
                for (int i = 0; i < pCircle.Lines.Length; i++)
                {
                    float fLineDistance = -1f;
                    Vector2 vSelectedLineCircleCross = Vector2.zero;
                    CrossPointWithRay(pCircle.Lines[i], ref fLineDistance, ref vSelectedLineCircleCross, ref eRCT);

                    // fLineDistance stays −1 when a side ray misses, so the > 0 test also filters
                    // misses.
                    if (fLineDistance > 0 && fLineDistance < fMinDistance)
                    {
                        fMinDistance = fLineDistance;
                        vCircle = vSelectedLineCircleCross;
                        bSelectedLine = true;
                        bCross = true;
                        index = i;
                    }
                }

                if (bSelectedLine)
                {
                    Vector2 vBackCross = pCircle.Back2Line(vCircle, index);
                    vCross = vBackCross;
                    fDistance = fMinDistance;
                }
            }
        }
        else
        {
            bCross = CrossPointWithRay(pCircle.Line, ref fDistance, ref vCross, ref eRCT);
        }

        if(!bCross) return false;

        pCrossPoint.Owner = m_pActor;
        pCrossPoint.Point = vCross;
        pCrossPoint.ActualPoint = vCross;
        pCrossPoint.Distance = fDistance;
        pCrossPoint.Radius = pCircle.Radius;
        // The stored normal is the axis-snapped one from GetNrm, not the radial direction.
        pCrossPoint.NDir = GetNrm(vCross);
        return true;
    }

    /// <summary>
    /// Measured to the center, not the rim; callers such as IsTouchObstacle add the radii
    /// themselves.
    /// </summary>
    public override float Distance(Vector2 vPoint)
    {
        Vector2 vCenter = this.transform.position.ToV2();
        float fDistance = Vector2.Distance(vCenter, vPoint);
        return fDistance;
    }

    protected override void Awake()
    {
        base.Awake();
        this.m_eType = EPhysxType.EPT_Circle;
    }

    private Vector2 CrossTangent(
        float fRadius1, 
        float fRadius2, 
        Vector2 vCircleCenter, 
        Vector2 vCrossPoint, 
        Vector2 vDir,
        ref float fDistance
    )
    {
        float r = fRadius1 + fRadius2;
	    float x10 = vCrossPoint.x - vCircleCenter.x;
	    float y10 = vCrossPoint.y - vCircleCenter.y;
	    float k = vDir.x;
	    float l = vDir.y;

	    float D = k * k + l * l;
	    float E = 2 * x10 * k + 2 * y10 * l;
	    float F = x10 * x10 + y10 * y10 - r * r;

	    float delta = Mathf.Sqrt(E * E - 4 * D * F);
	    float d0 = (-E + delta) / (2 * D);
	    float d1 = (-E - delta) / (2 * D);

        float d = d0 > 0 ? d0 : d1;
        fDistance = fDistance - d;
	    Vector2 vP = vCrossPoint + vDir * d;
        return vP;
    }

    /// <summary>
    /// Intersects a ray with this circle. Rays farther than the radius miss, and rays within MinE
    /// of tangent are tagged ERCT_Tangent but not reported as hits.
    /// </summary>
    private bool CrossPointWithRay(NLine pLine, ref float fDistance, ref Vector2 vPoint, ref ERayCircleType eRCT)
    {
        Vector2 vPosition = this.transform.position.ToV2();

        if(pLine.Distance(vPosition) > this.m_fRadius) 
        {
            eRCT = ERayCircleType.ERCT_None;
            return false;
        }

        if(Mathf.Abs(pLine.Distance(vPosition) - this.m_fRadius) <= NConstValue.MinE)
        {
            eRCT = ERayCircleType.ERCT_Tangent;
            return false;
        }

        float x1 = vPosition.x;
        float y1 = vPosition.y;
        float px = pLine.Point0.x;
        float py = pLine.Point0.y;
        float r = m_fRadius;
        float x2 = 0;
        float x3 = 0;
        float y2 = 0;
        float y3 = 0;

        // A near-vertical ray has no form y = qx + b, so x is fixed at the ray's x and y = y1 ±
        // √(r² − (px − x1)²).
        if(Mathf.Abs(pLine.Dir.x) <= NConstValue.MinE)
        {
            float v = (r*r - (px-x1)*(px-x1));
            float bsqrtv = Mathf.Sqrt(v);

            x2 = px;
            y2 = y1 + bsqrtv;

            x3 = px;
            y3 = y1 - bsqrtv;
        }
        else
        {
            // Otherwise, substituting y = qx + b into the circle equation gives A·x² + B·x + C =
            // 0. Example: a circle at (0,0) with r = 1 and a ray from (−2,0) along (1,0) give q =
            // 0, b = 0, A = 1, B = 0, C = −1 and roots x = ±1.
            float q = pLine.Dir.y/pLine.Dir.x;
            float b = (-q) * px + py;
                
            float A = 1 + q * q;
            float B = (-2) * x1 + 2 * (q * b) - (2 * q) * y1;
            float C = x1*x1 + b * b - 2 * (y1 * b) + y1 * y1 - r*r;

            float vsqrt = B*B - 4 * A * C;            
            float bsqrt = Mathf.Sqrt(vsqrt);

            x2 = (-B + bsqrt)/(2 * A);
            y2 = q * x2 + b;
                
            x3 = (-B - bsqrt)/(2 * A);
            y3 = q * x3 + b;
        }


        Vector2 vCross1 = new Vector2(x2, y2);
        Vector2 vCross2 = new Vector2(x3, y3);

        Vector2 vD1 = vCross1 - pLine.Point0;
        Vector2 vD2 = vCross2 - pLine.Point0;
        
        // Each hit is projected onto Dir from the ray start, giving its signed position along the
        // ray scaled by Dir's length; in the example d1 = 3 and d2 = 1.
        float d1 = Vector2.Dot(pLine.Dir, vD1);
        float d2 = Vector2.Dot(pLine.Dir, vD2);
    

        // Values within MinE are snapped to zero, so a ray starting on the rim falls into the
        // start-point branches below.
        d1 = Mathf.Abs(d1) <= NConstValue.MinE ? 0 : d1;
        d2 = Mathf.Abs(d2) <= NConstValue.MinE ? 0 : d2;

        // Both hits ahead: the nearest, here (−1,0) at 1. Both behind: a miss. One at the start
        // and one ahead: the ahead hit. One at the start and one behind: the ray leaves the circle
        // (ERCT_Out). Opposite signs: the ray starts inside, and the forward hit point is
        // returned.
        if(d1 > 0 && d2 > 0)
        {
            vPoint = (d1 < d2 ? vCross1 : vCross2);
            fDistance = (d1 < d2 ? d1 : d2);
            eRCT = ERayCircleType.ERCT_Intersect;
            return true;
        }
        else if(d1 < 0 && d2 < 0)
        {
            eRCT = ERayCircleType.ERCT_None;
            return false;
        }
        else if((d1 == 0 && d2 > 0) ||(d2 == 0 && d1 > 0))
        {
            vPoint = (d1 > 0 ? vCross1 : vCross2);
            fDistance = (d1 > 0 ? d1 : d2);
            eRCT = ERayCircleType.ERCT_Intersect;
            return true;
        }
        else if((d1 == 0 && d2 < 0) ||(d2 == 0 && d1 < 0))
        {
            eRCT = ERayCircleType.ERCT_Out;
            return false;
        }
        else if(d1 * d2 < 0)
        {
            vPoint = (d1 > 0 ? vCross1 : vCross2);
            fDistance = (d1 > 0 ? d2 : d2);
            eRCT = ERayCircleType.ERCT_Intersect;
            return true;
        }

        NDebug.LogError("CrossPointWithRay is wrong!");

        eRCT = ERayCircleType.ERCT_None;
        return false;
    }
}
