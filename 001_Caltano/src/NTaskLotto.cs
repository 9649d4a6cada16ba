/*
 * Counted task type whose goto sets LOTTO_TYPE_KINGDOM before it replaces the lobby view with
 * UILottoGame.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskLotto : NTask 
{
    public NTaskLotto()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_LOTTO;
    }

    public override void GotoTask(int sysActivityId)
    {
        NGlobal.MGame.LottoPackage.LottoType = LottoType.LOTTO_TYPE_KINGDOM;
        NContainerLobby.Instance.ReplaceView("UILottoGame", null);
    }
}
