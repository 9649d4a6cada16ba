/*
 * Data source for NTableView. Tree data events call InitData, and subclasses override row count,
 * row height and row data, which default to 50, m_height and null.
 */
using UnityEngine;

public class NTableData : NTreeLeaf
{
    public float m_height;

    protected override void TreeData(string eventKey, object data)
    {
        InitData(data);
    }

    public virtual void InitData(object data)
    {
    }

    public virtual void UpdateData(object data)
    {
    }

    public virtual float Height(int index)
    {
        return m_height;
    }

    public virtual int CellCount()
    {
        return 50;
    }

    public virtual object CellData(int index)
    {
        return null;
    }
}
