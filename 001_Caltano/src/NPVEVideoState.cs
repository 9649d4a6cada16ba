/*
 * PVE replay state: each turn's direction and each sync step are played from the recorded video.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NPVEVideoState : NPVEState 
{

    public NPVEVideoState()
    {
    }

    public override void BeginTurn(NActor pActor)
    {
        m_pVideo.PlayDir(pActor);
    }

    public override void SyncDataNow()
    {
        m_pVideo.PlayData();
    }

}
