/*
 * Gives widgets empty virtual input hooks to override. Only OnClick does anything: it calls
 * m_pOnClick with this widget when a handler is set.
 */
using UnityEngine;

/// <summary>
/// 窗口基类
/// </summary>
public abstract class NUIWidget : MonoBehaviour
{
	public delegate void WidgetDelegate(NUIWidget pWidget);

	public WidgetDelegate m_pOnClick=null;

	protected virtual void Awake(){
	}

	protected virtual void Start(){
	}

	protected virtual void OnClick(){
        if (m_pOnClick != null)
            m_pOnClick(this);
	}

	protected virtual void OnPress( bool pressed ){
	}

	protected virtual void OnDrag( Vector2 delta ){
	}

	protected virtual void OnScroll( float delta ){
	}
}
