/*
 * An in-battle guide. Opening sets the battlefield's game-guide control flag, which the hero click
 * handler checks; closing clears it and then reports completion to the game container.
 */
using UnityEngine;
 
public class NEventIntroInGame : NEventIntro
{
    protected override void OpenIntro(int introId)
    {
        NGlobal.MBattleField.SetControlState(EControlState.ECS_GAMEGUIDE);

        base.OpenIntro(introId);
    }

    protected override void CloseIntro(int introId)
    {
        NGlobal.MBattleField.ClearControlState(EControlState.ECS_GAMEGUIDE);
        base.CloseIntro(introId);
        NContainerGame.Instance.CompleteIntro();
    }
}
