/// <summary>
/// On open, pushes the initial data, tab and set-data signals to reset the package view.
/// </summary>
public class UIConsumePackage : NViewBase
{
    public override void OpenPanel(NIntent panelData)
    {
        base.OpenPanel(panelData);

        Push("_dataInit", 0);
        Push("_initTab", null);
        Push("_tabChange", null);
        Push("_setData", null);
    }
}
