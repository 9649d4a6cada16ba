public class NEventSellStuff : NTreeLeaf
{
	public void SellStuff()
	{
		int num = base.Value<int>("_dataId");
		int num2 = base.Value<int>("_numberChange");
		// Closes the view and refreshes item lists only after the server answers.
		NRequest.RequestSellPlayerItem(num, num2, delegate
		{
			NViewContainerBase.Instance.BackView();
			NForestRoot.Broadcast("_stuffUpdate");
		});
	}
}
