/*
 * Forwards NGUI press, click and drag callbacks to a Lua widget by calling CallLua with the
 * matching name constant.
 */
using UnityEngine;

public class NGestureCommon : MonoBehaviour
{
	/// <summary>
	/// These strings are the names passed to CallLua for each callback.
	/// </summary>
	public const string GESTURE_ON_PRESS 										= "OnPress";
	public const string GESTURE_ON_DRAG_START 							    	= "OnDragStart";
	public const string GESTURE_ON_DRAG 										= "OnDrag";
	public const string GESTURE_ON_DRAG_END 									= "OnDragEnd";
	public const string GESTURE_ON_CLICK  										= "OnClick";

	public NLuaWidgetBase m_guesture;

	public bool HandlePress 					= true;
	public bool HandleClick 					= false;
	public bool HandleDrag 						= false;

	void OnClick()
	{
		m_guesture.CallLua(GESTURE_ON_CLICK);
	}
	
	/// <summary>
	/// The pressed flag travels with the call, so press and release share one Lua handler.
	/// </summary>
	void OnPress(bool isPressed)
	{
		m_guesture.CallLua(GESTURE_ON_PRESS, isPressed);
	}
	
    void OnDragStart() 
    {
		m_guesture.CallLua(GESTURE_ON_DRAG_START);
	}
	
    /// <summary>
    /// Lua receives each per-event drag delta, not an accumulated offset.
    /// </summary>
    void OnDrag(Vector2 delta) 
    {
		m_guesture.CallLua(GESTURE_ON_DRAG, delta);
	}
	
    void OnDragEnd() 
    {
		m_guesture.CallLua(GESTURE_ON_DRAG_END);
	}
}
