/*
 * PVP test state with no time limit and the local side fixed to attack; ending the level loads
 * scene 7 without a server report.
 */
using com.norbelio.common.proto.client;

public class NPVPTestState : NPVPState
{
    public NPVPTestState()
    {
    }

    public override void Enter()
    {
        base.Enter();

        m_fTimeLimit = float.MaxValue;
        m_eThisActorSide = EActorSide.EAS_Attack;
    }

    public override UnityEngine.Vector2 AutoBattle(NActor pActor)
    {
        // With auto attack off, input is just unlocked; with it on, the base PVP auto battle
        // records a direction; a zero vector is returned either way.
        if (!NGlobal.MGame.AutoAttack)
        {
             NGlobal.MBattleField.ControlState &= ~BattleFieldControlState.GLOBAL_INPUT_CONTROL_DIS;
        }
        else
        {
            base.AutoBattle(pActor);
        }
        return UnityEngine.Vector2.zero;
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        UnityEngine.Application.LoadLevel(7);
    }
}
