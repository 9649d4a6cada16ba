/*
 * A lobby intro base: not showable until NContainerLobby exists and has finished loading.
 */
using UnityEngine;

public class NIntroNormal : NIntro
{
    public NIntroNormal()
    {
    }
    public override bool IntroIsShowCondition(int introId)
    {
        if (NContainerLobby.Instance == null ||
            !NContainerLobby.Instance.LoadFinish)
        {
            return false;
        }
        return base.IntroIsShowCondition(introId);
    }
}
