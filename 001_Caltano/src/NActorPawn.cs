/*
 * Ordinary monster variant. It appears at once without the boss timeline, runs BeforeDead after
 * the shared death handling, plays the lose animation on death and the dead-hit animation when
 * struck while dead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public sealed class NActorPawn : NActorMonster
{
	//构造函数
	public NActorPawn()
    {
	}

	//动作
	protected override IEnumerator WaitAppear()
	{
		yield return true;
		SetVisible(true);
		SetState(EActorState.EAS_Born);
	}

	public override void Dead()
	{
		base.Dead();
		BeforeDead();
	}

	//动画
	protected override void StateDead(NIntent nParams)
	{
		base.StateDead(nParams);
		m_pAnimController.SetState(EAnimState.EAS_Lose, false);
	}

	protected override void DeadAnim() 
	{
		m_pAnimController.PlayDeadHit();
	}
}
