/*
 * Draws the aiming guide for a launched actor: an arrow sized by the drag, a first line from the
 * actor, a corner marker at the first qualifying cross point of the predicted path, and a second
 * line leaving that corner. Init caches the materials, sizes the corner to the actor's diameter
 * and hides everything. Each Draw(vDir, ...) call sizes the arrow first and shows the guide only
 * when the arrow scale reaches 1. It then scans the cross points according to the move type and
 * returns the corner index through the ref argument. ECPT_Diff points turn parts red.
 */
using UnityEngine;

public sealed class NGuideItem : MonoBehaviour
{
    #region public member
    public Transform m_pLine0;
    public Transform m_pLine1;
    public Transform m_pCorner;

    public Transform m_pArrow;
    public Transform m_pArrowScale;

    public Color m_pRed = Color.red;
    public Color m_pWhite = Color.white;

    public Material m_pLine0Mat;
    public Material m_pLine1Mat;
    public Material m_pCornerMat;
    #endregion

    #region private member
    private EMoveType m_eMoveType;
    private NMoveInfo m_pMoveInfo;
    private float m_fDistance = 18.0f;
    /// <summary>
    /// The arrow stays hidden unless ShowArrow is set true.
    /// </summary>
    private bool m_bShowArrow = false;
    private bool m_bShowGuideLine = true;
    #endregion

    #region custom property
    public bool ShowArrow
    {
        set { m_bShowArrow = value; }
    }
    public bool ShowGuideLine
    {
        set { m_bShowGuideLine = value; }
    }
    #endregion

    #region public functions
	public void Init(NMoveInfo pMoveInfo, bool bShowGuideLine)
	{
        m_pMoveInfo = pMoveInfo;
        m_bShowGuideLine = bShowGuideLine;
		m_eMoveType = m_pMoveInfo.MoveType;

        m_pLine0Mat = m_pLine0.renderer.material;
        m_pLine1Mat = m_pLine1.renderer.material;
        m_pCornerMat = m_pCorner.renderer.material;

        // Scales the corner by the actor's diameter; a radius of 0.5 leaves it unchanged.
        m_pCorner.localScale *= 2 * pMoveInfo.Radius;
        DrawLine0(false);
        DrawLine1(false);
        DrawCorner(false);
        DrawArrow(false);
    }

    public void Draw(bool bDraw)
    {
        DrawLine0(bDraw);
        DrawLine1(bDraw);
        DrawCorner(bDraw);
        DrawArrow(bDraw);
    }

    /// <summary>
    /// DrawArrow reads m_pCorner.position before DrawGuideLine moves it, so the arrow uses the
    /// previous call's corner. The returned arrow scale is 0 when no arrow is drawn.
    /// </summary>
    public float Draw(Vector2 vDir, NMoveDynamic pMD, ref int iCornerIndex)
	{
        float fScale = DrawArrow(vDir);
        DrawGuideLine(fScale >= 1.0f, pMD, ref iCornerIndex);
        return fScale;
	}
    #endregion
    #region private functions
    private void DrawLine0(bool bDraw)
    {
        m_pLine0.gameObject.SetActive(bDraw);
    }
    private void DrawLine1(bool bDraw)
    {
        m_pLine1.gameObject.SetActive(bDraw);
    }
    private void DrawCorner(bool bDraw)
    {
        m_pCorner.gameObject.SetActive(bDraw);
    }
    private void DrawArrow(bool bDraw)
    {
        // With ShowArrow false the arrow is hidden regardless of bDraw.
        if (m_bShowArrow)
            m_pArrow.gameObject.SetActive(bDraw);
        else
            m_pArrow.gameObject.SetActive(false);
    }

