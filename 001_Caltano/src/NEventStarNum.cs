/*
 * Shows a level's earned stars one by one by pushing "_star_1" up to "_star_n" with timeDelay
 * seconds between pushes.
 */
using UnityEngine;
using System.Collections;

public class NEventStarNum : NTreeLeaf
{
	/// <summary>
	/// 用于章节之间进行宝箱滑动切换时候设置，选择章节的星级数；
	/// </summary>
	public GameObject m_starGrid;

	private int m_starNum;

	public float timeDelay = 1f;

	protected override void TreeData(string eventKey, object data) {

		m_starNum = 0;
		m_starNum = System.Convert.ToInt32(data);

		if(m_starNum.Equals(0)) {
			// With no stars, the grid is still shown for the Galgame level type.
			if(NGlobal.MGame.SelectLevelType == com.norbelio.common.proto.client.LevelType.LevelType_Galgame) {
				m_starGrid.SetActive(true);
			} else {
				m_starGrid.SetActive(false);
			}
		} else {
			m_starGrid.SetActive(true);
			StartCoroutine(CrontabStar());
		}
	}

	/// <summary>
	/// E.g. 3 stars with a delay of 1 push at 0, 1 and 2 seconds after the start.
	/// </summary>
	private IEnumerator CrontabStar() {

		for(int i = 1; i <= m_starNum; i++) {
			Push(string.Format("_star_{0}", i));
			yield return new WaitForSeconds(timeDelay);
		}
	}
}
