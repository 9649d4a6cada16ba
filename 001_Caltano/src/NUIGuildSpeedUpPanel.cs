/*
 * Exposes an item grid object and defers Start to NLuaViewBase.
 */
using UnityEngine;

public class NUIGuildSpeedUpPanel : NLuaViewBase {

    public GameObject itemGrid;


    public NUIGuildSpeedUpPanel()
    {

    }

	[NoToLua]
	protected override void Start()
	{
		base.Start ();
	}
}
