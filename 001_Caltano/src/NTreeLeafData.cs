/*
 * Narrows tree data to NIntent, so anything else, such as the empty string a bare Push stores,
 * arrives as null.
 */
using UnityEngine;

// 如果你想得到一个字符串，你需要else to cast your data.
public class NTreeLeafData : NTreeLeaf
{
    protected override void TreeData(string eventKey, object data)
    {
        NIntent intentData = data as NIntent;
        TreeData(eventKey, intentData);
    }

    protected virtual void TreeData(string eventKey, NIntent data)
    {
    }
}
