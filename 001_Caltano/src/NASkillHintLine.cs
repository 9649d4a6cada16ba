/*
 * Builds a flat strip mesh along a sequence of cross points to preview a path, with one quad per
 * consecutive pair of points, and puts a dot at the last point kept. SetPara must run first: it
 * takes the mesh from the MeshFilter and colors the materials and the dot. SetLine then rebuilds
 * the whole mesh on each call. Whether the strip fades toward its end sets the shader's _FadeOut
 * value and decides whether the end dot shows.
 */
using UnityEngine;
using System.Collections.Generic;

public class NASkillHintLine : NASkillHintShape
{
	public MeshFilter m_pMF;
	private Mesh m_pMesh;

	/// <summary>
	/// Half the strip width, so each quad is 0.1 across.
	/// </summary>
	private float m_fSemiWidth = 0.05f;

	public Renderer m_pEndDotRenderer;	// 终点圆点


	public void SetPara(Color pColor)
	{
		if(m_pMesh == null)
		{
			m_pMesh = m_pMF.mesh;
		}
		m_pMesh.Clear();
		SetMaterial(pColor, null);
		m_pEndDotRenderer.material.SetColor("_Color", pColor);
	}

	/// <summary>
	/// Needs at least one point, because the last kept point is read to place the dot. Returns true
	/// when the end dot is shown, which is exactly when no fade is applied.
	/// </summary>
	public bool SetLine(int iLength, NCrossPoint[] pCPs)
	{
		transform.position = Vector3.zero;
		transform.localPosition -= new Vector3(0, 0.03f, 0);

		// 检查预测, 确定路线点
		List<NCrossPoint> pFrags = new List<NCrossPoint>();
		// With iLength 1, collection stops after the first ECPT_Diff point and keeps that point;
		// otherwise every point is kept. The fade flag holds only when iLength is 1 and no
		// ECPT_Diff point came before the last point, so nothing was cut off.
		for(int i = 0; i < pCPs.Length; i++)
		{
			pFrags.Add(pCPs[i]);
			if(pCPs[i].Type == ECrossPointType.ECPT_Diff && iLength == 1)
			{
				break;
			}
		}


		/// 确定是否颜色渐变, 以及设置三角线条
		// 是否需要渐变
		bool bFade = (iLength == 1 && pFrags.Count == pCPs.Length);

		// 填充mesh
		List<Vector3> pVerticeList = new List<Vector3>();
		List<int> pTriangleList = new List<int>();
		List<Vector2> pUVList = new List<Vector2>();
		// 四个一个块, 设置每一段的四个点
		float fStartUV = 0;
		// Each pass draws the quad from point i-1 to point i and passes its end V coordinate to
		// the next pass, so the texture runs on along the strip; N points give N-1 quads.
		for(int i = 1; i < pFrags.Count; i++)
		{
			fStartUV = DrawFragment(i - 1, 
									pFrags[i - 1], 
									pFrags[i],	
									ref pVerticeList,
									ref pTriangleList,
									ref pUVList, 
									fStartUV);
		}

		// Cleared before assigning so that old triangle indices never point past a shorter new
		// vertex array.
		m_pMesh.Clear();
		m_pMesh.vertices = pVerticeList.ToArray();
		m_pMesh.triangles = pTriangleList.ToArray();
		m_pMesh.uv = pUVList.ToArray();

		foreach(Material mat in m_pMats)
		{
			mat.SetFloat("_FadeOut", bFade ? 1 : 0);
		}

		// The end dot sits 0.1 below the last kept point.
		m_pEndDotRenderer.transform.position = pFrags[pFrags.Count - 1].Point.ToV3(0) - new Vector3(0, 0.1f, 0);
		m_pEndDotRenderer.gameObject.SetActive(!bFade);

		return !bFade;
	}

	/// <summary>
	/// Hides the end dot at once on deactivation, while the base class fades the strip out over
	/// time.
	/// </summary>
	public override void SetActive(bool bActive)
	{
		base.SetActive(bActive);
		if(bActive == false)
		{
			m_pEndDotRenderer.gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// Side offsets come from the start point's velocity direction, not from the vector between the
	/// two points, so both ends of a quad are shifted the same way. Triangle indices are offset by
	/// four per fragment: fragment 2 uses vertices 8 to 11, giving triangles 8,10,9 and 9,10,11. V
	/// advances by the end point's Distance over 150, so a Distance of 75 adds 0.5; the new V is
	/// returned.
	/// </summary>
	float DrawFragment(int iIndex, NCrossPoint pStart, NCrossPoint pEnd, 
		ref List<Vector3> pVerticeList, ref List<int> pTriangleList,
		ref List<Vector2> pUVList, float fStartUV)
	{
		Vector2 vStart = pStart.Point;
		Vector2 vEnd = pEnd.Point;

		Vector2 vForward = pStart.Velocity.normalized;
		Vector2 vRight = vForward.Rotate(90);
		Vector2 vLeft = vForward.Rotate(-90);

		Vector2 v1 = new Vector2(vRight.x * m_fSemiWidth, vRight.y * m_fSemiWidth);
		Vector2 v2 = new Vector2(vLeft.x * m_fSemiWidth, vLeft.y * m_fSemiWidth);

		Vector2 v1FrontStart = vStart + v1;
		Vector2 v2FrontStart = vStart + v2;
		Vector2 v1FrontEnd = vEnd + v1;
		Vector2 v2FrontEnd = vEnd + v2;

		pVerticeList.Add(v1FrontStart.ToV3(0));
		pVerticeList.Add(v2FrontStart.ToV3(0));
		pVerticeList.Add(v1FrontEnd.ToV3(0));
		pVerticeList.Add(v2FrontEnd.ToV3(0));

		pTriangleList.Add(0 + iIndex * 4);
		pTriangleList.Add(2 + iIndex * 4);
		pTriangleList.Add(1 + iIndex * 4);
		pTriangleList.Add(1 + iIndex * 4);
		pTriangleList.Add(2 + iIndex * 4);
		pTriangleList.Add(3 + iIndex * 4);

		float fUVMult = pEnd.Distance / 150f;
		float fRetUV = fStartUV + fUVMult;
		pUVList.Add(new Vector2(0, fStartUV));
		pUVList.Add(new Vector2(1, fStartUV));
		pUVList.Add(new Vector2(0, fRetUV));
		pUVList.Add(new Vector2(1, fRetUV));

		return fRetUV;
	}

	/// <summary>
	/// Runs only the fade and not the base breathing, so the line keeps its alpha once it has faded
	/// in.
	/// </summary>
	protected override void Update()
	{
		FadeInOut();
	}



	/// <summary>
	/// Empties the mesh taken from the MeshFilter; nothing happens if SetPara never ran.
	/// </summary>
	private void OnDestroy()
	{
		if(m_pMesh != null)
		{
			m_pMesh.Clear();
		}
	}
}
