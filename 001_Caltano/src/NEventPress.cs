/*
 * Treats successive press messages as a toggle: while enabled they alternate between running
 * m_pressOn and m_pressOff; when disabled the press is only logged and the toggle state is kept.
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventPress : MonoBehaviour {

	bool m_isPress = false;

	public List<EventDelegate> m_pressOn = new List<EventDelegate>();

	public List<EventDelegate> m_pressOff = new List<EventDelegate>();

	public void OnPress()
	{
		if (this.enabled)
		{
			if (m_isPress == false)
			{
				m_isPress = true;
				NDebug.Log("onPress..");
				EventDelegate.Execute(m_pressOn);
			}
			else
			{
				m_isPress = false;
				NDebug.Log("offPress...");
				EventDelegate.Execute(m_pressOff);
			}
		}
		else
		{
			NDebug.Log("OnPress failed!");
		}
	}
}
