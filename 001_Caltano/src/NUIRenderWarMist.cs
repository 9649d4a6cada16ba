/*
 * Draws a fog overlay as one quad mesh and clears holes in it. Start copies the fog texture into a
 * writable RGBA32 texture that becomes the material's main texture, builds the quad and sets
 * _MistRadius. Each Update sends the world positions of every TweenPosition under the UIRoot to
 * the shader as _MistVector entries, with their count in _VectorLength. RevealFog edits only the
 * copied texture, lowering alpha inside an ellipse around a point, and reads warMistTex as the
 * reference alpha.
 */
using UnityEngine;


public class NUIRenderWarMist : MonoBehaviour {
    public bool uvAnim = false;
    public Material lineMaterial;
    public Texture2D warMistTex;    //迷雾战场的迷雾遮盖纹理
    private Texture2D copyMist;     //迷雾图片的备份

    private Mesh lineMesh;
    Vector3[] vertices = new Vector3[] { Vector3.zero,
                                        Vector3.zero,
                                        Vector3.zero,
                                        Vector3.zero };
    Vector2[] uvs = new Vector2[] { new Vector2(0, 1),
                                    new Vector2(1, 1),
                                    new Vector2(0, 0),
                                    new Vector2(1, 0) };
    int[] tringles = new int[] { 0, 1, 2, 1, 3, 2 };

    // Use this for initialization
    void Start() {
        // Must run before DrawLine, which assigns lineMaterial to the renderer and so needs the
        // copy already set as its main texture.
        CopyWarMistTex();
        // A horizontal line from x -320 to 320 with width 480 gives an offset of (0, 480, 0) on
        // each side, which makes a 640 by 960 quad.
        DrawLine(new Vector3(-320, 0, 0), new Vector3(320f, 0f, 0), 480, 0);
        GetMeshRenderer().material.SetFloat("_MistRadius", 0.2f);
    }

    void CopyWarMistTex() {
        copyMist = new Texture2D(warMistTex.width, warMistTex.height, TextureFormat.RGBA32, false);
        copyMist.SetPixels(warMistTex.GetPixels());
        copyMist.Apply();

        lineMaterial.mainTexture = copyMist;
    }

    void Update() {
        // Runs every frame, collecting all TweenPosition components under the nearest UIRoot
        // ancestor; their count sets how many _MistVector entries are written.
        GameObject gobjParent = NGUITools.FindInParents<UIRoot>(gameObject).gameObject;
        var wposArray = gobjParent.GetComponentsInChildren<TweenPosition>();
        Vector3[] poses = new Vector3[wposArray.Length];
        for (int i = 0; i < poses.Length; i++) {
            poses[i] = wposArray[i].transform.position;
        }
        UpdateMisVector(poses);
        GetMeshRenderer().material.SetFloat("_VectorLength", (float)poses.Length);
    }

    /// <summary>
    /// 更新 _MistVector 点数组
    /// </summary>
    public void UpdateMisVector(Vector3[] wposes) {
        for (int i = 0; i < wposes.Length; i++) {
            // Entries are named _MistVector0, _MistVector1 and so on, with w set to 0. Entries
            // beyond the current count keep whatever was last written to them.
            GetMeshRenderer().material.SetVector("_MistVector" + i.ToString(), new Vector4(wposes[i].x, wposes[i].y, wposes[i].z, 0));
        }
    }

    #region  矩形面片实现

    Mesh GetMesh() {
        if (lineMesh == null) {
            lineMesh = new Mesh();
        }
        // Clearing the reused mesh means each DrawLine call replaces the previous quad instead of
        // adding to it.
        lineMesh.Clear();
        return lineMesh;
    }
    MeshFilter GetMeshFilter() {
        MeshFilter meshFilter = gameObject.GetComponent<MeshFilter>();
        if (meshFilter == null) {
            meshFilter = gameObject.AddComponent<MeshFilter>();
        }
        return meshFilter;
    }
    MeshRenderer GetMeshRenderer() {
        MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();
        if (meshRenderer == null) {
            meshRenderer = gameObject.AddComponent<MeshRenderer>();
        }
        return meshRenderer;
    }

