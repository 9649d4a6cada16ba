/*
 * Builds a curved bar as an arc strip of quads around the object's origin and drives its fill
 * through a material float. Init must run first: it caches the mesh and material once, sets the
 * radius, scales the transform by its inverse and rebuilds the mesh. The Value setter writes only
 * to the cached material.
 */
using UnityEngine;

public class NUIBlood3D : MonoBehaviour {
	
	public MeshFilter m_pBloodMF;	
	Mesh m_pBloodMesh;
	Material m_pMat;
	
	float m_fAngle = 60;
	float m_fRadius = 1;
	float m_fWidth = 0.2f;
	
	int m_iSegment = 24;
	
	public float Value
	{
		set{
			// Stretches the value slightly around 1: 1 stays 1, 0 becomes -0.01 and 0.5 becomes
			// 0.495.
			float f = (value - 1)*1.01f + 1;
			m_pMat.SetFloat("_Value", f);
		}
	}
	
	public void Init(float fRadius)
	{
		if(m_pBloodMesh == null)
		{
			m_pBloodMesh = m_pBloodMF.mesh;
			m_pMat = m_pBloodMF.renderer.material;
		}
		
		m_fRadius = fRadius + 0.04f;
		
		transform.localPosition = Vector3.zero;
		transform.localScale = new Vector3(1/m_fRadius,1,1/m_fRadius);
		
		CreateMesh(m_pBloodMesh);
	}
	
	public void CreateMesh(Mesh pMesh)
	{
		Vector3[] verts = CreateVertices();
        int[] tris = CreateTriangles();
        Vector2[] uvs = CreateUVs();
		
		pMesh.Clear();
		pMesh.vertices = verts;
        pMesh.triangles = tris;
		pMesh.uv = uvs;
	}
	
    Vector3[] CreateVertices()
    {   
        // Two vertices per step over segments + 1 steps, so 24 segments give 50 vertices.
        int verticesCount = 4 + (m_iSegment - 1) * 2;   
        Vector3[] verts = new Vector3[verticesCount];
       
        int index = 0;
        // With the defaults the sweep runs from -30 to 30 in steps of 2.5. The inner point sits at
        // the radius and the outer one 0.2 further out.
        float angle = -m_fAngle/2f;
        float deltaAngle = m_fAngle/m_iSegment;     
        for(int i = 0; i < m_iSegment + 1; i++)
        {           
            Vector3 dir = (new Vector2(0,-1).Rotate(angle)).ToV3();
			Vector3 pos1 = dir * m_fRadius;
			Vector3 pos2 = dir * (m_fRadius + m_fWidth);
			
            verts[index] = pos1;
            verts[index + 1] = pos2;
            index += 2;
            angle += deltaAngle;
        }       
        return verts;
    }
 
    int[] CreateTriangles()
    {        
        int trianglesCount = m_iSegment * 6;          
        int[] tris = new int[trianglesCount];       
        int index = 0;
        for(int i = 0; i < m_iSegment; i++)
        {
            int offset = i * 2;
            // Each quad joins pair i (inner 0+offset, outer 1+offset) to pair i+1 (2+offset,
            // 3+offset) as two triangles.
            tris[index] = 0 + offset;
            tris[index + 1] = 3 + offset;
            tris[index + 2] = 1 + offset;
            tris[index + 3] = 0 + offset;
            tris[index + 4] = 2 + offset;
            tris[index + 5] = 3 + offset;
            index += 6;
        }
        return tris;
    }
 
    Vector2[] CreateUVs()
    {          
        int uvsCount = 4 + (m_iSegment - 1) * 2;
        Vector2[] uvs = new Vector2[uvsCount];
        int index = 0;
        float x = 0;
        float wStep = 1.0f/m_iSegment;
        for(int i = 0; i < m_iSegment + 1; i++)
        {   
            uvs[index] = new Vector2(x, 1);
            uvs[index+1] = new Vector2(x, 0);
            x += wStep;
            index += 2;
        }
        return uvs;
    }
	
	void OnDestroy()
	{
		if(m_pBloodMesh != null)
		{
			m_pBloodMesh.Clear();
		}
	}
	
}
