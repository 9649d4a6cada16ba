/*
 * When shown, completes itself without broadcast, then triggers in-game intros if the intro in
 * IntroTypeParam can show, or completes that intro otherwise.
 */
using UnityEngine;

public class NIntroGameCondition : NIntroGame
{
    public NIntroGameCondition()
    {
    }

    public override void WillIntro(int introId)
    {
        base.WillIntro(introId);
        NIntroInfo info = IntroInfoById(introId);
        NGlobal.MIntro.CompleteIntroWithNoBroad(introId);
        int nextIntroId = info.IntroTypeParam;
        if (NGlobal.MIntro.IntroIsShowCondition(nextIntroId))
        {
            NGlobal.MIntro.TriggerInGameIntro();
        }
        else
        {
            NGlobal.MIntro.CompleteIntro(nextIntroId);
        }
    }
}
