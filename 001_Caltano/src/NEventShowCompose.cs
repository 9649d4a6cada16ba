/// <summary>
/// Opens "UIComposePanel" as an overlay, passing the current "_dataId" in a new intent.
/// </summary>
public class NEventShowCompose : NTreeLeaf
{
	public void ShowComposePanel()
	{
		int data = base.Value<int>("_dataId");
		NIntent nIntent = new NIntent();
		nIntent.Push("_dataId", data);
		NContainerLobby.Instance.OverLayerView("UIComposePanel", nIntent);
	}
}
