/*
 * Builds the sorted list of task activity ids for one tab of the task table. TreeData converts its
 * data to the mission type and calls InitData. InitData keeps those ids from the task manager
 * whose config SubType equals that type, sorts them, and tells m_tableView to rebuild and scroll
 * back to the top. CellCount and CellData expose the list to the table, and CellByActivityId maps
 * an id back to its on-screen cell.
 */
using UnityEngine;
using System.Collections.Generic;

public class NMessionTableData : NTableData
{
    public NTableView m_tableView;

    /// <summary>
    /// This stays None (-1) until TreeData sets a type. In that state, InitData keeps only
    /// activities whose SubType is -1.
    /// </summary>
    private EMessionType m_messionType = EMessionType.None;
    private List<int> m_taskList = new List<int>();//活动Id列表

    enum EMessionType
    {
        None = -1,
        EveryDay = 1,
        Main = 2
    }


    EMessionType MessionType
    {
        get { return m_messionType; }
        set { m_messionType = value; }
    }

    public override void InitData(object data)
    {
        m_taskList = new List<int>();

        List<int> messionIdList = NGlobal.MTask.ActivityTask();
        for (int i = 0; i < messionIdList.Count; i++)
        {
            NSysActivityList info = NGlobal.SysActivityList[messionIdList[i]];
            // Ids that have no config entry are skipped.
            if (info != null)
            {
                if (info.SubType == (int)MessionType)
                {
                    m_taskList.Add(messionIdList[i]);
                }
            }
        }

        m_taskList.Sort(CompareMission);

        m_tableView.TableChange();
        m_tableView.ScrollResetPosition();
    }

    /// <summary>
    /// Complete tasks sort first: the arguments are swapped, so true before false gives a negative
    /// result. Ties then sort by ascending SortLine and finally by ascending id. For example, two
    /// incomplete tasks with SortLine 5 and 2 come out with the SortLine 2 task first.
    /// </summary>
    private static int CompareMission(int activityId1, int activityId2)
    {
        bool isComplete1 = NGlobal.MTask.TaskIsComplete(activityId1);
        bool isComplete2 = NGlobal.MTask.TaskIsComplete(activityId2);
        if (isComplete1 != isComplete2)
        {
            return isComplete2.CompareTo(isComplete1);
        }

        NSysActivityList info1 = NGlobal.SysActivityList[activityId1];
        NSysActivityList info2 = NGlobal.SysActivityList[activityId2];

        if (info1.SortLine != info2.SortLine)
        {
            return info1.SortLine.CompareTo(info2.SortLine);
        }
        else
        {
            return activityId1.CompareTo(activityId2);
        }
    }

    protected override void TreeData(string eventKey, object data)
    {
        int value = System.Convert.ToInt32(data);
        MessionType = (EMessionType)value;

        InitData(null);
    }

    public override int CellCount()
    {
        if (m_taskList == null)
        {
            return 0;
        }
        return m_taskList.Count;
    }

    public override object CellData(int index)
    {
        return m_taskList[index];
    }

    public GameObject CellByActivityId(int activityId)
    {
        GameObject cellObj = null;

        for (int i = 0; i < m_taskList.Count; i++)
        {
            if (m_taskList[i] == activityId)
            {
                // The loop stops at the first matching id. The result stays null when
                // UseCellByIndex yields no cell for that row.
                NTableCell tableCell = m_tableView.UseCellByIndex(i);
                if (tableCell != null)
                {
                    cellObj = tableCell.gameObject;
                }
                break;
            }
        }

        return cellObj;
    }
}
