/*
 * Moves eventObject to pos0 when event data is 0, null or an empty string, and to pos1 for any
 * other integer. The choice is binary, so 2 and -1 both select pos1.
 */
using UnityEngine;
using System;

/// <summary>
/// 改变一个对象的本地坐标
/// </summary>
public class NEventChangePosition : NTreeLeaf
{
    public GameObject eventObject;
    public Vector3 pos0;
    public Vector3 pos1;

    protected override void TreeData(string eventKey, object data)
    {
        int pos = 0;
        if (data != null && !data.Equals(string.Empty))
        {
            pos = Convert.ToInt32(data);
        }
        if (pos == 0)
        {
            eventObject.transform.localPosition = pos0;
        }
        else
        {
            eventObject.transform.localPosition = pos1;
        }
    }
}
