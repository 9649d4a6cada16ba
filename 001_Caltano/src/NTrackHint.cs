// The game's aim hint: marks along a hero's predicted track and at its end point.
using System.Collections.Generic;
using UnityEngine;

public class NTrackHint : MonoBehaviour
{
    // Template of one mark on the track, copied as needed.
    public GameObject m_pTrackPoint;
    public GameObject m_pEndPoint;

    private List<GameObject> m_pPoints = new List<GameObject>();

    /// <summary>
    /// Every pooled mark and the end point are hidden first. A call with bShow false, or with null
    /// or empty cross points, clears the hint, and leftover marks from a longer earlier track stay
    /// hidden.
    /// </summary>
    public void ShowTrack(bool bShow, bool bShowTrack, bool bShowEndPoint, NCrossPoint[] pCrossPoints)
    {
        for (int i = 0; i < m_pPoints.Count; i++)
        {
            m_pPoints[i].SetActive(false);
        }
        if (m_pEndPoint != null)
        {
            m_pEndPoint.SetActive(false);
        }
        if (!bShow || pCrossPoints == null || pCrossPoints.Length == 0)
        {
            return;
        }
        if (bShowTrack && m_pTrackPoint != null)
        {
            for (int i = 0; i < pCrossPoints.Length; i++)
            {
                // Point grows the pool so that index i exists, reusing marks created by earlier
                // calls.
                GameObject pPoint = Point(i);
                pPoint.transform.position = pCrossPoints[i].ShowPoint.ToV3();
                pPoint.SetActive(true);
            }
        }
        if (bShowEndPoint && m_pEndPoint != null)
        {
            // The end point sits on the last cross point's ShowPoint and can be shown even when
            // the track marks are not.
            m_pEndPoint.transform.position = pCrossPoints[pCrossPoints.Length - 1].ShowPoint.ToV3();
            m_pEndPoint.SetActive(true);
        }
    }

    private GameObject Point(int iIndex)
    {
        // Copies the template until the pool covers iIndex; e.g. holding 2 marks, index 4 creates
        // 3 more. Copies are parented to this object and kept.
        while (m_pPoints.Count <= iIndex)
        {
            GameObject pPoint = Instantiate(m_pTrackPoint) as GameObject;
            pPoint.transform.parent = transform;
            m_pPoints.Add(pPoint);
        }
        return m_pPoints[iIndex];
    }
}
