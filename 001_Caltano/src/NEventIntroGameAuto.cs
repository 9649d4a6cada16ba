/*
 * A pointing guide that, on close, also reports completion to the game container.
 */
using UnityEngine;
 
public class NEventIntroGameAuto : NEventIntroHand
{
    protected override void CloseIntro(int introId)
    {
        base.CloseIntro(introId);
        NContainerGame.Instance.CompleteIntro();
    }
}
