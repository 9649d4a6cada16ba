/*
 * Turns tab changes into an NEventSend2 event whose index is the new tab's type, and reopens the
 * last tab, or the first, on demand.
 */
using System;

using UnityEngine;

[RequireComponent(typeof(NEventSend2))]
public class NEventWidgetToggle : NUIWidgetToggle
{
    public NUIWidget m_firstTab;

	public NEventSend2 m_eventSend;

	protected override void TabChanged (int iCurrentTab)
	{
		// Each tab in m_pTabs is cast to NEventWidgetTab; its Type becomes the send index before
		// the event fires.
		NEventWidgetTab eventTable = m_pTabs[iCurrentTab] as NEventWidgetTab;
		m_eventSend.Index = eventTable.Type;
		m_eventSend.Event();
	}
	
	public void Open()
	{
		if(m_LastWidget == null)
		{
			OnChangeTab(m_firstTab);
		}
		else
		{
			this.OnChangeTab(m_LastWidget);
		}
	}
}
