/// <summary>
/// Opens "UIDetailsinformation" as an overlay, passing the current "_dataId" in a new intent.
/// </summary>
public class NEventShowDetales : NTreeLeaf
{
	public void ShowDetailsPanel()
	{
		int data = base.Value<int>("_dataId");
		NIntent nIntent = new NIntent();
		nIntent.Push("_dataId", data);
		NContainerLobby.Instance.OverLayerView("UIDetailsinformation", nIntent);
	}
}