    private void DrawGuideLine(bool bDraw, NMoveDynamic pMD, ref int iCornerIndex)
    {
        if (!bDraw)
        {
            DrawLine0(false);
            DrawLine1(false);
            DrawCorner(false);
            return;
        }
        var pCPs = pMD.CrossPoints;
        bool bCornerDraw = false;
        bool bLine1Draw = false;
        Vector2 vCenter = Vector2.zero;
        Vector2 vDir = Vector2.zero;

        // Colours are reset to white on every call before any red is applied.
        m_pLine0Mat.SetColor("_Color", m_pWhite);
        m_pLine1Mat.SetColor("_Color", m_pWhite);
        m_pCornerMat.SetColor("_Color", m_pWhite);

        // bDiff covers only points scanned up to and including the corner, because the loop stops
        // there.
        bool bDiff = false;
        for (int i = 0; i < pCPs.Length; ++i)
        {
            if (pCPs[i].Type == ECrossPointType.ECPT_Diff)
            {
                        bDiff = true;
            }
            switch (m_eMoveType)
            {
                // Bounce makes a corner at the first Scene or Diff point, with the second line
                // aimed at the next point, so such a point must not be last. A Diff corner is red.
                case EMoveType.EMT_Bounce:
                    if (pCPs[i].Type == ECrossPointType.ECPT_Scene
                        || pCPs[i].Type == ECrossPointType.ECPT_Diff)
                    {
                        iCornerIndex = i;
                        bCornerDraw = true;
                        vCenter = pCPs[i].Point;
                        bLine1Draw = true;
                        vDir = pCPs[i + 1].Point - vCenter;
                        if (pCPs[i].Type == ECrossPointType.ECPT_Diff)
                        {
                            m_pCornerMat.SetColor("_Color", m_pRed);
                        }
                    }
                    break;
                // Intersect makes a corner only at a Scene point. If a Diff point came earlier,
                // both lines turn red.
                case EMoveType.EMT_Intersect:
                    if (pCPs[i].Type == ECrossPointType.ECPT_Scene)
                    {
                        iCornerIndex = i;
                        bCornerDraw = true;
                        vCenter = pCPs[i].Point;
                        bLine1Draw = true;
                        vDir = pCPs[i + 1].Point - vCenter;
                        if (bDiff)
                        {
                            m_pLine0Mat.SetColor("_Color", m_pRed);
                            m_pLine1Mat.SetColor("_Color", m_pRed);
                        }
                    }
                    break;
                // Stick: a Scene point gets a corner with a second line, while a Diff point gets a
                // red corner and no second line.
                case EMoveType.EMT_Stick:
                    if (pCPs[i].Type == ECrossPointType.ECPT_Scene)
                    {

                        iCornerIndex = i;
                        bCornerDraw = true;
                        vCenter = pCPs[i].Point;
                        bLine1Draw = true;
                        vDir = pCPs[i + 1].Point - vCenter;
                    }
                    else if (pCPs[i].Type == ECrossPointType.ECPT_Diff)
                    {
                        iCornerIndex = i;
                        bCornerDraw = true;
                        vCenter = pCPs[i].Point;
                        bLine1Draw = false;
                        m_pCornerMat.SetColor("_Color", m_pRed);
                    }
                    break;
            }
            if (bCornerDraw)
                break;
        }

        if (bCornerDraw)
        {
            m_pCorner.position = new Vector3(vCenter.x, 0, vCenter.y);
            float fDis = Vector2.Distance(vCenter, base.transform.position.ToV2());
            // The first line is clipped where it reaches the corner edge, one radius short of the
            // corner centre.
            m_pLine0Mat.SetFloat("_ClipRatio", (fDis - m_pMoveInfo.Radius) / m_fDistance);
        }
        if (bLine1Draw)
        {
            DrawLine1(true);
            float fAngle = 0;
            // Vector2.Angle is unsigned (0 to 180), so a negative x maps to 360 minus the angle.
            // Example: vDir (-1, 0) gives 270.
            if (vDir.x >= 0)
            {
                fAngle = Vector2.Angle(Vector2.up, vDir);
            }
            else
            {
                fAngle = 360 - Vector2.Angle(Vector2.up, vDir);
            }
			// The second line starts one radius past the corner along vDir.
			var vP1 = vCenter + vDir.normalized * m_pMoveInfo.Radius;
            m_pLine1.position = vP1.ToV3();
            m_pLine1.eulerAngles = new Vector3(0, fAngle, 0);
        }
        else
        {
            DrawLine1(false);
        }

        if (m_bShowGuideLine)
        {
            // Falloff is 0 when the path stops at a corner or meets a Diff point. Otherwise the
            // line is unclipped (ratio 1) and fades with falloff 0.02.
            if (bDiff || bCornerDraw)
                m_pLine0.renderer.material.SetFloat("_FallOff", 0f);
            else
            {
                m_pLine0Mat.SetFloat("_ClipRatio", 1);
                m_pLine0.renderer.material.SetFloat("_FallOff", 0.02f);
            }
            DrawLine0(bDraw);
            // With no Diff point and no corner, the corner is hidden. With a Diff point but no
            // corner, it keeps its previous visibility.
            if (!bDiff)
            {
                DrawCorner(false);
            }
            if (bCornerDraw)
            {
                DrawCorner(true);
            }
        }
        else
        {
            DrawLine0(false);
            DrawLine1(false);
            DrawCorner(false);
        }
    }

