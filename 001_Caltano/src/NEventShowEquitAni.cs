/*
 * Plays the equip animation and sound for a slot chosen by the payload, and resets all slot
 * animations on disable.
 */
using System;
using UnityEngine;

public class NEventShowEquitAni : NTreeLeaf
{
	public GameObject[] m_animation;
	protected override void TreeData(string eventKey, object data)
	{
		// The payload is a 1-based slot number: data 1 uses m_animation[0], and 0 or values past
		// the array length throw.
		int num = Convert.ToInt32(data) - 1;
		this.m_animation[num].SetActive(true);
		this.m_animation[num].animation.Play("EquitAnimo01");
		NManagerSoundEffect.Instance.PlaySound("equip");
	}
	private void OnDisable()
	{
		// Stops each animation and zeroes its sprite alpha, so a slot enabled earlier shows
		// nothing until it is played again.
		if (this.m_animation != null && this.m_animation.Length != 0)
		{
			for (int i = 0; i < this.m_animation.Length; i++)
			{
				if (this.m_animation[i] != null)
				{
					this.m_animation[i].animation.Stop();
					UISprite component = this.m_animation[i].GetComponent<UISprite>();
					if (component != null)
					{
						component.alpha = 0f;
					}
				}
			}
		}
	}
}
