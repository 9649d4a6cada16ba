/*
 * Points an in-battle guide at a player control button for one actor. The actor comes from the
 * guide's point parameter, or from the current game actor when that parameter equals
 * CampActorAuto. Except for the ActorAlert_StopIngame show type, opening sets the game-guide
 * control flag and closing clears it. Closing always reports completion to the game container.
 */
using UnityEngine;
 
public class NEventIntroIngameHand : NEventIntroHand
{
    public NUIPlayerControl m_playerControl;

    /// <summary>
    /// Returns false and logs when no button exists for the actor. The log shows the configured
    /// parameter, not the resolved id.
    /// </summary>
    private bool InitEventObject(int introId)
    {
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        int actorId = introInfo.IntroPointParam;

        // 有些时候actorId需要动态获取
        if (actorId == (int)EActorId.CampActorAuto)
        {
            actorId = NContainerGame.Instance.CurrentActorId();
        }

        m_eventObject = m_playerControl.PlayerItemObjectByActorId(actorId);
        if (m_eventObject == null)
        {
            NDebug.LogError(ELogFilter.Tim, "InGameIntro IntroId : {0}, actorId : {1} not find!",
                introId, introInfo.IntroPointParam);
            return false;
        }

        return true;
    }

    protected override void OpenIntro(int introId)
    {
        // 初始化EventObject
        bool ret = InitEventObject(introId);

        // Returning here, before the flag is set, means a failed lookup doesn't switch the battle
        // into guide mode.
        if (ret == false)
        {
            return;
        }

        // 进行遮挡
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        if (introInfo.IntroShowType != (int)EIntroShow.ActorAlert_StopIngame)
        {
            NGlobal.MBattleField.SetControlState(EControlState.ECS_GAMEGUIDE);
        }

        base.OpenIntro(introId);
    }

    protected override void CloseIntro(int introId)
    {
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        // Uses the same show-type test as OpenIntro, so the flag is cleared in the same cases
        // where it is set.
        if (introInfo.IntroShowType != (int)EIntroShow.ActorAlert_StopIngame)
        {
            NGlobal.MBattleField.ClearControlState(EControlState.ECS_GAMEGUIDE);
        }

        base.CloseIntro(introId);
        NContainerGame.Instance.CompleteIntro();
    }
}
