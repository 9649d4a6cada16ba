/*
 * reStart hides every animated object; each SetGridsPlay(i) then shows object i, plays its
 * animation and the "getitem" sound.
 */
using UnityEngine;

public class NEventPlayAnimContiniu : MonoBehaviour {

	public Animation[] m_tenObj;

	public void reStart()
	{
		for (int i = 0; i < m_tenObj.Length; i++) {
			m_tenObj[i].gameObject.SetActive(false);		
		}	
	}

	public void SetGridsPlay(int i)
	{
		m_tenObj[i].gameObject.SetActive(true);	
		m_tenObj[i].Play();
		NManagerSoundEffect.Instance.PlaySound("getitem");	
	}
}
