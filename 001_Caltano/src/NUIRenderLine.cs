/*
 * Builds a flat strip mesh between two points. DrawLine rebuilds one reused Mesh from four
 * vertices, four UVs and two triangles, adding MeshFilter and MeshRenderer on demand. With uvAnim
 * set, Update shifts the U coordinates each frame so the texture scrolls along the line.
 */
using UnityEngine;

public class NUIRenderLine : MonoBehaviour {

    public Material lineMaterial;

    Mesh lineMesh;

	private Vector3[] vertices = {Vector3.zero
									, Vector3.zero
									, Vector3.zero
									, Vector3.zero};
    private Vector2[] uvs = {new Vector2(0,0), new Vector2(0,1), new Vector2(1,0), new Vector2(1,1)};
	private int[] tringles = {0,1,2,1,3,2};

	public bool uvAnim = false;

    public NUIRenderLine()
    {

    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    	if (!uvAnim)
    	{
    		return;
    	}

    	Mesh mesh = GetMesh();
    	for (int i=0;i<uvs.Length;i++)
    	{
    		// The shift is 0.005 per frame, so the scroll speed follows the frame rate.
    		uvs[i].x += 0.005f;
    	}
    	mesh.vertices = vertices;
    	mesh.triangles = tringles;
        mesh.uv = uvs;
    }

    Mesh GetMesh()
    {
        if (lineMesh == null)
        {
            lineMesh = new Mesh();
        }

        // The mesh is cleared on every call, so each caller must set vertices, triangles and uv
        // again, as Update and DrawLine do.
        lineMesh.Clear();

        return lineMesh;
    }

    MeshFilter GetMeshFilter()
    {
        MeshFilter meshFilter = gameObject.GetComponent<MeshFilter>();

        if (meshFilter == null)
        {
            meshFilter = gameObject.AddComponent<MeshFilter>();
        }
        return meshFilter;
    }

    MeshRenderer GetMeshRenderer()
    {
        MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();

        if (meshRenderer == null)
        {
            meshRenderer = gameObject.AddComponent<MeshRenderer>();
        }
        
        return meshRenderer;
    }
    



    public void DrawLine(Vector3 start_, Vector3 end_, float width, int depth = 0)
    {

        Mesh mesh = GetMesh();
         
		Vector3 dir = end_ - start_;

		float length = dir.magnitude;

		// When start equals end, the direction normalizes to zero and all four corners collapse
		// onto one point.
		dir.Normalize();

		// The offset is perpendicular in the XY plane, so the strip is 2 × width wide. From (0,0)
		// to (10,0) with width 1, the corners are (0,-1), (0,1), (10,-1) and (10,1).
		Vector3 delta = new Vector3(-dir.y * width, dir.x * width, 0); 


		vertices[0] = start_ - delta;
		vertices[1] = start_ + delta;
		vertices[2] = end_ - delta;
		vertices[3] = end_ + delta;


        for (int i = 0; i < vertices.Length; ++i)
        {
            // Depth overwrites z on every corner, flattening the strip at that depth.
            vertices[i].z = depth;
        }

		uvs[0].x = 0;
		uvs[1].x = 0;
		// U runs from 0 to length / width / 2, which is 5 in that example, so the U range grows
		// with the line's length.
		uvs[2].x = length/width/2;
		uvs[3].x = uvs[2].x;

        mesh.vertices = vertices;
        mesh.triangles = tringles;
        mesh.uv = uvs;
        mesh.RecalculateNormals();
        mesh.RecalculateBounds();
        mesh.Optimize();

        MeshFilter meshFilter = GetMeshFilter();
        MeshRenderer meshRenderer = GetMeshRenderer();

        meshFilter.mesh = mesh;

    }

    public void SetRenderQueue( int queue )
    {
        // A MeshRenderer is created first if the object has none.
        GetMeshRenderer().material.renderQueue = queue;
    }

    public void SetMaterial( Material mat )
    {
        GetMeshRenderer().material = mat;
    }

}
