/*
 * Draws one activity tab button per event type. A cell takes its type from the table data, looks
 * up that type's player events, and shows the first event's configured name and a background
 * texture for the type. The shared tree root holds the selected type under "_eventType". The cell
 * that matches it shows its selection sprite and pushes the content for its template. A click
 * writes the new selection into the tree root before redrawing, so the template push happens for
 * the clicked type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using com.norbelio.common.proto.client;

public class NActivityBtnTabelCell : NTableCell2
{

    public NTreeRoot m_treeRoot;
    public UITexture m_btnBg;
    public UILabel m_btnName;
    public UISprite m_objectSelect;

    private int m_type;


    private List<PlayerEvent> playerEvent = new List<PlayerEvent>();
    public override void DrawCell(int index, object data)
    {
        m_type = Convert.ToInt32(data);
        HandleDraw();
    }

    private void HandleDraw()
    {
        int eventType = m_treeRoot.Value<int>("_eventType");
        // Drawing also pushes this type's template, but only the cell of the selected type pushes
        // its template key.
        SwitchTemplate();
        if (m_type != eventType)
        {
            m_objectSelect.alpha = 0;
        }
        else
        {
            m_objectSelect.alpha = 1;
        }
    }

    private void SwitchTemplate()
    {
        playerEvent.Clear();
        // Only the first event of the type is used here and below, so the list for m_type must
        // hold at least one entry.
        playerEvent = NGlobal.MGame.ActivityPackage.GetPlayerEventListByType(m_type);
        NSysEventList sysEvent = NGlobal.SysEvent[playerEvent[0].EventId];
        m_btnName.text = sysEvent.Event_Name.ToString();
        // The path is the button folder followed by the type number, so type 3 loads
        // "<folder>3.png".
        m_btnBg.mainTexture = NManagerResources2.Load<Texture>(string.Format("{0}{1}.png", NConstValue.ActivityBtnPath, m_type));
        if (m_type != m_treeRoot.Value<int>("_eventType"))
        {
            return;
        }
        // Template ids outside 1 to 4 push nothing.
        if (sysEvent.Template_Id.Equals(1))//任务
        {
            
            m_treeRoot.Push("_template_1", playerEvent[0]);
        }
        else if (sysEvent.Template_Id.Equals(2))//签到
        {
            m_treeRoot.Push("_template_2", m_type);

        }
        else if (sysEvent.Template_Id.Equals(3))//礼包
        {
            m_treeRoot.Push("_template_3", playerEvent[0]);
        }
        else if (sysEvent.Template_Id.Equals(4))//头像
        {
            m_treeRoot.Push("_template_4", playerEvent[0].EventId);
        }
    }

    protected override void OnClick()
    {
        // "_eventType" must be set before SwitchTemplate runs; otherwise its selected-type check
        // returns early and no template is pushed.
        m_treeRoot.Push("_eventType", m_type);
        m_treeRoot.Push("_eventId", playerEvent[0]);
        m_treeRoot.Push("_activityBtnTabel", m_type);
        m_treeRoot.Push("_TemplateIdData", m_type);
        SwitchTemplate();
    }
}
