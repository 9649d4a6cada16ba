/*
 * Tracks one weak spot made of consecutive segments of a circle split into
 * NConstValue.WeakSegmentCount parts. CalcSector turns the first and last index in WeakIndexList
 * into a sector, whose Pedal point becomes Center and whose arc side halved becomes Radius. Set
 * WeakIndexList before Fragments and call CalcSector before Point, since each one reads state the
 * earlier step sets. Clearing Valid hides the fragments and marker and empties the list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public sealed class NWeakCircle : MonoBehaviour
{
	private List<int> m_pWeakIndexList = new List<int>();
	private Vector2 m_vCenter;
	private NSector m_pSector;
	private Transform[] m_pFragments;
	private Transform m_pPoint;
	private bool m_bValid;
	private float m_fRadius;

	public List<int> WeakIndexList { get { return m_pWeakIndexList; } set { m_pWeakIndexList = value; } }
	public Vector2 Center { get { return m_vCenter; } }
	public float Radius { get { return m_fRadius; } }
	public Transform[] Fragments
	{
		set
		{
			// Keeps only the transforms whose positions appear in the index list. For example,
			// list {2,3} over five transforms keeps elements 2 and 3.
			m_pFragments = value.Select((v, i) => new { i, v })
				.Where(f => m_pWeakIndexList.Contains(f.i))
				.Select(f => f.v).ToArray();
		}
	}
	public Transform[] Point
	{
		set
		{
			foreach (var pTF in value)
			{
				if (!pTF.gameObject.activeSelf)
				{
					// Claims the first inactive marker. If all are active, m_pPoint keeps its
					// previous value.
					m_pPoint = pTF;
					SetActive(true);
					m_pPoint.position = m_vCenter.ToV3();
					break;
				}
			}
		}
	}
	public bool Valid
	{
		get { return m_bValid; }
		set
		{
			m_bValid = value;

			if (m_bValid)
			{
				
			}
			else
			{
				if (m_pFragments != null)
				{
					foreach (Transform pTF in m_pFragments)
						pTF.gameObject.SetActive(false);
				}

				if (m_pPoint != null)
					SetActive(false);

				m_pWeakIndexList.Clear();
			}
		}
	}

	public void CalcSector(Vector2 vCenter, float fRadius)
	{
		Vector2 A = new Vector2(0, fRadius);
		Vector2 B, C;

		// Assumes a non-empty list in ascending order. For example, with 8 segments and list
		// {2,3}, B is A rotated by -90 degrees and C by -(3+1)*45 = -180 degrees.
		B = vCenter + A.Rotate(-m_pWeakIndexList[0] * 360.0f / NConstValue.WeakSegmentCount);
		C = vCenter + A.Rotate(-(m_pWeakIndexList[m_pWeakIndexList.Count - 1] + 1) * 360.0f / NConstValue.WeakSegmentCount);

		NLine AB, AC;
		AB = new NLine(vCenter, B);
		AC = new NLine(vCenter, C);

		m_pSector = new NSector(AB, AC);
		m_vCenter = m_pSector.Pedal();
		m_fRadius = m_pSector.ArcSide() / 2;
	}

	public void Show(bool bShow)
	{
		// Fragments must be set before Show or Hide is called, since m_pFragments is otherwise
		// null.
		foreach (Transform pTF in m_pFragments)
			pTF.gameObject.SetActive(bShow);
	}

	public void Hide()
	{
		foreach (Transform pTF in m_pFragments)
			pTF.gameObject.SetActive(false);

		if (m_pPoint != null)
			SetActive(false);
	}

	private void SetActive(bool bActive)
	{
		m_pPoint.gameObject.SetActive(bActive);
	}
}
