/*
 * A game-scene intro base that is never showable without an NContainerGame instance.
 */
using UnityEngine;

public class NIntroGame : NIntro
{
    public NIntroGame() : base()
    {
    }

    public override bool IntroIsShowCondition(int introId)
    {
        if (NContainerGame.Instance == null)
        {
            return false;
        }
        return base.IntroIsShowCondition(introId);
    }
}
