/*
 * Shows m_obj when the function type in event data is open.
 */
using UnityEngine;
using System;

public class NEventCommonIsShow : NTreeLeaf {

    public GameObject m_obj;

    private bool m_isShow;

    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);
        EFunctionType type = (EFunctionType)Convert.ToInt32(data);
        bool isOpen = NGlobal.FunctionList.IsOpenByFunctionType(type);
        m_isShow = isOpen;

        // Activity must also have NGlobal.MGame.Sync_IsShowEventBtn set; for example, an open
        // Activity with the flag off stays hidden.
        if (type.Equals(EFunctionType.Activity))
        {
            if (isOpen && NGlobal.MGame.Sync_IsShowEventBtn)
            {
                m_isShow = true;
            }
            else
            {
                m_isShow = false;
            }
        }
        m_obj.SetActive(m_isShow);
    }
}
