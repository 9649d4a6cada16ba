/*
 * A game intro for the start of a turn. It requires turn state 0, a matching phase, and a
 * GameTurnStartCount that differs from GameRound. WillIntro stores the current round in
 * GameTurnStartCount, so the check fails until GameRound moves on, and then completes the intro
 * both globally and in the game container.
 */
using UnityEngine;

public class NIntroTurnStart : NIntroGame
{
    public NIntroTurnStart()
    {
    }

    public override bool IntroIsShowCondition(int introId)
    {
        bool baseCondition = base.IntroIsShowCondition(introId);
        if (baseCondition)
        {
            NIntroInfo info = IntroInfoById(introId);
            int p = NContainerGame.Instance.GamePhase;
            int paramId = info.IntroTypeParam;
            // An IntroTypeParam of -1 leaves p at the current phase, so any phase matches.
            // Otherwise that phase must be current.
            if (paramId != -1)
            {
                p = paramId;
            }
            if (p == NContainerGame.Instance.GamePhase &&
                NContainerGame.Instance.GameTurnState == 0 &&
                NContainerGame.Instance.GameTurnStartCount != NContainerGame.Instance.GameRound)
            {
                return true;
            }
            baseCondition = false;
        }
        return baseCondition;
    }

    public override void WillIntro(int introId)
    {
        base.WillIntro(introId);
        // Recording the round before completing is what makes the GameTurnStartCount check fail
        // for the rest of this round.
        NContainerGame.Instance.GameTurnStartCount = NContainerGame.Instance.GameRound;
        NGlobal.MIntro.CompleteIntro(introId);
        NContainerGame.Instance.CompleteIntro();
    }
}
