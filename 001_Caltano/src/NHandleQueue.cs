// The game's work queue that runs at most a given number of items at once; an item stays running
// until it is popped, then the next waiting one starts.
using System.Collections.Generic;

public class NHandleQueue
{
    private Callback<object> m_pHandle;
    private int m_iHandleSize = 1;
    private List<object> m_pHandling = new List<object>();
    private Queue<object> m_pWaiting = new Queue<object>();

    public static NHandleQueue CreateInstance(Callback<object> handle, int handleSize)
    {
        NHandleQueue queue = new NHandleQueue();
        queue.m_pHandle = handle;
        queue.m_iHandleSize = handleSize;
        return queue;
    }

    public void Push(object data)
    {
        m_pWaiting.Enqueue(data);
        HandleNext();
    }

    // Marks a running item as done and starts the next waiting one.
    public void Pop(object data)
    {
        m_pHandling.Remove(data);
        HandleNext();
    }

    // Drops running and waiting items; none of them is handled after this.
    public void Clear()
    {
        m_pHandling.Clear();
        m_pWaiting.Clear();
    }

    private void HandleNext()
    {
        while (m_pHandling.Count < m_iHandleSize && m_pWaiting.Count > 0)
        {
            object data = m_pWaiting.Dequeue();
            m_pHandling.Add(data);
            m_pHandle(data);
        }
    }
}
