using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the m_onVisible delegates when the object becomes active and m_onInvisible when it goes
/// inactive, but only after Start has run.
/// </summary>
public class NEventScriptState : MonoBehaviour
{
	private bool m_isStart;
	public List<EventDelegate> m_onVisible = new List<EventDelegate>();
	public List<EventDelegate> m_onInvisible = new List<EventDelegate>();
	private void Start()
	{
		this.m_isStart = true;
		// Unity calls OnEnable before Start on first activation, so the guard skips that call and
		// Start runs the visible callbacks itself.
		this.OnEnable();
	}
	private void OnEnable()
	{
		if (!this.m_isStart)
		{
			return;
		}
		NDebug.Log("onEnable ...", new object[0]);
		EventDelegate.Execute(this.m_onVisible);
	}
	private void OnDisable()
	{
		// A disable before Start fires nothing.
		if (!this.m_isStart)
		{
			return;
		}
		NDebug.Log("onDisable ...", new object[0]);
		EventDelegate.Execute(this.m_onInvisible);
	}
}
