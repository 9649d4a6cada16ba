/*
 * A game intro that, on WillIntro, marks itself complete both globally and in the game container.
 */
using UnityEngine;

public class NIntroGameStatus : NIntroGame
{
    public NIntroGameStatus()
    {
    }

    public override void WillIntro(int introId)
    {
        base.WillIntro(introId);
        NGlobal.MIntro.CompleteIntro(introId);
        NContainerGame.Instance.CompleteIntro();
    }
}
