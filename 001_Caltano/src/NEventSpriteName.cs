/*
 * Sets the sprite name; data that is not a string sets it to null.
 */
using UnityEngine;

public class NEventSpriteName : NTreeLeaf
{
	public UISprite m_sprite;

	protected override void TreeData (string eventKey, object data)
	{
		m_sprite.spriteName = data as string;
	}
}
