/// <summary>
/// Treats any tree data as a press on the linked drag-scroll view by calling OnPress(true); the
/// payload is ignored.
/// </summary>
public class NEventScroll : NTreeLeaf
{
	public UIDragScrollView m_dragScrollView;
	protected override void TreeData(string eventKey, object data)
	{
		this.m_dragScrollView.OnPress(true);
	}
}