    /// <summary>
    /// fD is the world distance from the actor to a point one radius short of the corner. When fD
    /// is below MinWorldDistance and the drag is long enough, the scale is 1. Otherwise the scale
    /// blends from 1 toward fD by the squared drag over the squared on-screen corner distance,
    /// clamped to 1 and times ArrowScaleRatio. Example: fD 6 with a ratio of 0.5 gives 3.5. A drag
    /// at or below MinScreenDistance hides the arrow and returns 0.
    /// </summary>
    private float DrawArrow(Vector2 vDir)
    {
        bool bDraw = false;
        float fArrowScale = 0;
        float fSqD = vDir.sqrMagnitude;
        Vector2 vEnd = m_pCorner.position.ToV2() - vDir.normalized * m_pMoveInfo.Radius;
        Vector2 vBeginPos = this.transform.position.ToV2();
        float fD = (vEnd - vBeginPos).magnitude;
        if (fD < NGlobal.ParameterInfo.MinWorldDistance)
        {
            if (fSqD > NGlobal.ParameterInfo.MinScreenDistance)
            {
                bDraw = true;
                fArrowScale = 1;
            }
        }
        // scale
        else
        {
            if (fSqD > NGlobal.ParameterInfo.MinScreenDistance)
            {
                bDraw = true;
                Vector3 pScreenEnd = Camera.main.WorldToScreenPoint(m_pCorner.position);
                Vector3 pScreenBegin = Camera.main.WorldToScreenPoint(
                    transform.position);

                float fSD = (new Vector2(pScreenEnd.x, pScreenEnd.y)
                              - new Vector2(pScreenBegin.x, pScreenBegin.y)).sqrMagnitude;
                float fRatio = Mathf.Clamp01(fSqD / fSD)
					* NGlobal.ParameterInfo.ArrowScaleRatio;
                fArrowScale = Mathf.Lerp(1.0f, fD, fRatio);
            }
            else
            {
                bDraw = false;
            }
        }
        if (bDraw)
        {
            DrawArrow(true);
            Vector3 pScale = m_pArrow.transform.localScale;
            pScale.z = fArrowScale;
            m_pArrow.transform.localScale = pScale;
            // A stretched arrow sets the inner part's z scale to ArrowScale; otherwise the inner
            // part is reset to unit scale.
            if (fArrowScale > 1)
                m_pArrowScale.transform.localScale = new Vector3(1, 1, NGlobal.ParameterInfo.ArrowScale);
            else
                m_pArrowScale.transform.localScale = Vector3.one;
        }
        else
        {
            DrawArrow(false);
        }
        return fArrowScale;
    }
    #endregion
}
