/*
 * Plays a hand animation pointing from the active actor toward a guide target and opens the
 * matching tip; Close stops both.
 */
using UnityEngine;

public class NIntroVirtualHand : NIntroBase 
{
	public NEventHandAnimal m_handAnimation;

	public NIntroTip m_introTip;

	private int m_introId;

	public override void Open(int introId, GameObject eventObject)
	{
		m_introId = introId;
		gameObject.SetActive(true);
		
		OpenHandleAnimal();

		m_introTip.Open(introId);
	}

	public override void Close(int introId)
	{
		m_handAnimation.Stop();

		m_introTip.Close();

		base.Close(introId);
	}

	public void CloseHandAnimal()
	{
		m_handAnimation.Stop();
	}

	public void OpenHandleAnimal()
	{
		Vector3 srcPosition = NGlobal.MPhase.GetActiveActorPosition();
		
		Vector3 desPosition = Vector3.zero;

		NIntroInfo introInfo = NGlobal.IntroInfo[m_introId];
		int position = introInfo.IntroShowTypeParam;
		if(position == -1)
		{
			desPosition 										= NGlobal.MPhase.GetAttackActorPositon();
		}
		else if(position == -2)
		{
			// When no prop has appeared, the error is logged and the target stays at the origin.
			if(NGlobal.MPhase.PropAppear)
				desPosition 									= NGlobal.MPhase.PropPositions[0];
			else
				NDebug.LogError("Item no drop!");
		}
		else
		{
			desPosition 										= NGlobal.MPhase.GetActorHeroByIndex(position);
		}

		// The ground-plane direction maps x and z onto screen x and y. A source at the origin and
		// a target at (3,0,4) give (-0.6,-0.8,0), scaled to (-120,-160,0).
		Vector3 direction 										= (srcPosition - desPosition).normalized;
		direction 												= new Vector3(direction.x, direction.z, 0);
		m_handAnimation.Play(direction * 200);
	}
}
