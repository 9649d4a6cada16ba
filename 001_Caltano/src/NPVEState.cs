/*
 * Single-player PVE battle state. Auto battle runs only while the game's auto-attack flag is set,
 * recording each direction and the hero's skill flag into the video, and both quitting and ending
 * a level report the result to the server after the user-guide end update.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NPVEState : NBattleFieldState
{

    public NPVEState()
    {

    }

    public override Vector2 AutoBattle(NActor pActor)
    {
        // With auto attack off, input is unlocked and a zero vector returned; with it on, input is
        // locked and the base direction is used.
        if (!NGlobal.MGame.AutoAttack)
        {
            NGlobal.MBattleField.ControlState &= ~BattleFieldControlState.GLOBAL_INPUT_CONTROL_DIS;
            return Vector2.zero;
        }

        NGlobal.MBattleField.ControlState |= BattleFieldControlState.GLOBAL_INPUT_CONTROL_DIS;

        Vector2 vDir = base.AutoBattle(pActor);

        m_pVideo.RecordDir(vDir, ((NGlobal.MPhase.ActiveActor as NActorHero).CanASkill));

        return vDir;
    }

    protected override void RequestQuitLevel(EBattleRes eBR)
    {
        RequestEndLevel(eBR);
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        NGlobal.MIntro.GameEndUpdateUserGuide(delegate()
        {
            // The hash input is the current round followed by the total turn count, e.g. round 3
            // with 12 turns gives "312".
            string sMD5 = CreateMD5(eBR, string.Format("{0}{1}", NContainerGame.Instance.CurrentRound, NGlobal.MBattleField.SumTurnCount));
            NRequest.LevelEnd(eBR, sMD5, string.Empty, string.Empty, (LevelEndData data) =>
                {
                    ExitLevel(data);
                });
        });
    }
}
