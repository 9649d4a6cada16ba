using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Plays a staggered reveal of a table view's cells. The event data gives an initial delay in
/// seconds; all cells are hidden, and after the delay MaskTouchEvent(false) is called. Cells are
/// shown one by one, m_timeInterval apart, then MaskTouchEvent(true) is called. Example: 3 cells,
/// data 1.0, interval 0.5 shows cells at 1.0, 1.5 and 2.0 seconds, with the final call at 2.5.
/// </summary>
public class NEventTableViewAnimation : NTreeLeaf
{
    public NTableView m_tableView;
    public string m_openAnimationEventKey;
    private float m_waitTime;

    public float m_timeInterval = 0.5f;

    protected override void TreeData(string eventKey, object data)
    {
        m_waitTime = (float)Convert.ToDouble(data);
        StartCoroutine(_CrontabPlay());
    }

    IEnumerator _CrontabPlay()
    {
        for (int i = 0; i < m_tableView.TotalSize; i++)
        {
            NTableCell cell = m_tableView.UseCellByIndex(i);
            // Indexes without a cell are skipped and add no waiting time.
            if (cell != null)
            {
                cell.gameObject.SetActive(false);
            }
        }

        yield return new WaitForSeconds(m_waitTime);

        NGlobal.MGame.MaskTouchEvent(false);

        for (int i = 0; i < m_tableView.TotalSize; i++)
        {
            NTableCell cell = m_tableView.UseCellByIndex(i);
            if (cell != null)
            {
                NDebug.Log("play index ...... {0}", i);
                cell.gameObject.SetActive(true);
                yield return new WaitForSeconds(m_timeInterval);
            }
        }

        NGlobal.MGame.MaskTouchEvent(true);
    }
}
