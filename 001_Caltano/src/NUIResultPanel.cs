/*
 * Opens the result screen with its effects restarted. It clears m_triggerIntro before the base
 * open, shows m_panel or replays its animation if already shown, then plays this object's
 * animation and every child particle system.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NUIResultPanel : NViewBase
{
	public GameObject m_panel;
	
	public override void OpenPanel(NIntent panelData)
	{
		m_triggerIntro = false;
		
		base.OpenPanel(panelData);
		
		if(!m_panel.activeSelf)
		{
			m_panel.SetActive(true);
		}
		else
		{
			m_panel.GetComponent<Animation>().Play();
		}
		
		if (this.animation != null)
		{
			this.animation.Play();
		}
		
		ParticleSystem[] array = this.gameObject.GetComponentsInChildren<ParticleSystem>();
		
		for (int i = 0 ; i < array.Length ; ++i)
		{
			array[i].Play();
		}
	}
}
