/*
 * Draws one map road as a line mesh between two endpoint transforms through an NUIRenderLine on
 * the same object, adding that component on the first draw. The endpoints are kept so the mesh can
 * be redrawn later. Render queue values come from the enclosing UIPanel depth plus an offset.
 */
using UnityEngine;

public class NUIFortRoad : MonoBehaviour
{
    public float Length;

    private Transform leftPoint ;
    private Transform rightPoint;

    private NUIRenderLine lineRender;
    private NGuildRoadInfo roadInfo;

    void Start()
    {
    }

    void Update()
    {

    }

    public Transform GetLeftPoint()
    {
        return leftPoint;
    }
    public Transform GetRightPoint()
    {
        return rightPoint;      
    }

    /// <summary>
    /// 设置道路信息
    /// </summary>
    /// <param name="info_"></param>
    public void SetRoadInfo(NGuildRoadInfo info_)
    {
        roadInfo = info_;
    }

    /// <summary>
    /// 拿道路信息
    /// </summary>
    /// <returns></returns>
    public NGuildRoadInfo GetRoadInfo()
    {
        return roadInfo;
    }


    public void DrawRoad(Transform a, Transform b, int depth = 0)
    {
        lineRender = gameObject.GetComponent<NUIRenderLine>();
        if (lineRender == null)
        {
            lineRender = gameObject.AddComponent<NUIRenderLine>();
        }

        leftPoint = a;
        rightPoint = b;
        // Endpoints are converted into this object's local space, so the line meets the forts
        // wherever the road object sits; the width is fixed at 5.
        Vector3 left = transform.InverseTransformPoint(a.position);
        Vector3 right = transform.InverseTransformPoint(b.position);
        lineRender.DrawLine(left, right, 5, depth);
    }

    public void SetRoadVisible(bool visible_)
    {
        // Toggles only the MeshRenderer, so the road's mesh and endpoints stay in place.
        GetComponent<MeshRenderer>().enabled = visible_;
    }



    /// <summary>
    /// road材质属性设定
    /// </summary>
    /// <param name="mat"></param>
    public void SetMaterial(Material mat, int offsetdepth = 0)
    {

        // Relies on lineRender being set by DrawRoad, so a road must be drawn before its material
        // is set. The render queue changes only in play mode, e.g. panel depth 10 with offset 2
        // passes 12.
        lineRender.SetMaterial(mat);

        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);

        if (Application.isPlaying)
        {
            lineRender.SetRenderQueue(panel.depth + offsetdepth);
        }
    }

    /// <summary>
    /// 路深度设定
    /// </summary>
    /// <param name="offsetdepth"></param>
    public void SetDepthOffset(int offsetdepth)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);

        if (Application.isPlaying)
        {
            lineRender.SetRenderQueue(panel.depth + offsetdepth);
        }
    }

    /// <summary>
    /// 根据本地坐标更新路的网格模型
    /// </summary>
    public void UpdateRoadMesh()
    {
        // Redraws only once both endpoints exist, always at depth 0.
        if (leftPoint != null && rightPoint != null)
        {
            DrawRoad(leftPoint, rightPoint, 0);
        }

    }


    public void UpdateRoadMeshWithDepth(int depth)
    {
        if (leftPoint != null && rightPoint != null)
        {
            DrawRoad(leftPoint, rightPoint, depth);
        }

    }

    /// <summary>
    /// 更新路的网格模型
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    public void UpdateRoadMesh(Transform a, Transform b)
    {
        leftPoint = a;
        rightPoint = b;
        UpdateRoadMesh();
    }
}
