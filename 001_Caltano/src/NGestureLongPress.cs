/*
 * Turns a held press into a repeating long-press gesture and reports it, or a plain click, through
 * m_gesture.Event. OnPress arms the timer. Update then fires a start event followed by repeated
 * long events every m_timeDely seconds. Releasing after a long press sends the end event, and an
 * early drag cancels the hold.
 */
using UnityEngine;

public class NGestureLongPress : MonoBehaviour 
{
	public const string GESTURE_LONG_START 				= "OnGestureLongStart";
	public const string GESTURE_LONG 					= "OnGestureLong";
	public const string GESTURE_LONG_END 				= "OnGestureLongEnd";
	
	public const string GESTURE_CLICK 					= "OnGestureClick";
	
	public NLuaWidgetBase m_gesture;

	public float m_timeDely								= 0.2f;

	public float m_initTimeDely;
	
	bool m_isPress										= false;
	
	float m_pressOnTime;
	float m_lastPressTime								= 0;
	
	/// <summary>
	/// This flag is reset only by the next press, so a click arriving after a long press is still
	/// suppressed.
	/// </summary>
	bool m_gestureLong								 	= false;
	
	private void OnPress(bool pressed)
	{
		if(enabled)
		{
			m_isPress 									= pressed;
			if(m_isPress)
			{
				m_lastPressTime							= Time.realtimeSinceStartup;
				
				m_gestureLong							= false;

				m_pressOnTime 							= m_lastPressTime;
			}
			else
			{
				m_lastPressTime 						= 0;
				
				if(m_gestureLong)
					m_gesture.Event(GESTURE_LONG_END);
			}
		}
	}
		
	void OnClick()
	{
		if(!m_gestureLong)
			m_gesture.Event(GESTURE_CLICK);
	}
	
	void OnDrag(Vector2 delta)
	{
		float time = Time.realtimeSinceStartup;
		// A drag within m_initTimeDely seconds of the press, before any long event, stops the
		// hold, so a quick drag never becomes a long press.
		if(time - m_pressOnTime < m_initTimeDely && !m_gestureLong)
		{
			m_isPress = false;
		}
	}
	
	void Update()
	{
		// With m_timeDely 0.2 and a press at 1.0 s, the first frame after 1.2 s sends start and
		// long, then another long roughly every 0.2 s.
		if(m_isPress && Time.realtimeSinceStartup - m_lastPressTime > m_timeDely)
		{
			m_lastPressTime							= Time.realtimeSinceStartup;
			
			if(!m_gestureLong)
				m_gesture.Event(GESTURE_LONG_START);
			
			m_gestureLong							= true;

			m_gesture.Event(GESTURE_LONG);
		}
	}
}
