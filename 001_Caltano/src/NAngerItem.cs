/*
 * A pickup that, while being absorbed, moves a fraction of the way toward its hero each update,
 * aimed one unit above the hero. When it comes close it ends the flight, and afterward it changes
 * that hero's anger by its index and passes the configured rim time.
 */
using UnityEngine;

public class NAngerItem : NDropItem
{
	[HideInInspector]public NActorHero m_pActiveHero;

	private Vector3 m_vPosBias = new Vector3(0,1,0);

	private int m_iAngerIndex = -1;

	public int AngerIndex
	{
		set{ m_iAngerIndex = value;}
	}
	protected override void UpdateAbsorb()
	{
		base.UpdateAbsorb();
		if(m_pActiveHero != null && NGlobal.MPhase.ActiveActor != null)
		{
			float fPosLerp = m_fElapsedTime / m_fAbsorbTime;
			Vector3 vPosNext = transform.position + (m_pActiveHero.transform.position+m_vPosBias - transform.position) * fPosLerp;

			float fDistance = (vPosNext - NGlobal.MPhase.ActiveActor.transform.position).sqrMagnitude;
			// A squared distance below 1 means within one unit of the active actor; setting
			// elapsed time to the absorb time ends the flight.
			if (fDistance < 1.0f) {
				//进入到英雄身上的操作
				m_fElapsedTime = m_fAbsorbTime;
			}
			else
			{
				transform.position = vPosNext;
				transform.Rotate(m_vRotateSpeed);
			}
		}
	}

	protected override void AfterAbsorb()
	{
		m_pActiveHero.ChangeAnger(m_iAngerIndex);
		m_pActiveHero.AbsorbAnger(NGlobal.ParameterInfo.AngerRimTime);
		base.AfterAbsorb();
	} 
}
