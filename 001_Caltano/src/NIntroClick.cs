using UnityEngine;

/// <summary>
/// click on the object to generate a click event, 
/// and this event is single, because only need to open view once
/// </summary>
public class NIntroClick : MonoBehaviour
{
	public EventDelegate m_pressEvent;
	public EventDelegate m_clickEvent;

	void OnClick()
	{
		if(m_clickEvent != null)
		{
			m_clickEvent.Execute();
		}
	}

	void OnPress(bool pressed)
	{
		if(pressed && m_pressEvent != null)
		{
			m_pressEvent.Execute();
		}
	}
}
