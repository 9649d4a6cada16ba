/*
 * Widens a background sprite each frame to the widest active label plus 26. maxValue only grows,
 * so labels 100 and 140 wide give 166, and the sprite never shrinks back.
 */
using System.Collections.Generic;
using UnityEngine;

public class NAutoDimensions : MonoBehaviour
{
	public UISprite sprite;
	public List<UILabel> listLabel = new List<UILabel>();
	private int maxValue;

	public NAutoDimensions()
	{
	}

	private void Update()
	{
		for (int i = 0; i < this.listLabel.Count; i++)
		{
			if ((this.listLabel[i].gameObject).activeSelf && this.maxValue < this.listLabel[i].width + 26)
			{
				this.maxValue = this.listLabel[i].width + 26;
				this.sprite.SetDimensions(this.listLabel[i].width + 26, this.sprite.height);
			}
		}
	}
}
