/*
 * Shows or hides the daily sign-in dot at start and on each tree data. When SignTimes is 0, or a
 * ranking award exists whose rank_up is reached by SignInAll, the dot shows and _isShowSignInObj
 * is broadcast true with _isShowSignIn_V false; otherwise the dot hides, both flags flip and
 * _isShowStorageBoxBtn is pushed true.
 */
using com.norbelio.common.proto.client;

public class NEventDailyCheckPoint : NTreeLeaf
{
    public UISprite m_point;

    protected override void OnStart()
    {
        base.OnStart();

        // Running Event at start sets the dot before any tree data arrives.
        Event();
    }
	// end start func  

    protected override void TreeData(string eventKey, object data)
    {
        Event();
    }
	// end treeData func  

    public override void Event()
    {
		//检查奖励
        NSysRankingAward award = NContainerLobby.Instance.CheckAwardData();

        // 未签到
        if (NGlobal.MGame.SignInPackage.SignTimes == 0)
        {
            NForestRoot.Broadcast("_isShowSignInObj", true);

            m_point.gameObject.SetActive(true);
            NForestRoot.Broadcast("_isShowSignIn_V", false);
        }
		//后补到签到数量达成
		else if(award != null && NGlobal.MGame.SignInPackage.SignInAll >= award.rank_up)
        {
            NForestRoot.Broadcast("_isShowSignInObj", true);

            m_point.gameObject.SetActive(true);
            NForestRoot.Broadcast("_isShowSignIn_V", false);
        }
        else
        {
            m_point.gameObject.SetActive(false);
			
			//是否显示到倉庫
			NForestRoot.Broadcast("_isShowSignInObj", false);
			
            //显示倉庫
			NForestRoot.Broadcast("_isShowSignIn_V", true);
			Push ("_isShowStorageBoxBtn", true);
        }
    }
}
