/// <summary>
/// Item bag view; opening it pushes the data init, tab setup and tab change events.
/// </summary>
public class UIStuffPackage : NViewBase
{
	public UIStuffPackage()
	{
	}

	public override void OpenPanel(NIntent panelData)
	{
		base.OpenPanel(panelData);
		base.Push("_dataInit", 0);
		base.Push("_initTab", null);
		base.Push("_tabChange", null);
	}
}
