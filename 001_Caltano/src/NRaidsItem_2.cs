/*
 * Shows the rewards of one raid: hides every reward object, then either shows a localized
 * no-rewards message or activates the first number of objects, one every 0.2 seconds with a sound
 * each.
 */
using System.Collections;
using UnityEngine;

public class NRaidsItem_2 : MonoBehaviour
{
	public UILabel m_noRewardsLabel;
	public GameObject[] stuffObj;

	public void SetGridsPlay(int number)
	{
		// Resetting first hides objects activated by an earlier call before the new count is
		// played.
		ResetObj();
		if (number == 0)
		{
			m_noRewardsLabel.gameObject.SetActive(true);
			m_noRewardsLabel.text = NManagerLanguage.TextByKeyAndValue(2112, new object[0]);
		}
		else
		{
			m_noRewardsLabel.gameObject.SetActive(false);
			StartCoroutine(ContinuousItemsPlay(number));
		}
	}

	IEnumerator ContinuousItemsPlay(int num)
	{
		for (int i = 0; i < num && i < stuffObj.Length; i++)
		{
			stuffObj[i].SetActive(true);
			NManagerSoundEffect.Instance.PlaySound("getitem");
			yield return new WaitForSeconds(0.2f);
		}
	}

	private void ResetObj()
	{
		if (stuffObj != null)
		{
			for (int i = 0; i < stuffObj.Length; i++)
			{
				stuffObj[i].SetActive(false);
			}
		}
	}
}
