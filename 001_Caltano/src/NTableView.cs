/*
 * Shows a long list of rows from an NTableData but keeps cell objects only for rows near the
 * panel's clip area, reusing them as the panel scrolls. Start gathers child NTableCell objects
 * into a free pool, hooks clip movement to WrapContent and calls TableChange. TableChange sizes
 * the scroll area through the top and bottom marks, binds visible rows, frees cells of rows past
 * the end and redraws bound cells. When the pool runs dry, a coroutine clones a cell on the next
 * frame and calls TableChange again. Each row sits at index times row 0's height, downward or
 * rightward.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
public class NTableView : MonoBehaviour
{
    public enum EArragement
    {
        Horizontal,
        Vertical,
    }

    public EArragement m_arragement = EArragement.Vertical;
    public bool m_useDynamicObject;

    public UIScrollView m_scrollView;
    public UIPanel m_panel;

    public NTableData m_tableData;

    public GameObject m_topMark;
    public GameObject m_downMark;
    /// <summary>
    /// Inactive cells waiting to be bound. WrapContent takes from the front, and freed cells go to
    /// the back.
    /// </summary>
    private List<NTableCell> m_unuseCell = new List<NTableCell>();
    /// <summary>
    /// Bottom mark position from the scene, kept as the minimum extent so a short table never
    /// shrinks the scroll area below it.
    /// </summary>
    private Vector3 m_initDownPos = Vector3.zero;
    /// <summary>
    /// Maps a row index to the cell now showing it; a row has at most one cell.
    /// </summary>
    private Dictionary<int, NTableCell> m_useCellMap = new Dictionary<int, NTableCell>();
    /// <summary>
    /// Pending clone coroutine, set back to null once the clone is done.
    /// </summary>
    private Coroutine m_coroutineId;
    /// <summary>
    /// Template for clones: the last child with an NTableCell that Init finds.
    /// </summary>
    private GameObject m_dynamicObject;
    private List<int> m_visibleIndex = new List<int>();
    /// <summary>
    /// Row count and row 0 height cached by TableChange; WrapContent uses the values from the last
    /// TableChange.
    /// </summary>
    private int m_totalSize;
    private float m_height;
    /// <summary>
    /// Setting any value starts a clone of the template and restarts one still waiting. With
    /// m_useDynamicObject off it only logs a warning, and the row stays without a cell.
    /// </summary>
    private bool DynamicObject
    {
        set
        {
            if (m_useDynamicObject)
            {

                if (m_coroutineId != null)
                {
                    StopCoroutine(m_coroutineId);
                }
                m_coroutineId = StartCoroutine(CoroutineDynamicObject());
            }
            else
            {
                Debug.LogWarning("....unuseCell !!!!");
            }

        }
    }

    public int TotalSize
    {
        get {
            return m_totalSize;
        }
    }

    IEnumerator CoroutineDynamicObject()
    {
        // Each request stops any pending run, so many rows short of cells in one pass yield a
        // single clone. The TableChange below asks again while the pool is still empty, which adds
        // one clone per frame.
        yield return null;
        GameObject go = MonoBehaviour.Instantiate(m_dynamicObject) as GameObject;
        Transform goTransform = go.transform;
        // The clone copies the template's parent and local transform and stays inactive in the
        // pool until WrapContent places it.
        go.transform.parent = m_dynamicObject.transform.parent;
        Transform cloneTransform = m_dynamicObject.transform;
        goTransform.localScale = cloneTransform.localScale;
        goTransform.localPosition = cloneTransform.localPosition;
        goTransform.localRotation = cloneTransform.localRotation;
        go.SetActive(false);
        m_unuseCell.Add(go.GetComponent<NTableCell>());
        TableChange();
        m_coroutineId = null;
    }

    public NTableCell UseCellByIndex(int index)
    {
        if (m_useCellMap.ContainsKey(index))
        {
            return m_useCellMap[index];
        }
        return null;
    }

    public Dictionary<int,NTableCell> GetAllUseCell()
    {
        // Returns the live map itself, so changing it changes the view's bookkeeping.
        return m_useCellMap;
    }

   

    void Start()
    {
        // Read before TableChange moves the mark, because this position becomes the lower bound of
        // the scroll extent.
        m_initDownPos = m_downMark.transform.localPosition;
        m_panel.onClipMove = OnMove;
        Init();                
        TableChange();
    }

    public void Init()
    {        
        // Every child cell becomes free again: earlier bindings are dropped and the cells
        // deactivated, then WrapContent rebinds visible rows with the cached count.
        m_unuseCell.Clear();
        m_useCellMap.Clear();
        Transform trans = gameObject.transform;
        for (int i = 0; i < trans.childCount;i++ )
        {
            NTableCell c = trans.GetChild(i).GetComponent<NTableCell>();
            if(c != null)
            {
                m_unuseCell.Add(c);
                c.gameObject.SetActive(false);
                m_dynamicObject = c.gameObject;
            }
        }       
        
        WrapContent();
        
    }
    public void ScrollResetPosition()
    {
        m_scrollView.ResetPosition();
    }

    public void ReloadTable()
    {
        // Re-runs the data source's InitData with null; nothing is redrawn here.
        m_tableData.InitData(null);
    }
    public void MoveTo(int index)
    {
        if (index < m_tableData.CellCount())
        {
            // Example: index 5 with a row height of 40 gives an offset of 200 for MoveAbsolute.
            float offset = index * m_tableData.Height(0);
            // Spacing uses the height of row 0 and moves along the axis of the arrangement.
            if (m_arragement == EArragement.Vertical)
            {
                m_scrollView.MoveAbsolute(new Vector3(0, offset, 0));
            }
            else
            {
                m_scrollView.MoveAbsolute(new Vector3(offset, 0, 0));
            }
        }
        else
        {
            NDebug.LogWarning("index({0}) is out of cellcount : {1}", index, m_tableData.CellCount());
        }
    }

    void TableChangeHorizontalImpl()
    {
        m_totalSize = m_tableData.CellCount();
        m_height = m_tableData.Height(0);

        // The top mark sits half a row before row 0 and the bottom mark half a row past the last
        // row. Example: 10 rows of 40 give down = 9 * 40 + 20 = 380, and it is raised to the
        // scene's bottom mark if that is farther.
        m_topMark.transform.localPosition = new Vector3(-m_height / 2.0f, 0, 0);
        float down = (m_totalSize - 1) * m_height + m_height / 2.0f;
        if (down < m_initDownPos.x)
        {
            down = m_initDownPos.x;
        }
        m_downMark.transform.localPosition = new Vector3(down, 0, 0);
    }

    void TableChangeVerticalImpl()
    {
        m_totalSize = m_tableData.CellCount();
        m_height = m_tableData.Height(0);

        // Mirrors the horizontal case on negative y: 10 rows of 40 give down = -380, lowered to
        // the scene's bottom mark if that is farther down.
        m_topMark.transform.localPosition = new Vector3(0, m_height / 2.0f, 0);

        float down = -(m_totalSize - 1) * m_height - m_height / 2.0f;
        if (down > m_initDownPos.y)
        {
            down = m_initDownPos.y;
        }

        m_downMark.transform.localPosition = new Vector3(0, down, 0);
    }

    public void TableHeightChange()
    {
        // A zero count makes ClearUnuseCell free every bound cell before TableChange rebinds rows
        // with the new height.
        m_totalSize = 0;
        ClearUnuseCell();
        TableChange();
    }

    public void TableChange()
    {

        if (m_arragement == EArragement.Vertical)
        {
            TableChangeVerticalImpl();
        }
        else
        {
            TableChangeHorizontalImpl();
        }

        // Wrap with the new count first, then free cells of rows that no longer exist, then redraw
        // the rest so rows that kept their cell show fresh data.
        WrapContent();

        ClearUnuseCell();
       
        UpdateDrawCell();
    }

    void ClearUnuseCell()
    {
        // The keys are copied first because removing from a dictionary while enumerating it
        // throws.
        List<int> removeIndex = new List<int>();
        foreach(int key in m_useCellMap.Keys)
        {
            removeIndex.Add(key);
        }

        for(int i=0;i<removeIndex.Count;i++)
        {
            int index =  removeIndex[i];
            // Only rows at or past the current count are freed.
            if(index >=  m_totalSize)
            {
                NTableCell cell = m_useCellMap[index];
                cell.gameObject.SetActive(false);
                m_unuseCell.Add(cell);
                m_useCellMap.Remove(index);
            }
        }
    }

    public void UpdateDrawCell()
    {
        foreach(int index in m_useCellMap.Keys)
        {
            // Redraws every bound cell, including ones WrapContent just drew in the same
            // TableChange.
            m_useCellMap[index].DrawCell(index,m_tableData.CellData(index));
        }
    }

    void OnMove(UIPanel panel)
    {
        // Runs on each clip movement of the panel, binding and freeing cells as rows enter or
        // leave view.
        WrapContent();
    }

    public int VisibleCellCount()
    {
        float height = m_tableData.Height(0);
        Vector4 region = m_panel.baseClipRegion;
        if (m_arragement == EArragement.Horizontal)
        {
            // Counts rows that fit fully in the clip width (z) or height (w); 300 / 40 gives 7.
            return (int)(region.z / height);
        }
        else
        {
            return (int)(region.w / height);
        }
    }
    bool CellInVisibleFront(int index)
    {
        bool result = true;
        for(int indexCell = index - 1; indexCell >= 0 ; indexCell--)
        {
            if(IsVisible(indexCell))
            {
                result = false;
                NDebug.LogError("indexCell : {0}, index : {1}", indexCell, index);
                break;
            }
        }
        return result;
    }
    void CellVisibleRange(ref int minIndex, ref int maxIndex)
    {
        
        // Both ends stay at int.MaxValue and int.MinValue when no row is fully visible.
        minIndex = int.MaxValue;
        maxIndex = int.MinValue;

        int totalCell = m_tableData.CellCount();
        for(int index = 0; index < totalCell; index++)
        {
            if(IsVisible(index))
            {
                minIndex = Mathf.Min(minIndex, index);
                maxIndex = Mathf.Max(maxIndex, index);
            }
        }
    }

    public void ScrollViewToIndex(int index)
    {
        // Rows already fully visible need no scrolling. The first row only resets the position;
        // the last row resets and then moves by a computed distance.
        if(IsVisible(index))  return;
        float height = m_tableData.Height(0);
        Vector3 offsetPos = Vector3.zero;
        if(index == 0)
        {
            m_scrollView.ResetPosition();
            return;
        }
        else if(index == m_tableData.CellCount() - 1)
        {
            m_scrollView.ResetPosition();
            int visibleCellCount = VisibleCellCount();
            Vector4 mRegion = m_panel.baseClipRegion;
            if (m_arragement == EArragement.Horizontal)
            {
                // Shift past index - visibleCellCount rows plus the part of a row the clip cannot
                // fit. Example: 20 rows of 40 in a 300 clip fit 7 rows with 20 left over, so the
                // shift is 40 * 12 + 20 = 500.
                offsetPos -= new Vector3((height * (index - visibleCellCount)), 0 , 0);
                offsetPos -= new Vector3(height - (mRegion.z - height * visibleCellCount), 0 ,0); 
            }
            else
            {
                offsetPos += new Vector3(0, (height * (index - visibleCellCount)), 0);
                offsetPos += new Vector3(0, height - (mRegion.w - height * visibleCellCount), 0); 
            }
            m_scrollView.MoveRelative(offsetPos);
            return;
        }
        else
        {
            int minIndex = 0;
            int maxIndex = 0;
            // Other rows move by whole rows from the nearest edge of the fully visible range: with
            // rows 3 to 9 visible, row 12 moves 3 rows.
            CellVisibleRange(ref minIndex,ref maxIndex);
            if (m_arragement == EArragement.Horizontal)
            {
                if(index < minIndex)
                {
                    offsetPos += new Vector3(height * (minIndex - index), 0 , 0);
                }
                else if(index > maxIndex)
                {
                    offsetPos -= new Vector3(height * (index - maxIndex), 0,0);
                }
                else
                {
                    NDebug.LogError("in posible!!!");
                }
            }
            else
            {
                if(index < minIndex)
                {
                    offsetPos -= new Vector3(0, (height * (minIndex - index)), 0);
                }
                else if(index > maxIndex)
                {
                    offsetPos -= new Vector3(0, height * (maxIndex - index), 0);
                }
            }
            m_scrollView.MoveRelative(offsetPos);
        }
    }

    public bool IsVisible(int index)
    {
        float height = m_tableData.Height(0);

        Vector3 topPos = Vector3.zero;
        Vector3 bottomPos = Vector3.zero;
        // Horizontal checks use the row 0 height fetched here, vertical checks use m_height from
        // the last TableChange, and both ends of the row must lie inside the clip.
        if (index < m_tableData.CellCount())
        {
            if (m_arragement == EArragement.Horizontal)
            {
                Vector3 cellPos = new Vector3(height * index, 0, 0);
                topPos = cellPos + new Vector3(-height / 2.0f, 0, 0);
                bottomPos = cellPos + new Vector3(height / 2.0f, 0, 0);
            }
            else
            {
                Vector3 cellPos = new Vector3(0, -m_height * index, 0);
                topPos = cellPos + new Vector3(0, -m_height / 2.0f, 0);
                bottomPos = cellPos + new Vector3(0, m_height / 2.0f, 0);
                
            }
            // Row positions are in the panel's local space and are turned into world space for
            // UIPanel.IsVisible.
            topPos = m_panel.transform.TransformPoint(topPos);
            bottomPos = m_panel.transform.TransformPoint(bottomPos);
            if (m_panel.IsVisible(topPos) && m_panel.IsVisible(bottomPos))
            {
                return true;
            }

            return false;
        }

        return false;
    }

    void WrapContentHorizontalImpl()
    {
        Vector3 startPos = Vector3.zero;

        m_visibleIndex.Clear();

        // A row counts as visible when its center or a point one full row either side is inside
        // the clip, so about one row beyond each edge stays bound.
        for (int i = 0; i < m_totalSize; i++)
        {
            Vector3 cellPos = startPos + new Vector3(m_height * i, 0, 0);

            Vector3 topPos = cellPos + new Vector3(-m_height, 0, 0);
            Vector3 bottomPos = cellPos + new Vector3(m_height, 0, 0);
            topPos = m_panel.transform.TransformPoint(topPos);
            bottomPos = m_panel.transform.TransformPoint(bottomPos);

            Vector3 center = m_panel.transform.TransformPoint(cellPos);
            if (m_panel.IsVisible(topPos) || m_panel.IsVisible(bottomPos) || m_panel.IsVisible(center))
            {
                m_visibleIndex.Add(i);
            }
            else if (m_useCellMap.ContainsKey(i) && m_useCellMap[i].CanDisable())
            {
                // A hidden row keeps its cell while the current touch is pressed on it or a child,
                // so a drag begun on the cell is not cut off.
                NTableCell cell = m_useCellMap[i];
                cell.gameObject.SetActive(false);
                m_unuseCell.Add(cell);
                m_useCellMap.Remove(i);
            }
        }

        for (int i = 0; i < m_visibleIndex.Count; i++)
        {
            int index = m_visibleIndex[i];
            Vector3 cellPos = startPos + new Vector3(m_height * index, 0, 0);
            // Rows that already have a cell keep it and are not redrawn; a new row takes the first
            // free cell, placed at index * height.
            if (!m_useCellMap.ContainsKey(index))
            {
                if (m_unuseCell.Count > 0)
                {
                    NTableCell unuse = m_unuseCell[0];
                    unuse.gameObject.transform.localPosition = cellPos;
                    unuse.gameObject.SetActive(true);
                    unuse.DrawCell(index,m_tableData.CellData(index));
                    m_useCellMap.Add(index, unuse);
                    m_unuseCell.RemoveAt(0);
                }
                else
                {
                    // No free cell is left: a clone is requested, and this row stays empty until a
                    // later pass binds it.
                    DynamicObject = true;
                }
            }
        }
    }

    void WrapContentVerticalImpl()
    {
        Vector3 startPos = Vector3.zero;

        m_visibleIndex.Clear();

        // Same steps as the horizontal version, along negative y.
        for (int i = 0; i < m_totalSize; i++)
        {
            Vector3 cellPos = startPos + new Vector3(0, -m_height * i, 0);

            Vector3 topPos = cellPos + new Vector3(0, -m_height, 0);
            Vector3 bottomPos = cellPos + new Vector3(0, m_height, 0);
            topPos = m_panel.transform.TransformPoint(topPos);
            bottomPos = m_panel.transform.TransformPoint(bottomPos);

            Vector3 center = m_panel.transform.TransformPoint(cellPos);
            if (m_panel.IsVisible(topPos) || m_panel.IsVisible(bottomPos) || m_panel.IsVisible(center))
            {
                m_visibleIndex.Add(i);
            }
            else if (m_useCellMap.ContainsKey(i) && m_useCellMap[i].CanDisable())
            {
                NTableCell cell = m_useCellMap[i];
                cell.gameObject.SetActive(false);
                m_unuseCell.Add(cell);
                m_useCellMap.Remove(i);
            }
        }
        
        for (int i = 0; i < m_visibleIndex.Count;i++ )
        {
            int index = m_visibleIndex[i];
            Vector3 cellPos = startPos + new Vector3(0, -m_height * index, 0);
            if (!m_useCellMap.ContainsKey(index))
            {
                if (m_unuseCell.Count > 0)
                {
                    NTableCell unuse = m_unuseCell[0];
                    unuse.gameObject.transform.localPosition = cellPos;
                    unuse.gameObject.SetActive(true);
                    unuse.DrawCell(index, m_tableData.CellData(index));
                    m_useCellMap.Add(index, unuse);
                    m_unuseCell.RemoveAt(0);
                }
                else
                {
                    DynamicObject = true;
                }
            }
        }        
    }

   

    void WrapContent()
    {
        if (m_arragement == EArragement.Vertical)
        {
            WrapContentVerticalImpl();
        }
        else
        {
            WrapContentHorizontalImpl();
        }
    }

}
