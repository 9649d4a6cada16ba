/// <summary>
/// 更新 UIWidgetToggle
/// </summary>
public class NEventUpdateTable : NForestLeaf
{
	public NUIWidgetToggle m_widgeToggle;

	protected override void ForestData(string eventKey, object data)
	{
		// Hands the forest event's data unchanged to the toggle's UpdateData.
		m_widgeToggle.UpdateData(data);
	}
}
