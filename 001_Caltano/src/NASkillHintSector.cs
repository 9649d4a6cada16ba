/*
 * Draws a flat sector of a given radius and angle. It rebuilds a fan mesh inside a unit square,
 * turns two side pieces to the sector's edges, and scales the object by the radius. SetPara sets
 * the scale, the child rotation, the angle and the textures. Setting Angle on its own rebuilds the
 * mesh and the sides.
 */
using UnityEngine;

public class NASkillHintSector : NASkillHintShape
{
	public Texture2D[] m_pSideTextures;

	public Transform m_pSector;
	public MeshFilter m_pMF;

	public Transform m_pLeftSide;
	public Transform m_pRightSide;

	private Mesh m_pMesh;

	/// <summary>
	/// Half of the full sector angle, in degrees.
	/// </summary>
	private float m_fSemiAngle;

	public float Angle
	{
		set
		{
			m_fSemiAngle = value / 2;

			if(m_pMesh == null)
			{
				m_pMesh = m_pMF.mesh;
			}

			FillSide();

			// Up to a half angle of 45, the edges meet the far line z=1; an angle of 60 puts them
			// at x = tan 30 ≈ 0.577. Between 45 and 90 the edges meet x=±1 instead; an angle of
			// 120 puts them at z = tan 30 ≈ 0.577. Above 90 the mesh is left as it was.
			if(m_fSemiAngle <= 45)
			{
				float fRatio = Mathf.Tan(m_fSemiAngle * Mathf.Deg2Rad);
				FillSectorA(fRatio);
			}
			else if(m_fSemiAngle > 45 && m_fSemiAngle <= 90)
			{
				float fRatio = Mathf.Tan((90 - m_fSemiAngle) * Mathf.Deg2Rad);
				FillSectorB(fRatio);
			}
		}
	}

	public Color Col
	{
		set
		{
			foreach(Material mat in m_pMats)
			{
				mat.SetColor("_Color", value);
			}
		}
	}

    /// <summary>
    /// Cached first element from Childs(), turned by fRot about Y.
    /// </summary>
    Transform m_pChild;
	public void SetPara(float fRadius, 
						float fAngle, 
						Color pColor, 
						string sTex,
						string sSideTex,
						float fRot)
	{
		transform.localScale = new Vector3(fRadius, 1, fRadius);
		if(m_pChild == null)
		{
			m_pChild = transform.Childs()[0];
		}
		m_pChild.localEulerAngles = new Vector3(0, fRot, 0);
		Angle = fAngle;

		Texture2D pRetTex = FindTexture(sTex);
		// The side texture is looked up in m_pSideTextures, not in m_pTextures.
		Texture2D pRetSideTex = FindTexture(sSideTex, m_pSideTextures);

		SetMaterial(pColor, pRetTex);
		// Runs after SetMaterial, so materials whose name contains "mofaxian" take the side
		// texture in place of the main one.
		foreach(Material mat in m_pMats)
		{
			if(mat.name.Contains("mofaxian"))
				mat.SetTexture("_MainTex", pRetSideTex);
		}
	}

	/// <summary>
	/// Sits 0.11 below the given position.
	/// </summary>
	public override void SetPos(Vector3 vPos)
	{
		base.SetPos(vPos);
		transform.localPosition -= new Vector3(0, 0.11f, 0);
	}


	private void OnDestroy()
	{
		if(m_pMesh != null)
		{
			m_pMesh.Clear();
		}
	}




	/// <summary>
	/// The side pieces sit at yaws of 180 minus and plus the half angle, tilted -90 about X.
	/// </summary>
	void FillSide()
	{
		m_pLeftSide.localEulerAngles = new Vector3(-90f, 180 - m_fSemiAngle, 0);
		m_pRightSide.localEulerAngles = new Vector3(-90, 180 + m_fSemiAngle, 0);
	}
	/// <summary>
	/// The apex and three points on z=1 form two triangles fanned from the apex; both outer corners
	/// get fRatio as their U.
	/// </summary>
	void FillSectorA(float fRatio)
	{
		Vector3[] vertices = new Vector3[4];
		vertices[0] = new Vector3(0, 0, 0);
		vertices[1] = new Vector3(-fRatio, 0, 1);
		vertices[2] = new Vector3(0, 0, 1);
		vertices[3] = new Vector3(fRatio, 0, 1);

		int[] triangles = new int[6];
		triangles[0] = 0;
		triangles[1] = 1;
		triangles[2] = 2;
		triangles[3] = 2;
		triangles[4] = 3;
		triangles[5] = 0;

		Vector2[] uv = new Vector2[4];
		uv[0] = new Vector2(0, 0);
		uv[1] = new Vector2(fRatio, 1);
		uv[2] = new Vector2(0, 1);
		uv[3] = new Vector2(fRatio, 1);

		// Cleared first because triangles left over from FillSectorB refer to vertices 4 and 5,
		// which a four-vertex array lacks.
		m_pMesh.Clear();
		m_pMesh.vertices = vertices;
		m_pMesh.triangles = triangles;
		m_pMesh.uv = uv;
	}

	/// <summary>
	/// Six vertices: the apex, the edge point on x=-1, the two far corners and the centre on z=1,
	/// and the edge point on x=1. Four triangles fan out from the apex.
	/// </summary>
	void FillSectorB(float fRatio)
	{
		Vector3[] vertices = new Vector3[6];
		vertices[0] = new Vector3(0, 0, 0);
		vertices[1] = new Vector3(-1, 0, fRatio);
		vertices[2] = new Vector3(-1, 0, 1);
		vertices[3] = new Vector3(0, 0, 1);
		vertices[4] = new Vector3(1, 0, 1);
		vertices[5] = new Vector3(1, 0, fRatio);

		int[] triangles = new int[12];
		triangles[0] = 0;
		triangles[1] = 1;
		triangles[2] = 2;
		triangles[3] = 2;
		triangles[4] = 3;
		triangles[5] = 0;
		triangles[6] = 0;
		triangles[7] = 3;
		triangles[8] = 4;
		triangles[9] = 4;
		triangles[10] = 5;
		triangles[11] = 0;

		Vector2[] uv = new Vector2[6];
		uv[0] = new Vector2(0, 0);
		uv[1] = new Vector2(1, fRatio);
		uv[2] = new Vector2(1, 1);
		uv[3] = new Vector2(0, 1);
		uv[4] = new Vector2(1, 1);
		uv[5] = new Vector2(1, fRatio);

		m_pMesh.vertices = vertices;
		m_pMesh.triangles = triangles;
		m_pMesh.uv = uv;
	}
}
