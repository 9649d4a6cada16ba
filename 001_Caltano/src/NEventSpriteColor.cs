/*
 * Sets the sprite's color; the data has to be a boxed Color or the unboxing throws.
 */
using UnityEngine;

public class NEventSpriteColor : NTreeLeaf
{
	public UISprite m_sprite;

	protected override void TreeData(string eventKey, object data) {
		m_sprite.color = (Color)data;
	}
}
