/*
 * Shows timed stage banners during battle. SetActiveByStage first cancels any pending CloseAll and
 * boss-UI invokes, so a new stage replaces an earlier banner's timers. It then shows and animates
 * the banner for that stage and schedules CloseAll. Boss stages also schedule a delayed coroutine
 * that borrows NUIPlayerControl's rank tweens to fly the round-limit label into place. The my-turn
 * banner uses its own CloseMyTurn timer, which CloseAll leaves alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;

public class NUIStageType : NViewBase
{
	public UIPanel m_enemyPanel;
	public UIPanel m_nextPanel;
	public UIPanel m_startPanel;
	public UIPanel m_practiceBossCmPanel;
	public UIPanel m_bossCmPanel;
	public UIPanel m_boosLeavePanel;
	public UIPanel m_myTurn;
	public UILabel m_nextLabel;
	
	public GameObject[] bosscomes;
	
	/// <summary>
	/// Turn-attack and stage-start set the shared isShowWaiting flag only when offline with auto
	/// attack off. Turn-defence clears it. Any other stage only cancels the pending timers.
	/// </summary>
	public void SetActiveByStage(EStageState _stageSate)
	{
		CancelInvoke("CloseAll");
		CancelInvoke("ShowBossUI");
		CancelInvoke("ShowPracticeBossUI");
		
		if(_stageSate.Equals(EStageState.ESS_TurnAttack))
		{
			if(!NGlobal.MGame.AutoAttack && !NGlobal.MGame.IsOnline)
			{
				NContainerGame.Instance.isShowWaiting = true;
			}
			
			m_nextPanel.gameObject.SetActive(true);
			
			m_nextPanel.animation.Play();
			
			Invoke("CloseAll", 5);
		}
		else if(_stageSate.Equals(EStageState.ESS_TurnDefence))
		{
			NContainerGame.Instance.isShowWaiting = false;
			
			m_enemyPanel.gameObject.SetActive(true);
			
			m_enemyPanel.animation.Play();
			
			Invoke("CloseAll", 3.67f);
		}
		else if(_stageSate.Equals(EStageState.ESS_StageStart))
		{
			if(!NGlobal.MGame.AutoAttack && !NGlobal.MGame.IsOnline)
			{
				NContainerGame.Instance.isShowWaiting = true;
			}
			
			m_startPanel.gameObject.SetActive(true);
			
			m_startPanel.animation.Play();
			
			Invoke("CloseAll", 3.67f);
		}
		else if(_stageSate.Equals(EStageState.ESS_PracticeBoss))
		{
			m_practiceBossCmPanel.gameObject.SetActive(true);

			NMapInfo mapInfo = NGlobal.MapInfoList [NGlobal.MGame.SelectLevelID];

			// The bosscomes objects are hidden for the guide, true boss maps, BeCome mode or
			// online play. ShowPracticeBossUI repeats the same test and then skips the rank-limit
			// move.
			if (NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_Guide) || 
			    mapInfo.BossType.Equals (com.norbelio.common.proto.client.BossType.BTT_Boss) ||
			    NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_BeCome) ||
			    NGlobal.MGame.IsOnline) {
				for(int i = 0; i < bosscomes.Length; ++i){
					bosscomes[i].SetActive (false);
				}
			}

			m_practiceBossCmPanel.animation.Play();
			
			// The rank move starts at 2 s and the banner closes at 4 s, leaving the move 2 s on
			// screen.
			Invoke("ShowPracticeBossUI", 2.0f);
			
			Invoke("CloseAll", 4);
		}
		else if(_stageSate.Equals(EStageState.ESS_BossWarning))
		{
			m_bossCmPanel.gameObject.SetActive(true);

			NMapInfo mapInfo = NGlobal.MapInfoList [NGlobal.MGame.SelectLevelID];

			if (NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_Guide) || 
			    mapInfo.BossType.Equals (com.norbelio.common.proto.client.BossType.BTT_Boss) ||
			    NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_BeCome) ||
			    NGlobal.MGame.IsOnline) {
				for(int i = 0; i < bosscomes.Length; ++i){
					bosscomes[i].SetActive (false);
				}
			}
			
			m_bossCmPanel.animation.Play();
			
			// Same pattern with longer delays: the rank move at 4 s, the close at 6 s.
			Invoke("ShowBossUI", 4.0f);
			
			Invoke("CloseAll", 6);
		}
		else if(_stageSate.Equals(EStageState.ESS_BossLeave))
		{
			m_boosLeavePanel.gameObject.SetActive(true);
			
			m_boosLeavePanel.animation.Play();
			
			Invoke("CloseAll", 3.67f);
		}
		else if(_stageSate.Equals(EStageState.ESS_MPVEMyTurn))
		{
			m_myTurn.gameObject.SetActive(true);
			
			m_myTurn.animation.Play();
			
			// Cancelling first leaves only the newest 5-second close timer, so repeated my-turn
			// calls keep extending the banner.
			CancelInvoke("CloseMyTurn");
			Invoke("CloseMyTurn", 5f);
		}
	}
	
	/// <summary>
	/// Returns without moving in exactly the cases where SetActiveByStage hid the bosscomes
	/// objects.
	/// </summary>
	private void ShowBossUI()
	{
		NMapInfo mapInfo = NGlobal.MapInfoList [NGlobal.MGame.SelectLevelID];

		if (NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_Guide) || 
		    mapInfo.BossType.Equals (com.norbelio.common.proto.client.BossType.BTT_Boss) ||
		    NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_BeCome) ||
		    NGlobal.MGame.IsOnline) {
			return;
		}

		StartCoroutine (Move(m_bossCmPanel));
	}
	
	private void ShowPracticeBossUI()
	{
		NMapInfo mapInfo = NGlobal.MapInfoList [NGlobal.MGame.SelectLevelID];
		
		if (NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_Guide) || 
		    mapInfo.BossType.Equals (com.norbelio.common.proto.client.BossType.BTT_Boss) ||
		    NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_BeCome) ||
		    NGlobal.MGame.IsOnline) {
			return;
		}
		
		StartCoroutine (Move(m_practiceBossCmPanel));
	}
	
	/// <summary>
	/// The panel's own counter is reset to 0. Each rank tween then flies to the rank label's local
	/// position with z forced to 1, starting 0.2 s apart, so with three tweens the last starts at
	/// 0.4 s. The first tween's finish hides the rank background, shows the text and label, and
	/// counts to RoundLimit in green. The others restart the Ranklimit animation.
	/// </summary>
	IEnumerator Move(UIPanel m_panel)
	{
		NUIPlayerControl control = NContainerGame.Instance.playerControl;
		
		Vector3 pos = control.m_RankNum.transform.localPosition;
		
		pos = new Vector3(pos.x, pos.y, 1);
		
		NNumberAnimation number = m_panel.GetComponentInChildren<NNumberAnimation>();
		
		number.TargetNumber = 0;
		
		for(int i = 0;i < control.m_TweenMoveNum.Length; ++i)
		{
			if(i == 0)
			{
				control.m_TweenMoveNum[i].StartMoveByCurve(pos, 1.0f, delegate {
					
					control.m_RankBg.SetActive(false);
					
					control.m_RankText.SetActive(true);
					
					control.m_RankNum.gameObject.SetActive(true);
					
					control.SetTargetRankNum(NContainerGame.Instance.RoundLimit, Color.green);
				});
			}
			else
			{
				control.m_TweenMoveNum[i].StartMoveByCurve(pos, 1.0f, delegate {
					
					control.rankNumAni.Stop();
					control.rankNumAni.Play ("Ranklimit");
				});
			}
			
			yield return new WaitForSeconds(0.2f);
		}
	}
	
	private void CloseMyTurn()
	{
		m_myTurn.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Hides every stage banner and the next label. m_myTurn is not closed here.
	/// </summary>
	public void CloseAll()
	{
		m_bossCmPanel.gameObject.SetActive(false);
		
		m_practiceBossCmPanel.gameObject.SetActive(false);
		
		m_startPanel.gameObject.SetActive(false);
		
		m_nextPanel.gameObject.SetActive(false);
		
		m_enemyPanel.gameObject.SetActive(false);
		
		m_boosLeavePanel.gameObject.SetActive(false);
		
		m_nextLabel.gameObject.SetActive(false);
	}
}
