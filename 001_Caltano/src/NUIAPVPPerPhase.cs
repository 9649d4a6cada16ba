/*
 * Fills an attack-versus-defence phase panel from the values in an NIntent: team names, phase
 * number, each side's win or loss, crown counts and hero icons. OnRefresh plays the panel
 * animation and compares the new crown counts with those stored by the previous refresh to decide
 * which crowns animate in. It then stores the new counts. When a score root is assigned, a
 * coroutine waits for the panel animation to end before sliding the score in, and CloseScore
 * slides it back out. m_bEndPhasePanel switches between the result layout and a plain crown-count
 * layout.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using com.norbelio.common.proto;
using com.norbelio.common.proto.client;

public class NUIAPVPPerPhase : NViewBase
{	
	/// <summary>
	/// 动画播放组件。
	/// </summary>
	public Animation m_pAnim;
	
	/// <summary>
	/// 攻击方的胜负结果。
	/// </summary>
	public UISprite m_pAttackResult;
	
	public UILabel m_pAttackLabel;
	
	/// <summary>
	/// 防守方的胜负结果。
	/// </summary>
	public UISprite m_pDefenceResult;
	
	public UILabel m_pDefenceLebel;
	
	/// <summary>
	/// 第几回合。
	/// </summary>
	public UILabel m_pPhaseCount;
		
	/// <summary>
	/// 攻击方胜利次数的父级。
	/// </summary>
	public Transform m_pAttackWinCountParent;
	
	/// <summary>
	/// 防守方胜利次数的父级。
	/// </summary>
	public Transform m_pDefenceWinCountParent;
	
	/// <summary>
	/// 攻击方武将图标的父级。
	/// </summary>
	public Transform m_pAttackActorIconParent;
	
	/// <summary>
	/// 防守方武将图标的父级。
	/// </summary>
	public Transform m_pDefenceActorIconParent;
	
	/// <summary>
	/// 攻击方队伍名字。
	/// </summary>
	public UILabel m_pAttackName;
			
	/// <summary>
	/// 防守方队伍名字。
	/// </summary>
	public UILabel m_pDefenceName;
	
	/// <summary>
	/// 攻击方胜利次数信息，从左到右。
	/// </summary>
	public GameObject[] m_pAttackWinCrowns;
	
	/// <summary>
	/// 防守方胜利次数信息，从左到右。
	/// </summary>
	public GameObject[] m_pDefenceWinCrowns;
	
	/// <summary>
	/// 攻击方武将图标，从左到右。
	/// </summary>
	public NActorIcon[] m_pAttackActorIcons;
	
	/// <summary>
	/// 防守方武将图标，从左到右。
	/// </summary>
	public NActorIcon[] m_pDefenceActorIcons;
	
	/// <summary>
	/// 标题比分的根结点。
	/// </summary>
	public GameObject m_pScore;
	
	public UISprite m_pAttackScore;
	
	public UISprite m_pDefenceScore;
	
	/// <summary>
	/// Crown count from the previous OnRefresh. It starts at 0 and lets SetWinCount tell a newly
	/// won crown from one already shown.
	/// </summary>
	private int m_iCurrentAttackWinCount;
	
	private int m_iCurrentDefenceWinCount;
	
	/// <summary>
	/// 是否为显示胜负结果的阶段面板。
	/// </summary>
	public bool m_bEndPhasePanel = true;
	
	/// <summary>
	/// Animation clip names played on the crowns in the end-phase layout.
	/// </summary>
	public string m_sShowCrownAnim = string.Empty;
	public string m_sCloseCrownAnim = string.Empty;
	public string m_sStayCrownAnim = string.Empty;
	
	public void OnRefresh(NIntent pData)
	{
		m_pAnim.Play();
		
		m_pAttackName.text = pData.Value("AttackName").ToString();
		m_pDefenceName.text = pData.Value("DefenceName").ToString();
		
		// The stored phase count is zero-based, so a value of 2 displays as phase 3.
		int iPhaseCount = (int)pData.Value("PhaseCount") + 1;
		m_pPhaseCount.text = NManagerLanguage.TextByKeyAndValue("apvp_phase_count", iPhaseCount);
		// 胜负结果
	
		bool bDefenceWin = false;
		bool bAttackWin = false;
		// Outside the end-phase layout both win flags stay false, so neither side's icons are
		// greyed.
		if(m_bEndPhasePanel)
		{
			bool bAttackWinT = (bool)pData.Value("AttackWin");
			m_pAttackResult.spriteName = bAttackWinT ? "igbg122" : "igbg121";
			m_pAttackLabel.text = bAttackWinT ? NManagerLanguage.TextByKeyAndValue("result_win") : NManagerLanguage.TextByKeyAndValue("result_lost");
			
			// The defender always gets the opposite sprite and text to the attacker.
			m_pDefenceResult.spriteName = bAttackWinT ? "igbg121" : "igbg122";
			m_pDefenceLebel.text = bAttackWinT ? NManagerLanguage.TextByKeyAndValue("result_lost") : NManagerLanguage.TextByKeyAndValue("result_win");
			
			bDefenceWin = !bAttackWinT;
			bAttackWin = bAttackWinT;
		}
		// 胜利次数
		
		int iAttackWinCount = (int)pData.Value("AttackWinCount");
		int iDefenceWinCount = (int)pData.Value("DefenceWinCount");
		
		// Must run before the stored counts are updated further down, or a new crown would look as
		// if it were already shown.
		SetWinCount(m_pAttackWinCrowns, iAttackWinCount, m_iCurrentAttackWinCount);
		SetWinCount(m_pDefenceWinCrowns, iDefenceWinCount, m_iCurrentDefenceWinCount);		
		
		// 武将信息
		OwnedCardInfo[] pAttackInfos = (OwnedCardInfo[])pData.Value("AttackInfos");
		OwnedCardInfo[] pDefenceInfos = (OwnedCardInfo[])pData.Value("DefenceInfos");
		
		// A side's icons are greyed when the other side won.
		SetActorInfo(m_pAttackActorIcons, pAttackInfos, bDefenceWin);
		SetActorInfo(m_pDefenceActorIcons, pDefenceInfos, bAttackWin);
		
		if(m_pScore != null)
		{
			StartCoroutine(SetScore(iAttackWinCount, iDefenceWinCount));
		}
		
		m_iCurrentAttackWinCount = iAttackWinCount;
		m_iCurrentDefenceWinCount = iDefenceWinCount;
		
		NManagerSoundEffect.Instance.PlaySound("roundstart");
		
		// 如果是最后阶段
		if(m_bEndPhasePanel)
		{
			NManagerSoundEffect.Instance.PlaySound("wincrown");
		}
	}
	
	public void CloseScore()
	{
		iTween.MoveTo(m_pScore, iTween.Hash("islocal", true, "position", new Vector3(-360,0,0), "time", 0.2, "easetype", iTween.EaseType.linear));
	}
	
	protected override void Awake()
	{
		base.Awake();
		
		// Result sprites are shown only in the end-phase layout.
		m_pAttackResult.gameObject.SetActive(m_bEndPhasePanel);
		m_pDefenceResult.gameObject.SetActive(m_bEndPhasePanel);
		
		// With the grids disabled, they do not reposition the icons placed under them.
		m_pAttackActorIconParent.GetComponent<UIGrid>().enabled = false;
		m_pDefenceActorIconParent.GetComponent<UIGrid>().enabled = false;
		
		if(m_pScore != null)
		{
			// The score starts off at x -360, the same spot CloseScore returns it to.
			m_pScore.transform.localPosition = new Vector3(-360,0,0);						
		}		
	}
	
	IEnumerator SetScore(int iAttackWinCount, int iDefenceWinCount)
	{
		// Polls each frame until the panel animation stops. It then slides to x -288 over 0.2
		// seconds and shows the digits, so a count of 2 picks sprite "Num2".
		while(m_pAnim.isPlaying)
		{
			yield return null;
		}
		iTween.MoveTo(m_pScore, iTween.Hash("islocal", true, "position", new Vector3(-288,0,0), "time", 0.2, "easetype", iTween.EaseType.linear));
		
		m_pAttackScore.spriteName = string.Format("Num{0}", iAttackWinCount);
		m_pDefenceScore.spriteName = string.Format("Num{0}", iDefenceWinCount);			
	}
	
	void SetActorInfo(NActorIcon[] pActorIcons, OwnedCardInfo[] pInfos, bool bGray)
	{
		for(int i = 0; i < pActorIcons.Length; i++)
		{
			// A slot is shown only for a non-null info whose ActorId is not the empty marker.
			// Icons past the end of the info array are hidden.
			if(i < pInfos.Length && pInfos[i] != null && pInfos[i].ActorId != NConstValue.EmptyActorID)
			{
				pActorIcons[i].gameObject.SetActive(true);
				
				NHeroInfo heroInfo = NGlobal.HeroInfoList[pInfos[i].ActorId];
				
				pActorIcons[i].SetActorInfo(heroInfo.UIIcon, pInfos[i].Quality, pInfos[i].Star, pInfos[i].Level);
				pActorIcons[i].IsGray = bGray;
			}
			else
			{
				pActorIcons[i].gameObject.SetActive(false);	
			}
		}
	}
	
	void SetWinCount(GameObject[] pWinCounts, int iWinCount, int iWinCurrentCount)
	{
		for(int i = 0; i < pWinCounts.Length; i++)
		{
			// The end-phase layout drives only the first two crowns, whatever i is, so the array
			// needs at least two entries.
			if(m_bEndPhasePanel)
			{
				// One win: the first crown shows if the count changed since the last refresh,
				// otherwise it stays, and the second closes. Two wins: the first stays and the
				// second shows if new. Any other count closes both.
				if(iWinCount == 1)
				{
					if(iWinCount != iWinCurrentCount)
					{
						pWinCounts[0].animation.Play(m_sShowCrownAnim);
					}else
					{
						pWinCounts[0].animation.Play(m_sStayCrownAnim);
					}					
					pWinCounts[1].animation.Play(m_sCloseCrownAnim);
				}else if(iWinCount == 2)
				{
					pWinCounts[0].animation.Play(m_sStayCrownAnim);
					if(iWinCount != iWinCurrentCount)
					{
						pWinCounts[1].animation.Play(m_sShowCrownAnim);
					}else
					{
						pWinCounts[1].animation.Play(m_sStayCrownAnim);
					}
					
				}else
				{
					pWinCounts[0].animation.Play(m_sCloseCrownAnim);
					pWinCounts[1].animation.Play(m_sCloseCrownAnim);
				}
			}else
			{
				// The plain layout dims crowns not yet won; a count of 1 with three crowns gives
				// alpha 1, 0.2, 0.2.
				pWinCounts[i].GetComponentInChildren<UISprite>().alpha = i < iWinCount ? 1.0f : 0.2f;
			}
		}
	}
	
	/// <summary>
	/// Editor context-menu action that fills both icon arrays from the parents' children, inactive
	/// ones included.
	/// </summary>
	[ContextMenu("Batch")]
	public void Batch()
	{
		m_pAttackActorIcons = m_pAttackActorIconParent.GetComponentsInChildren<NActorIcon>(true);
		m_pDefenceActorIcons = m_pDefenceActorIconParent.GetComponentsInChildren<NActorIcon>(true);	
	}
}
