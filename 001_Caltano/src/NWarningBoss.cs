/*
 * Each time it is enabled, shows the round limit in a label and moves every m_TweenMoveNum object
 * of the player control onto that label, with local z set to 1. In guide games, Start hides the
 * label, its background and the text.
 */
using UnityEngine;

public class NWarningBoss : MonoBehaviour {
	
	public UILabel m_label;
	
	public GameObject m_labelBG;
	
	public GameObject m_text;
	
	public void Start()
	{
		if(NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_Guide))
		{
			m_label.gameObject.SetActive(false);
			m_labelBG.SetActive(false);
			m_text.SetActive(false);
			return;
		}
	}
	
	public void OnEnable()
	{
		m_label.text = NContainerGame.Instance.RoundLimit.ToString();
		for( int i =0;i < NContainerGame.Instance.playerControl.m_TweenMoveNum.Length; i ++)
		{
			NContainerGame.Instance.playerControl.m_TweenMoveNum[i].transform.position = m_label.transform.position;
			Vector3 v1 = NContainerGame.Instance.playerControl.m_TweenMoveNum[i].transform.localPosition;
			NContainerGame.Instance.playerControl.m_TweenMoveNum[i].transform.localPosition = new Vector3(v1.x, v1.y, 1);
		}
	}
}