    public void DrawLine(Vector3 start_, Vector3 end_, float width, int depth = 0) {
        Mesh lineMesh_ = GetMesh();

        Vector3 line = (end_ - start_);
        float length = line.magnitude;
        line.Normalize();

        // The offset is perpendicular to the line in the XY plane and scaled by width, so the quad
        // reaches width on each side, a total thickness of twice width.
        Vector3 temp = new Vector3(-line.y * width, line.x * width, 0);

        vertices[0] = start_ + temp;
        vertices[1] = start_ - temp;
        vertices[2] = end_ + temp;
        vertices[3] = end_ - temp;

        for (int i = 0; i < vertices.Length; i++) {
            vertices[i].z = depth;
        }

        lineMesh_.vertices = vertices;
        lineMesh_.triangles = tringles;
        lineMesh_.uv = uvs;

        lineMesh_.RecalculateNormals();
        lineMesh_.RecalculateBounds();
        lineMesh_.Optimize();

        MeshFilter meshFilter = GetMeshFilter();
        MeshRenderer renderer = GetMeshRenderer();

        meshFilter.mesh = lineMesh_;
        renderer.material = lineMaterial;
        renderer.material.renderQueue = 3100;
    }
    #endregion

    /// <summary>
    /// 驱散指定位置周围的迷雾
    /// </summary>
    public void RevealFog(Vector3 wpos) {
        Color color_ = new Color(1, 1, 1, 0.2f);
        Vector3 mousePos = UICamera.currentCamera.ScreenToViewportPoint(Input.mousePosition);
        //主势力的世界坐标计算转换成纹理uv,world->uv
        int x = (int)(wpos.x * copyMist.width);
        int y = (int)(wpos.y * copyMist.height);

        x = System.Math.Min(copyMist.width, x);
        y = System.Math.Min(copyMist.height, y);

        //得到圆
        float sEllipse = 1.5f;                    //椭圆系数,便于调整
        int halfHNum = (int)(32 * sEllipse);
        int halfVNum = 32;
        // This is compared with a squared distance, so the ellipse reaches about 39 pixels
        // horizontally and about 26 vertically from the centre.
        int radius = halfHNum * halfVNum;

        for (int u = x - halfHNum; u < (x + halfHNum); u++) {
            for (int v = (y - halfVNum); v < (y + halfVNum); v++) {
                //得到椭圆长轴短轴
                float lenPow = (u - x) * (u - x) + (v - y) * (v - y) * sEllipse * sEllipse;
                color_ = copyMist.GetPixel(u, v);

                // Below 70 percent of the squared radius, alpha becomes 0; beyond that it is
                // scaled by the ratio. For example, du 36 and dv 0 gives 1296/1536 ≈ 0.84, which
                // keeps 84 percent of the alpha.
                if (lenPow < radius) {
                    if (lenPow / radius < 0.7) {
                        color_.a = 0;
                    }
                    else {
                        color_.a = Mathf.Lerp(0, color_.a, lenPow / radius);
                    }
                    copyMist.SetPixel(u, v, color_);
                }
                else {
                    // Outside the ellipse alpha is never raised above its current value, so fog
                    // cleared earlier inside this box stays cleared.
                    color_.a = Mathf.Min(color_.a, warMistTex.GetPixel(u, v).a);
                    copyMist.SetPixel(u, v, color_);
                }
            }
        }
        copyMist.Apply();
    }

    public void SetRenderQueue(int queue) {
        GetMeshRenderer().material.renderQueue = queue;
    }
    public void SetMaterial(Material mat) {
        GetMeshRenderer().material = mat;
    }

    //把浮点数编码成颜色值
    private Color EncodeFloatInColor(float scalar) {
        byte[] bytes = System.BitConverter.GetBytes(scalar);
        // BitConverter returns the bytes in the platform's byte order, and they are placed here in
        // reverse, so on a little-endian platform r holds the most significant byte.
        return new Color32(bytes[3], bytes[2], bytes[1], bytes[0]);
    }
}
