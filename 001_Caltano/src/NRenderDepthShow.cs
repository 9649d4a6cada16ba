/*
 * Copies the float depth into the widget depth every frame, truncating toward zero, so 2.7 becomes
 * 2.
 */
using UnityEngine;

public class NRenderDepthShow : MonoBehaviour
{
	public UIWidget widget;
	public float depth;

	void Update()
	{
		widget.depth = (int)depth;
	}
}
