/*
 * A game intro tied to one level. It is showable only after the base checks pass, the selected
 * level ID equals IntroTypeParam, and the game has ended. On WillIntro it marks itself complete
 * with the intro manager and with the game container.
 */
using UnityEngine;

public class NIntroGameEnd : NIntroGame
{
    public NIntroGameEnd()
    {
    }

    public override bool IntroIsShowCondition(int introId)
    {
        bool baseCondition = base.IntroIsShowCondition(introId);
        if (baseCondition)
        {
            NIntroInfo info = IntroInfoById(introId);
            int paramId = info.IntroTypeParam;
            if (NGlobal.MGame.SelectLevelID == paramId && NContainerGame.Instance.GameEnd)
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
        NGlobal.MIntro.CompleteIntro(introId);
        NContainerGame.Instance.CompleteIntro();
    }
}
