/// <summary>
/// Opens "UISoldPanel" as an overlay, passing the current "_dataId" in a new intent.
/// </summary>
public class NEventShowSlod : NTreeLeaf
{
	public void ShowSlodPanel()
	{
		int data = base.Value<int>("_dataId");
		NIntent nIntent = new NIntent();
		nIntent.Push("_dataId", data);
		NContainerLobby.Instance.OverLayerView("UISoldPanel", nIntent);
	}
}
