using System;

/// <summary>
/// Pushes m_sendEventKey with the integer m_index as payload when Event runs.
/// </summary>
public class NEventSend2 : NTreeLeaf
{
	public int m_index;
	public string m_sendEventKey;
	/// <summary>
	/// Write-only, so code that builds lists can set the index without reading it back.
	/// </summary>
	public int Index
	{
		set
		{
			this.m_index = value;
		}
	}
	public override void Event()
	{
		NDebug.Log("Send Event : {0}, index : {1}", new object[]
		{
			this.m_sendEventKey,
			this.m_index
		});
		base.Push(this.m_sendEventKey, this.m_index);
	}
}
