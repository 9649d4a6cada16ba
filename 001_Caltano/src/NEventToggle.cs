using System.Collections.Generic;
using System;

/// <summary>
/// Holds one mapping from a state value to the event to push; int.MinValue and empty string mark
/// the data fields as unset.
/// </summary>
[Serializable]
public class NEventToogleState
{
    public int eventState = -1;
    public string eventKey = string.Empty;
    public int eventIntData = int.MinValue;
    public string eventStringData = string.Empty;
}

/// <summary>
/// Pushes events when an integer state changes. Each list entry whose eventState matches the new
/// state pushes its key, with its int data if set, else its string data, else null. A repeated
/// state pushes nothing. Because m_state starts at -1, a first state of -1 pushes nothing either.
/// </summary>
public class NEventToggle : NTreeLeaf
{
    public List<NEventToogleState> eventStateList;

    private int m_state = -1;

    protected override void TreeData(string eventKey, object data)
    {
        int state = System.Convert.ToInt32(data);

        if (m_state != state)
        {
            TooglePush(state);
        }
        m_state = state;
    }

    /// <summary>
    /// 切换状态，根据状态Push事件
    /// </summary>
    private void TooglePush(int state)
    {
        // Every matching entry pushes, so one state can fire several events in list order.
        for (int i = 0; i < eventStateList.Count; i++)
        {
            if (eventStateList[i].eventState == state)
            {
                object o = null;

                if (eventStateList[i].eventIntData != int.MinValue)
                {
                    o = eventStateList[i].eventIntData;
                }
                else if (eventStateList[i].eventStringData != string.Empty)
                {
                    o = eventStateList[i].eventStringData;
                }

                NDebug.Log("EventToogle {0}, data : {1}", eventStateList[i].eventKey, o);

                Push(eventStateList[i].eventKey, o);
            }
        }
    }
}
