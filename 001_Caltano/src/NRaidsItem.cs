/*
 * Shows one raid result row: a localized title, the experience and gold amounts, and either a
 * no-rewards message or reward widgets revealed in turn. SetGridsPlay hides every widget by
 * setting its alpha to zero, then a coroutine makes the first number of them visible at 0.2-second
 * intervals with a drop animation and an optional sound.
 */
using System.Collections;
using UnityEngine;

public class NRaidsItem : MonoBehaviour
{
	public UILabel m_Titel;
	public UILabel m_label;
	public UILabel m_expLabel;
	public UILabel m_goldLabel;
	public UIWidget[] stuffObj;

	public void SetTitelStr(int i)
	{
		// A zero index leaves the title text as it was.
		if (i == 0)
		{
			return;
		}
		// Pads single digits and prefixes 27, so 3 gives key "2703" and 12 gives "2712".
		string key = i < 10 ? string.Format("0{0}", i) : i.ToString();
		key = string.Format("27{0}", key);
		m_Titel.text = NManagerLanguage.TextByKeyAndValue(key, new object[0]);
	}

	public void SetExpAndGold(int _exp, int _gold)
	{
		m_expLabel.text = _exp.ToString();
		m_goldLabel.text = _gold.ToString();
	}

	public void SetGridsPlay(int number, bool isPlayerSound)
	{
		if (number == 0)
		{
			m_label.gameObject.SetActive(true);
			m_label.text = NManagerLanguage.TextByKeyAndValue(2116, new object[0]);
		}
		else
		{
			m_label.gameObject.SetActive(false);
			for (int i = 0; i < stuffObj.Length; i++)
			{
				stuffObj[i].alpha = 0f;
			}
			StartCoroutine(ContinuousItemsPlay(number, isPlayerSound));
		}
	}

	IEnumerator ContinuousItemsPlay(int num, bool isPlaySound)
	{
		// The loop also stops at the array length, so a number larger than stuffObj.Length shows
		// every widget.
		for (int i = 0; i < num && i < stuffObj.Length; i++)
		{
			stuffObj[i].alpha = 1f;
			Animation anim = stuffObj[i].gameObject.animation;
			if (anim != null)
			{
				anim.Play("UIdropAnimo01");
				// The sound plays only for widgets that have an Animation component.
				if (isPlaySound)
				{
					NManagerSoundEffect.Instance.PlaySound("getitem");
				}
			}
			yield return new WaitForSeconds(0.2f);
		}
	}
}
