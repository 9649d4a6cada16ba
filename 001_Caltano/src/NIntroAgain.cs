/*
 * On ComingIntro, asks the intro manager to undo this intro's completion.
 */
using UnityEngine;

public class NIntroAgain : NIntro
{
    public NIntroAgain()
    {
    }

    public override void ComingIntro(int introId)
    {
        NGlobal.MIntro.UndoCompleteIntro(introId);
    }
}
