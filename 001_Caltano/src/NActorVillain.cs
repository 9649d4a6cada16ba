/*
 * Hero actor on the defence side: its model always faces the defence rotation, each finished
 * Appear increments the phase's DefenceAppearCount, and EnhanceUI only toggles the radius item,
 * without calling the base.
 */
using UnityEngine;
using System.Collections;

public sealed class NActorVillain : NActorHero
{
	public NActorVillain()
	{
		
	}
	
	protected override void InitModel ()
	{
		base.InitModel ();
		m_qOrigQuat = NConstValue.DefenceQuat;
		m_pModel.transform.localRotation = m_qOrigQuat;
	}
	
	public override IEnumerator Appear()
	{
		yield return StartCoroutine(base.Appear());

		++NGlobal.MPhase.DefenceAppearCount;
	}
	
	public override void EnhanceUI (bool bEnhance)
	{
		if (!m_bEnhanceUIForever)
		{
			if (m_pRadiusItem != null)
			{
				m_pRadiusItem.gameObject.SetActive(bEnhance);	
			}
		}
	}
}
