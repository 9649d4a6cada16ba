/// <summary>
/// Shows the synced courage as "current / max" on any tree data, such as "35 / 60"; the payload is
/// ignored.
/// </summary>
public class NEventShowCouragePoint : NTreeLeaf
{
	public UILabel labelCouragePoint;
	protected override void TreeData(string eventKey, object data)
	{
		int courageVal = NGlobal.MGame.syncCourage.CouragePoint;
		int courageMaxVal = NGlobal.MGame.syncCourage.MaxCourage;
		this.labelCouragePoint.text = string.Format("{0} / {1}", courageVal, courageMaxVal);
	}
}
