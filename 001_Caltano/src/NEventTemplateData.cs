/*
 * Picks a layout template for an activity type. The data gives a type; the first player event of
 * that type selects a system event, whose 1-based Template_Id activates one object in m_obj and
 * hides the rest. It then pushes "_eventType" and the player event object under "_eventId", in
 * that order.
 */
using com.norbelio.common.proto.client;
using System;
using System.Collections.Generic;
using UnityEngine;

public class NEventTemplateData : NTreeLeaf
{
    public GameObject[] m_obj;

    private List<PlayerEvent> playerEvent = new List<PlayerEvent>();

    private int _type;

    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);

        _type = Convert.ToInt32(data);

        playerEvent = NGlobal.MGame.ActivityPackage.GetPlayerEventListByType(_type);

        // Only the first event of the type is used; the list must not be empty.
        NSysEventList eventList = NGlobal.SysEvent[playerEvent[0].EventId];

        for (int i = 0; i < m_obj.Length; i++)
        {
            m_obj[i].SetActive(false);
        }

        //获取模板数，渲染表格
        m_obj[eventList.Template_Id - 1].SetActive(true);

        Push("_eventType", eventList.type);

        // The whole PlayerEvent is pushed here, not just its id.
        Push("_eventId", playerEvent[0]);
    }
}
