// Stand-in for NGUI's UITable: lays its children out in rows and columns sized by the widgets each child holds.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public enum Direction
    {
        Down,
        Up,
    }

    public int columns = 0;
    public Direction direction = Direction.Down;
    public Vector2 padding = Vector2.zero;
    public bool hideInactive = true;

    private bool mReposition;

    // Setting it makes the table place its children on its next late update.
    public bool repositionNow
    {
        set
        {
            if (value)
            {
                mReposition = true;
                enabled = true;
            }
        }
    }

    private void Start()
    {
        Reposition();
        enabled = false;
    }

    private void LateUpdate()
    {
        if (mReposition)
        {
            Reposition();
        }
        enabled = false;
    }

    private List<Transform> GetChildList()
    {
        Transform t = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (!hideInactive || child.gameObject.activeSelf)
            {
                list.Add(child);
            }
        }
        return list;
    }

    // Each column is as wide and each row as tall as its largest child plus padding on both sides;
    // a child's widget bounds start at its cell's corner inset by the padding.
    public void Reposition()
    {
        mReposition = false;
        List<Transform> children = GetChildList();
        int count = children.Count;
        int cols = columns > 0 ? columns : Mathf.Max(count, 1);
        int rows = (count + cols - 1) / cols;
        Vector3[] mins = new Vector3[count];
        Vector3[] maxs = new Vector3[count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[Mathf.Max(rows, 1)];
        for (int i = 0; i < count; i++)
        {
            Transform child = children[i];
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(child);
            Vector3 scale = child.localScale;
            mins[i] = Vector3.Scale(b.min, scale);
            maxs[i] = Vector3.Scale(b.max, scale);
            int c = i % cols;
            int r = i / cols;
            colWidth[c] = Mathf.Max(colWidth[c], maxs[i].x - mins[i].x + padding.x * 2f);
            rowHeight[r] = Mathf.Max(rowHeight[r], maxs[i].y - mins[i].y + padding.y * 2f);
        }
        float yOffset = 0f;
        for (int r = 0; r < rows; r++)
        {
            float xOffset = 0f;
            for (int c = 0; c < cols; c++)
            {
                int i = r * cols + c;
                if (i >= count)
                {
                    break;
                }
                Transform child = children[i];
                Vector3 pos = child.localPosition;
                pos.x = xOffset + padding.x - mins[i].x;
                pos.y = direction == Direction.Down
                    ? -(yOffset + padding.y) - maxs[i].y
                    : yOffset + padding.y - mins[i].y;
                child.localPosition = pos;
                xOffset += colWidth[c];
            }
            yOffset += rowHeight[r];
        }
    }
}
