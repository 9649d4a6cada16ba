/// <summary>
/// Label from parent data set, use Language param1
/// </summary>
public class NEventLabelParam1 : NTreeLeafData {

	public int textIndex;
	public string intentDataKey;
	public UILabel label;

	/// <summary>
	/// Formats text textIndex with the intent value stored under intentDataKey.
	/// </summary>
	protected override void TreeData (string eventKey, NIntent data)
	{
		label.text = NManagerLanguage.TextByKeyAndValue (textIndex, data.Value<object>(intentDataKey));
	}
}
