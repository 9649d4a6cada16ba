/*
 * Toggles a target object from tree data; null or an empty string hides it, and anything else is
 * converted to bool.
 */
using System;
using UnityEngine;

public class NEventActivity : NTreeLeaf
{
    public GameObject eventObject;

    protected override void TreeData(string eventKey, object data)
    {
        bool open = false;
        if (data != null && !data.Equals(string.Empty))
        {
            open = Convert.ToBoolean(data);
        }
        eventObject.SetActive(open);
    }
}
