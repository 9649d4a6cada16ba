/*
 * Shows one star-award tier of a chapter. SetCurStarAwardCell reads the stars earned for the level
 * type and fills a label and a slider against the tier's requirement. It then shows the award and
 * sets the button and markers from the award status. The chapter, type and tier index are stored
 * so OnClickGetAward can claim the tier and then redraw the cell with the same values.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NStarAwardCell : MonoBehaviour 
{
	public UILabel m_starCountLabel;
	public UISlider m_starSlider;
	public UISprite m_icon;
	public UIButton m_getAwardBtn;
	public AwardItem m_awardItem;
	public UILabel m_btnLabel;
	public GameObject[] m_isCompitly;
	int _chapter;
	int _eliteOrCommonType;
	int _curIndex;

	public void SetCurStarAwardCell(int chapter, int _type, int m_curIndex)
	{
		_chapter = chapter;
		_eliteOrCommonType = _type;
		_curIndex = m_curIndex;
		// Both markers are hidden first so a redraw doesn't leave the one from an earlier status
		// showing.
		m_isCompitly[0].SetActive(false);
		m_isCompitly[1].SetActive(false);
		// Level types other than common, elite and nightmare keep a star count of 0.
		int star = 0;
		if(_type == (int)com.norbelio.common.proto.client.LevelType.COMMON_LEVEL)
		{
			star = NGlobal.MGame.LevelInfoPackage.LevelCompleteStarCount(chapter);
		}
		else if(_type == (int) com.norbelio.common.proto.client.LevelType.ELITE_LEVEL)
		{
			star = NGlobal.MGame.LevelElitePackage.LevelCompleteStarCount(chapter);
		}
		else if(_type == (int)com.norbelio.common.proto.client.LevelType.NIGHTMARE_LEVEL)
		{
			star = NGlobal.MGame.LevelNightmarePackage.LevelCompleteStarCount(chapter);
		}
		// Tiers are 1-based in the award table, so index 0 looks up tier 1.
		NSysChapterStarAward chapterStar = NGlobal.SysChapterStarAward.GetSingleChapterStarAward(chapter,_type, m_curIndex +1);
		m_icon.spriteName = NGlobal.MGame.SetBigRmbIcon(m_curIndex +1);
		// Clamps the stars to the requirement: 25 stars against 20 shows "20/20" and a full slider
		// of 1.0, while 10 shows "10/20" and 0.5.
		if(star >= chapterStar.Star_Req)
		{
			star = chapterStar.Star_Req;
		}
		string labelTex = string.Format("{0}/{1}",star,chapterStar.Star_Req);
		m_starCountLabel.text = labelTex;
		float sliderNum = (float)star / (float)chapterStar.Star_Req;
		m_starSlider.value =sliderNum;
		m_awardItem.SetAward((CommonAwardType)chapterStar.Award_Type_1, chapterStar.Award_Count_1,false);
		// The button stays disabled unless the status is CanGet. Marker 0 goes with CanGet and
		// NoComplete, marker 1 with IsGet.
		m_getAwardBtn.isEnabled = false;
		EAwardStatus status = NGlobal.MGame.StarAwardPackage.SetBtnState(chapter,(LevelType)_eliteOrCommonType, (ChapterStarAwardType)(m_curIndex +1),star);

		if(status == EAwardStatus.CanGet)
		{
			m_isCompitly[0].SetActive(true);
			m_btnLabel.text = NManagerLanguage.TextByKeyAndValue(327);
			m_getAwardBtn.isEnabled = true;
		}
		else if(status == EAwardStatus.NoComplete)
		{
			m_isCompitly[0].SetActive(true);
			m_btnLabel.text = NManagerLanguage.TextByKeyAndValue(252);
		}
		else if(status == EAwardStatus.IsGet)
		{
			m_isCompitly[1].SetActive(true);
			m_btnLabel.text = NManagerLanguage.TextByKeyAndValue(251);
		}

	}

	public void OnClickGetAward()
	{
		NRequest.GetChapterStarRequest((com.norbelio.common.proto.client.ChapterStarAwardType)(_curIndex +1),_eliteOrCommonType,_chapter, () => 
		{
			SetCurStarAwardCell(_chapter,_eliteOrCommonType, _curIndex);
		});
	}
}
