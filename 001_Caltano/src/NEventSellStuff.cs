/// <summary>
/// Sells the amount in the tree value "_numberChange" of the item in "_dataId". Once the sell
/// request's callback runs, it goes back one view and broadcasts "_stuffUpdate".
/// </summary>
public class NEventSellStuff : NTreeLeaf
{
	public void SellStuff()
	{
		int playerItemId = base.Value<int>("_dataId");
		int count = base.Value<int>("_numberChange");
		NRequest.RequestSellPlayerItem(playerItemId, count, delegate
		{
			NViewContainerBase.Instance.BackView();
			NForestRoot.Broadcast("_stuffUpdate");
		});
	}
}
