/// <summary>
/// Pushes the configured eventSendKey into the tree with a null payload when SendEvent is called,
/// and logs the key.
/// </summary>
public class NEventSend : NTreeLeaf
{
	public string eventSendKey;
	public void SendEvent()
	{
		NDebug.Log("Send Event : {0}", new object[]
		{
			this.eventSendKey
		});
		base.Push(this.eventSendKey, null);
	}
}
