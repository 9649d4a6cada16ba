/*
 * Defers Start to NLuaViewBase and shows or hides its own GameObject.
 */
using UnityEngine;

public class NUIGuildResult : NLuaViewBase {

	[NoToLua]
	protected override void Start()
	{
		base.Start();
	}

    public void SetVisible( bool visible_ )
    {
        gameObject.SetActive(visible_);
    }
}
