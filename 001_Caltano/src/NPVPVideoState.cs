/*
 * PVP replay state. Entry replays the recorded stances, fills the attacker and defender info
 * panels from the level scene dictionary, shows the video overlay and registers the result view.
 * Turn directions and sync steps are played from the video, win, lose and quit all open that same
 * result view, and level end only culls effects and exits without any server request.
 */
using com.norbelio.common.proto.client;

public class NPVPVideoState : NPVPState
{
    public NPVPVideoState()
    {

    }

    public override void Enter()
    {
        base.Enter();

        m_pVideo.PlayStance();

        // All eight values are read by key and turned to text with ToString; both level values go
        // through int.Parse, which throws on non-numeric text.
        string sAttackName = NGlobal.MBattleField.LevelSceneData.dict["AttackName"].ToString();
        string sAttackFrame = NGlobal.MBattleField.LevelSceneData.dict["AttackFrame"].ToString();
        string sAttackIcon = NGlobal.MBattleField.LevelSceneData.dict["AttackIcon"].ToString();
        int iAttackLv = int.Parse(NGlobal.MBattleField.LevelSceneData.dict["AttackLv"].ToString());
        string sDefenceName = NGlobal.MBattleField.LevelSceneData.dict["DefenceName"].ToString();
        string sDefenceFrame = NGlobal.MBattleField.LevelSceneData.dict["DefenceFrame"].ToString();
        string sDefenceIcon = NGlobal.MBattleField.LevelSceneData.dict["DefenceIcon"].ToString();
        int iDefenceLv = int.Parse(NGlobal.MBattleField.LevelSceneData.dict["DefenceLv"].ToString());

        NUIPlayerControl pPlayerControl = NContainerGame.Instance.playerControl;

        pPlayerControl.m_pVideoAttackInfo.Init(sAttackName, sAttackFrame, sAttackIcon, iAttackLv);
        pPlayerControl.m_pVideoDefenceInfo.Init(sDefenceName, sDefenceFrame, sDefenceIcon, iDefenceLv);

        pPlayerControl.m_pVideoGO.SetActive(true);

        // Registered here so WinUI, LoseUI and QuitUI can overlay it by the name UIVideoResult.
        NContainerGame.Instance.RegisterViewBaseByPerfabPath("UIVideoResult", "UI/inGame/UIVideoResult", UnityEngine.Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
    }


    public override void BeginTurn(NActor pActor)
    {
        m_pVideo.PlayDir(pActor);
    }

	public override void SyncDataNow()
	{
		m_pVideo.PlayData();
	}

    public override void WinUI(EBattleRes eBR)
    {
        NContainerGame.Instance.OverLayerView("UIVideoResult", null);
    }

    public override bool LoseUI(EBattleRes eBR)
    {
        // Shows the same result view as a win and returns false.
        NContainerGame.Instance.OverLayerView("UIVideoResult", null);
        return false;
    }

    public override void QuitUI(EBattleRes eBR)
    {
        NContainerGame.Instance.OverLayerView("UIVideoResult", null);
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        CullEffectAndAudio();
        // Null is passed as level-end data because no result is sent to the server.
        ExitLevel(null);
    }
}
