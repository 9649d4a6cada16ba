/*
 * Flushes the global network cache when the pushed actor id changes and when the component is
 * disabled after start.
 */
using System;
using UnityEngine;

public class NEventSendSkillCache : NTreeLeaf
{
	private int m_lastActorId;
	private bool m_init;
	protected override void OnStart()
	{
		this.m_init = true;
	}
	protected override void TreeData(string eventKey, object data)
	{
		int num = Convert.ToInt32(data);
		// m_lastActorId starts at 0, so the first nonzero id always sends. Repeating the same id,
		// such as 5 then 5, sends nothing.
		if (this.m_lastActorId != num)
		{
			this.SendCache();
		}
		this.m_lastActorId = num;
	}
	public void SendCache()
	{
		NGlobal.MNetCache.SendCache();
	}
	private void OnDisable()
	{
		if (!this.m_init)
		{
			return;
		}
		this.SendCache();
	}
}
