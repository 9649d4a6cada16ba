/*
 * A lobby intro that marks itself complete as soon as WillIntro runs.
 */
using UnityEngine;

public class NIntroLobbyStatus : NIntroNormal
{
    public NIntroLobbyStatus()
    {
    }

    public override void WillIntro(int introId)
    {
        base.WillIntro(introId);
        NGlobal.MIntro.CompleteIntro(introId);
    }
}
