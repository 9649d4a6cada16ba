/// <summary>
/// Sets up and ends a battle view that shows attack and defence details and then a shared result
/// panel. Enter reads the attacker's and defender's name, frame, icon and level from the level
/// scene data and fills the two info panels. It then activates the video object and registers the
/// "UIVideoResult" view that every outcome handler later overlays. Turn starts and data syncs are
/// passed to m_pVideo.
/// </summary>
public class NAPVPVideoState : NAPVPState
{
    public NAPVPVideoState()
        :base()
    {
    }
    
    public override void Enter()
    {
        base.Enter();
        
        // Every key must be present in the dictionary, or the lookup throws and Enter stops before
        // any panel is filled.
        string strAttackName = NGlobal.MBattleField.LevelSceneData.dict["AttackName"].ToString();
        string strAttackFrame = NGlobal.MBattleField.LevelSceneData.dict["AttackFrame"].ToString();
        string strAttackIcon = NGlobal.MBattleField.LevelSceneData.dict["AttackIcon"].ToString();
        // int.Parse needs plain integer text: "12" gives 12, but "12a" throws.
        int nAttackLv = int.Parse(NGlobal.MBattleField.LevelSceneData.dict["AttackLv"].ToString());
        string strDefenceName = NGlobal.MBattleField.LevelSceneData.dict["DefenceName"].ToString();
        string strDefenceFrame = NGlobal.MBattleField.LevelSceneData.dict["DefenceFrame"].ToString();
        string strDefenceIcon = NGlobal.MBattleField.LevelSceneData.dict["DefenceIcon"].ToString();
        int nDefenceLv = int.Parse(NGlobal.MBattleField.LevelSceneData.dict["DefenceLv"].ToString());
		
		NUIPlayerControl pPlayerControl = NContainerGame.Instance.playerControl;

        pPlayerControl.m_pVideoAttackInfo.Init(strAttackName, strAttackFrame, strAttackIcon, nAttackLv);
        pPlayerControl.m_pVideoDefenceInfo.Init(strDefenceName, strDefenceFrame, strDefenceIcon, nDefenceLv);
		
        pPlayerControl.m_pVideoGO.SetActive(true);
	
		// This registration must happen here, because the win, lose and quit handlers overlay this
		// view by the same name.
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
        // Win, lose and quit all show the same result view and ignore eBR.
        NContainerGame.Instance.OverLayerView("UIVideoResult", null);
    }

    public override bool LoseUI(EBattleRes eBR)
    {
        NContainerGame.Instance.OverLayerView("UIVideoResult", null);

        return false;
    }

    public override void QuitUI(EBattleRes eBR)
    {
        NContainerGame.Instance.OverLayerView("UIVideoResult", null);
    }
    
    protected override void RequestEndLevel(EBattleRes eBR)
    {
        // Effects and audio are culled before the level is exited, and ExitLevel is passed null.
        CullEffectAndAudio();
        
        ExitLevel(null);
    }
}
