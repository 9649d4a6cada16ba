/*
 * Manages a boss's weak circles, whose index groups change each turn. Init stores one index array
 * per pattern. Each TurnReset picks a pattern by turn count, splits it into runs of consecutive
 * indices, gives each run to the next circle, and marks only those circles valid before computing
 * their sectors. Show, hide and hit tests touch valid circles only.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class NBossWeakPoint : MonoBehaviour
{
    public NWeakCircle[] m_pWeakCircles;
    public Transform[] m_pFragments;
    public Transform[] m_pPoints;

    private int[][] m_pWeakIndexs;

    public void Init(int[][] pWeakIndexs)
    {
        m_pWeakIndexs = pWeakIndexs;
    }

    public void TurnReset()
    {
        if (m_pWeakIndexs == null)
            return;

        TurnResetCurWeakCircle();
    }

    public void ShowWeak(bool bShow)
    {
        foreach(var item in m_pWeakCircles)
        {
            if (item.Valid)
                item.Show(bShow);
        }
    }

    public void ShowWeakCircle(bool bShow)
    {
        foreach (var item in m_pWeakCircles)
        {
            if (item.Valid)
                item.gameObject.SetActive(bShow);
        }
    }

    public void Hide()
    {
        foreach(var item in m_pWeakCircles)
        {
            if (item.Valid)
                item.Hide();
        }
    }

    /// <summary>
    /// A circle counts as hit when the distance between centres is at most the sum of the radii.
    /// Example: a point of radius 1 that is 2.5 from a circle of radius 1.5 hits it. The indices
    /// are always replaced, with an empty array on no hit.
    /// </summary>
    public bool IsWillHitWeakCircle(Vector2 vPoint, float fRadius, ref int[] pWillHitWeakCircleIndexs)
    {
        List<int> pList = new List<int>();
        for (int i = 0; i < m_pWeakCircles.Length; ++i)
        {
            if (!m_pWeakCircles[i].Valid)
                continue;
            float fDis = Vector2.Distance(vPoint, m_pWeakCircles[i].Center);
            if (fDis <= fRadius + m_pWeakCircles[i].Radius)
            {
                pList.Add(i);
            }
        }
        pWillHitWeakCircleIndexs = pList.ToArray();
        if (pWillHitWeakCircleIndexs.Length > 0)
            return true;
        else
            return false;
    }

    private void TurnResetCurWeakCircle()
    {
        // invalid all
        foreach (var item in m_pWeakCircles)
            item.Valid = false;
        // get bosscircleindex
        int iIndex = NGlobal.MPhase.TurnCount % m_pWeakIndexs.Length;
        // With 3 patterns, turn 4 uses pattern 1.
        int[] pIndexs = m_pWeakIndexs[iIndex];
        
        // init current bosscircle
        int iCircleIndex = 0;
        NWeakCircle pCurCircle = m_pWeakCircles[iCircleIndex];
        pCurCircle.Valid = true;
        int i;
        // Each break in consecutive values starts the next circle. Example: [2,3,4,7,8] gives
        // circle 0 the values 2,3,4 and circle 1 the values 7,8. The pattern must be non-empty and
        // have no more runs than there are circles.
        for (i = 0; i < pIndexs.Length - 1; ++i)
        {
            pCurCircle.WeakIndexList.Add(pIndexs[i]);
            if (pIndexs[i + 1] != pIndexs[i] + 1)
            {
                pCurCircle.Valid = true;
                ++iCircleIndex;
                pCurCircle = m_pWeakCircles[iCircleIndex];
            }
        }
        pCurCircle.WeakIndexList.Add(pIndexs[i]);
        pCurCircle.Valid = true;

        // calculate circle angle & point list
        foreach(var item in m_pWeakCircles)
        {
            if (item.Valid)
            {
                // The sector is computed from the boss position and its x scale only.
                item.CalcSector(base.transform.position.ToV2(), base.transform.localScale.x);
                item.Fragments = m_pFragments;
                item.Point = m_pPoints;
            }
        }
    }
}
