/// <summary>
/// On a click and on every press change, sends "_itemTipClose" through Push to close an open item
/// tip.
/// </summary>
public class NSignInMask : NTreeLeaf
{
	void OnClick()
	{
		Push("_itemTipClose", null);
	}

	void OnPress(bool isPressed)
	{
		Push("_itemTipClose", null);
	}
}
