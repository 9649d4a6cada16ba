/*
 * Empty view whose BtnStart handler does nothing.
 */
using UnityEngine;

public class UITest : NViewBase
{
	public UITest()
	{
	}

	public void BtnStart()
	{
	}
}
