/*
 * A guard monster that runs BeforeDead after base death handling and plays the lose animation once
 * its dead state is entered.
 */
using UnityEngine;

public sealed class NActorGuard : NActorMonster
{
    public NActorGuard() : base() { }

    #region Override Method
    public override void Dead()
    {
        base.Dead();

        BeforeDead();
    }

    protected override void StateDead(NIntent nParams)
    {
        base.StateDead(nParams);

        m_pAnimController.SetState(EAnimState.EAS_Lose);
    }
    #endregion
}
