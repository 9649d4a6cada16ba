/*
 * A lobby intro that shows only when the lobby checks pass and a card can be called. An
 * IntroTypeParam of 0 asks whether any card can be called. Any other value is passed to
 * CanCallCard as the argument.
 */
using UnityEngine;

public class NIntroCallCard : NIntroNormal
{

    public NIntroCallCard()
    {
    }

    public override bool IntroIsShowCondition(int introId)
    {
        bool baseCondition = base.IntroIsShowCondition(introId);
        if (baseCondition)
        {
            NIntroInfo info = IntroInfoById(introId);
            int param = info.IntroTypeParam;
            if (param == 0)
            {
                return NGlobal.MActor.CardInfoPackage.CanCallCard();
            }
            else
            {
                return NGlobal.MActor.CardInfoPackage.CanCallCard(param);
            }
        }
        return baseCondition;
    }
}
