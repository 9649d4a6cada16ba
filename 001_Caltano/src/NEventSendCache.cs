using UnityEngine;

/// <summary>
/// Flushes the global network cache when the object is disabled, or whenever SendCache is called.
/// </summary>
public class NEventSendCache : MonoBehaviour
{
	private bool m_init;
	private void Start()
	{
		this.m_init = true;
	}
	private void OnDisable()
	{
		// A disable before Start has run sends nothing.
		if (!this.m_init)
		{
			return;
		}
		this.SendCache();
	}
	public void SendCache()
	{
		NGlobal.MNetCache.SendCache();
	}
}
