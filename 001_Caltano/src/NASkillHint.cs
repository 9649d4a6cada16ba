/*
 * Shows the ground preview of an A skill, using shapes taken from inspector-assigned pools of
 * sector, circle, rect and scatter components, plus one drag line. Show rebuilds the per-stage
 * shape lists only when the skill ID changes. Before rebuilding, it returns the earlier shapes to
 * their pools by clearing their Used flag. On every call it then places the shapes from the cross
 * points: stand shapes at the first point, first-attack shapes at the first ECPT_Diff point, stop
 * shapes at the last point, and the range pair at the start and at the first Diff or Scene point.
 * Close only hides things, so the lists and their Used marks carry over to the next Show.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class NASkillHint : MonoBehaviour
{
    public NASkillHintSector[] m_pSectors;
    public NASkillHintCircle[] m_pCircles;
    public NASkillHintRect[] m_pRects;
    public NASkillHintScatter[] m_pScatters;
    public NASkillHintLine m_pLine;

    NActor m_pOwner;
    NASkillInfo m_pInfo;

    /// <summary>
    /// One list per stage, holding the pooled shapes currently assigned to it; Show and Close
    /// iterate all four.
    /// </summary>
    List<NASkillHintShape> m_pStandShowShapeList = new List<NASkillHintShape>();
    List<NASkillHintShape> m_pFirstAttackShowShapeList = new List<NASkillHintShape>();
    List<NASkillHintShape> m_pStopShowShapeList = new List<NASkillHintShape>();
    List<NASkillHintShape> m_pRangeShowShapeList = new List<NASkillHintShape>();

    public NActor Owner { set { m_pOwner = value; } }

    public void Show(NActor pOwner, NASkillInfo pInfo, NCrossPoint[] pCrossPoints)
    {
        // A call with the same skill ID skips the rebuild and only repositions the existing
        // shapes.
        if (m_pInfo == null || m_pInfo.ID != pInfo.ID)
        {
            m_pOwner = pOwner;
            m_pInfo = pInfo;

            // Releasing first lets FindHint hand out the same pooled components again for the new
            // skill.
            ReleaseHints(m_pStandShowShapeList);
            ReleaseHints(m_pFirstAttackShowShapeList);
            ReleaseHints(m_pStopShowShapeList);
            ReleaseHints(m_pRangeShowShapeList);

            if (m_pInfo.StandTypes != null)
            {
                m_pStandShowShapeList = KindHint(m_pInfo.StandTypes, m_pInfo.StandParams, m_pInfo.StandColors);
            }

            if (m_pInfo.FirstAttackTypes != null)
            {
                m_pFirstAttackShowShapeList = KindHint(m_pInfo.FirstAttackTypes, m_pInfo.FirstAttackParams, m_pInfo.FirstAttackColors);
            }

            if (m_pInfo.StopTypes != null)
            {
                m_pStopShowShapeList = KindHint(m_pInfo.StopTypes, m_pInfo.StopParams, m_pInfo.StopColors);
            }
            // 范围指示，总是Range + Range，前面是攻击范围，后面是预警范围
            if (m_pInfo.RangeTypes != null)
            {
                // Range entries share a single color, which is wrapped in an array so that
                // KindHint can read it by entry index.
                m_pRangeShowShapeList = KindHint(m_pInfo.RangeTypes, m_pInfo.RangeParams,new Color[] { m_pInfo.RangeColor });
            }
            // 设置拖动线颜色
            m_pLine.SetPara(m_pInfo.LineColor);
        }        

        // iLineType is 1 when first-attack shapes exist and -1 when stop shapes exist; stop wins
        // if both exist. At 0 the line is hidden and bShowLine stays true.
        bool bShowLine = true;

        int iLineType = 0;

        if (m_pFirstAttackShowShapeList.Count != 0)
        {
            iLineType = 1;
        }
        if (m_pStopShowShapeList.Count != 0)
        {
            iLineType = -1;
        }
        if (iLineType != 0)
        {
            // 设置拖动线
            bShowLine = m_pLine.SetLine(iLineType, pCrossPoints);
            
            m_pLine.SetActive(true);
        }
        else
        {
            m_pLine.SetActive(false);
        }
        

        foreach (NASkillHintShape pShape in m_pStandShowShapeList)
        {
            pShape.SetDir(pCrossPoints[0].Velocity);
            pShape.SetPos(pCrossPoints[0].Point.ToV3());

            pShape.SetActive(true);
        }

        foreach (NASkillHintShape pShape in m_pFirstAttackShowShapeList)
        {
            if (bShowLine)
            {
                // Searches from the second point for the first ECPT_Diff point and faces the shape
                // along the velocity of the point before it. If no such point exists, the shape
                // keeps its previous active state.
                for (int i = 1; i < pCrossPoints.Length; i++)
                {
                    if (pCrossPoints[i].Type == ECrossPointType.ECPT_Diff)
                    {
                        pShape.SetDir(pCrossPoints[i - 1].Velocity);
                        pShape.SetPos(pCrossPoints[i].Point.ToV3());

                        pShape.SetActive(true);
                        break;
                    }
                }
            }
            else
            {
                pShape.SetActive(false);
            }
        }

        foreach (NASkillHintShape pShape in m_pStopShowShapeList)
        {
            // Needs at least two cross points; the shape faces along the vector from the
            // second-last point to the last one.
            NCrossPoint pP0 = pCrossPoints[pCrossPoints.Length - 1];
            NCrossPoint pP1 = pCrossPoints[pCrossPoints.Length - 2];

            pShape.SetDir(pP0.Point - pP1.Point);
            pShape.SetPos(pP0.Point.ToV3());

            pShape.SetActive(true);
        }

        // 范围指示总是由两个shape组成
        if (m_pRangeShowShapeList.Count == 2)
        {
            m_pRangeShowShapeList[0].SetDir(pCrossPoints[0].Velocity);
            m_pRangeShowShapeList[0].SetPos(pCrossPoints[0].Point.ToV3());

            m_pRangeShowShapeList[0].SetActive(true);

            bool bFind = false;

            for (int i = 1; i < pCrossPoints.Length; i++)
            {
                if (pCrossPoints[i].Type == ECrossPointType.ECPT_Diff || pCrossPoints[i].Type == ECrossPointType.ECPT_Scene)
                {
                    m_pRangeShowShapeList[1].SetDir(pCrossPoints[i].Velocity);
                    m_pRangeShowShapeList[1].SetPos(pCrossPoints[i].Point.ToV3());

                    m_pRangeShowShapeList[1].SetActive(true);
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                m_pRangeShowShapeList[1].SetActive(false);
            }
        }
    }

    public void Close()
    {
        foreach (NASkillHintShape pShape in m_pStandShowShapeList)
        {
            pShape.SetActive(false);
        }

        foreach (NASkillHintShape pShape in m_pFirstAttackShowShapeList)
        {
            pShape.SetActive(false);
        }

        foreach (NASkillHintShape pShape in m_pStopShowShapeList)
        {
            pShape.SetActive(false);
        }

        foreach (NASkillHintShape pShape in m_pRangeShowShapeList)
        {
            pShape.SetActive(false);
        }

        m_pLine.SetActive(false);
    }

    /// <summary>
    /// Frees each shape for FindHint, hides it and empties the list. Shared by all four stage
    /// lists.
    /// </summary>
    void ReleaseHints(List<NASkillHintShape> pShapes)
    {
        foreach (NASkillHintShape pShape in pShapes)
        {
            pShape.Used = false;
            pShape.SetActive(false);
        }
        pShapes.Clear();
    }

    /// <summary>
    /// Linear scan that claims the first shape not yet marked Used, and returns null when every
    /// pool entry is taken.
    /// </summary>
    T FindHint<T>(T[] pShapes) where T : NASkillHintShape
    {
        foreach (T pShape in pShapes)
        {
            if (!pShape.Used)
            {
                pShape.Used = true;

                return pShape;
            }
        }

        return null;
    }

    /// <summary>
    /// Builds one entry per hint type, with pParams[i] holding that entry's strings and pColors[i]
    /// its color. Numbers are read with float.Parse and int.Parse, which use the current culture.
    /// Unknown types add nothing. An EHT_Range entry adds two shapes, so the list can be longer
    /// than the type array.
    /// </summary>
    List<NASkillHintShape> KindHint(EHintType[] pHintTypes, string[][] pParams, Color[]pColors)
    {
        List<NASkillHintShape> m_pShapeHintList = new List<NASkillHintShape>();

        for (int i = 0; i < pHintTypes.Length; i++)
        {
            switch (pHintTypes[i])
            {
                case EHintType.EHT_Circle: // 圆形，第一个是半径，第二个是蒙版
                    {
                        float fRadius = float.Parse(pParams[i][0]);
                        string sMaskTextureName = pParams[i][1];

                        NASkillHintCircle pCircle = FindHint<NASkillHintCircle>(m_pCircles);

                        pCircle.SetPara(fRadius,pColors[i],sMaskTextureName);

                        m_pShapeHintList.Add(pCircle);
                    }
                    break;
                case EHintType.EHT_Rect: // 矩形
                    {
                        float fLength = float.Parse(pParams[i][0]);
                        // Rect parameters in order: length, a count, a second length, the bottom
                        // width and the mask texture name.
                        int iBCount = int.Parse(pParams[i][1]);
                        float fBLength = float.Parse(pParams[i][2]);
                        // 材质蒙版为长方形分为4份，下半底部满，上半扣压
                        float fBBottomWidth = float.Parse(pParams[i][3]);

                        string sMaskTextureName = pParams[i][4];

                        NASkillHintRect pRect = FindHint<NASkillHintRect>(m_pRects);

                        pRect.SetPara(fLength, iBCount, fBLength,fBBottomWidth, pColors[i],sMaskTextureName);

                        m_pShapeHintList.Add(pRect);
                    }
                    break;
                case EHintType.EHT_Scatter://散射
                    {
                        float fRadius = float.Parse(pParams[i][0]);
                        string sMaskTextureName = pParams[i][1];

                        NASkillHintScatter pScatter = FindHint<NASkillHintScatter>(m_pScatters);

                        pScatter.SetPara(fRadius, pColors[i], sMaskTextureName);

                        m_pShapeHintList.Add(pScatter);
                    }
                    break;
                case EHintType.EHT_Sector://扇形
                    {
                        float fRadius = float.Parse(pParams[i][0]);// 半径
                        float fAngle = float.Parse(pParams[i][1]);// 半角度
                        string sMaskTextureName = pParams[i][2];// 蒙版
                        string sMaskFreezeTextureName = pParams[i][3];// 蒙版

                        // Sector parameters in order: radius, half angle, two mask names and an
                        // angle offset.
                        float fAngleFix = float.Parse(pParams[i][4]);// 偏移量
                        NASkillHintSector pSector = FindHint<NASkillHintSector>(m_pSectors);

                        pSector.SetPara(fRadius, fAngle,pColors[i], sMaskTextureName , sMaskFreezeTextureName, fAngleFix);

                        m_pShapeHintList.Add(pSector);
                    }
                    break;
                case EHintType.EHT_Range://范围编辑方式，两个圆。[0]为容错距离，[1]为大招有效范围
                    {
                        float fAttackRadius = float.Parse(pParams[i][0]);// 半径
                        float fRangeRadius = float.Parse(pParams[i][1]);// 范围半径
                        string sMaskTextureName = pParams[i][2];// 蒙版
                        string sMaskFreezeTextureName = pParams[i][3];// 蒙版


                        // Both range circles come from the circle pool and share one color. They
                        // differ in radius and mask: the first uses the first mask name, the
                        // second uses the freeze mask name.
                        NASkillHintCircle pCircleAttack = FindHint<NASkillHintCircle>(m_pCircles);

                        pCircleAttack.SetPara(fAttackRadius, pColors[i], sMaskTextureName);

                        m_pShapeHintList.Add(pCircleAttack);


                        NASkillHintCircle pCircleRange = FindHint<NASkillHintCircle>(m_pCircles);

                        pCircleRange.SetPara(fRangeRadius, pColors[i], sMaskFreezeTextureName);

                        m_pShapeHintList.Add(pCircleRange);
                    }
                    break;
                default:
                    break;
            }
        }

        return m_pShapeHintList;
    }
}
