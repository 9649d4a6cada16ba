/*
 * Shows a chapter's star progress and whether any star box can be claimed. The event data is an
 * NIntent that carries the chapter and level type; it is also kept so that OpenStarBoxPanel can
 * pass it to the star box view.
 */
using UnityEngine;
using com.norbelio.common;
using com.norbelio.common.proto.client;

public class NEventStarBoxData : NTreeLeaf {

	public UILabel m_starCount;
	//显示星级进度条
	public UISlider m_starSlider;
	//是否显示宝箱图标
	public GameObject m_boxObj;
	private int _chapter;
	private int _type;

	NIntent intent = new NIntent();


	protected override void TreeData (string eventKey, object data)
	{
		base.TreeData (eventKey, data);
		intent = data as NIntent;
		_chapter = intent.Value<int>("_chapter");
		_type = intent.Value<int>("_pveType");
		ShowCurPanelStar(_chapter, _type);
	}

	/// <summary>
	/// Star counts come from a package chosen by the type: 1, 2 or 17; any other type leaves the
	/// count at 0.
	/// </summary>
	private void ShowCurPanelStar(int chapter, int _type) {
		int currentLevelByType = 0;
		if (_type == 1) {
			currentLevelByType = NGlobal.MGame.LevelInfoPackage.LevelCompleteStarCount(chapter);
		} else if (_type == 2) {
			currentLevelByType = NGlobal.MGame.LevelElitePackage.LevelCompleteStarCount(chapter);
		} else if (_type == 17) {
			currentLevelByType = NGlobal.MGame.LevelNightmarePackage.LevelCompleteStarCount(chapter);
		}
		bool isShow = false;
		// The box icon shows as soon as any of box types 1 to 3 can be claimed.
		for(int boxType = 1; boxType <= 3; boxType++)
		{
			EAwardStatus status = NGlobal.MGame.StarAwardPackage.SetBtnState(chapter, (LevelType)_type, (ChapterStarAwardType)boxType, (int)currentLevelByType);
			if(status == EAwardStatus.CanGet)
			{
				isShow = true;
				break;
			}
		}
		m_boxObj.SetActive(isShow);
		// The requirement of box type 3 is used as the bar's total, e.g. 12 stars out of 24 shows
		// "12/24" and fills the bar to 0.5.
		NSysChapterStarAward ss = NGlobal.SysChapterStarAward.GetSingleChapterStarAward(chapter, _type, 3);
		string starText = currentLevelByType + "/" + ss.Star_Req;
		m_starCount.text = starText;
		float sliderValue = (float)currentLevelByType / (float)ss.Star_Req;
		m_starSlider.value = sliderValue;
	}
	
	public void OpenStarBoxPanel () {
		NContainerLobby.Instance.OverLayerView("UIStarBoxPanel",intent);
	}
}
