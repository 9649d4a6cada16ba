// Stand-in for NGUI's UIGrid: places its children in fixed-size cells, row by row or column by column.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;

    // Setting it makes the grid place its children on its next update.
    public bool repositionNow
    {
        set
        {
            if (value)
            {
                enabled = true;
            }
        }
    }

    private void Start()
    {
        Reposition();
        enabled = false;
    }

    private void Update()
    {
        Reposition();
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

    // Cell (x, y) of the n-th child sits at (x * cellWidth, -y * cellHeight); a line holds
    // maxPerLine cells (no limit when 0) before the next one starts.
    public void Reposition()
    {
        List<Transform> children = GetChildList();
        int x = 0;
        int y = 0;
        for (int i = 0; i < children.Count; i++)
        {
            Transform child = children[i];
            float z = child.localPosition.z;
            child.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                y++;
            }
        }
    }
}
