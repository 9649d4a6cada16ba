/*
 * Result screen for replays. OpenPanel reads both players' name, frame, icon and level, the
 * result, the host flag and the replay data from LevelSceneData.dict. It fills the two info items
 * and places the win and lose markers. PlayAgain rebuilds a dict with the same keys from the
 * cached fields and restarts the match. Exit lowers the music and returns to the lobby.
 */
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NUIVideoResult : NViewBase
{
	public NVideoPlayerItem m_pVideoAttackInfo;
	public NVideoPlayerItem m_pVideoDefenceInfo;
	public GameObject m_pWinGO;
	public GameObject m_pLoseGO;
	public GameObject m_pAnchor;
	public GameObject m_pBlackBG;
	
	private string m_sAttackName;
	private string m_sAttackFrame;
	private string m_sAttackIcon;
	private int m_iAttackLv;
	
	private string m_sDefenceName;
	private string m_sDefenceFrame;
	private string m_sDefenceIcon;
	private int m_iDefenceLv;
	
	/// <summary>
	/// Parsed from the Result and Host entries. Together they decide whether the win and lose
	/// markers swap places.
	/// </summary>
	bool m_bResult;
	bool m_bHost;
	
	/// <summary>
	/// Replay payload kept as text only so PlayAgain can pass it on unchanged.
	/// </summary>
	private string m_sData;
	
	public override void OpenPanel(NIntent pData = null)
	{
		base.OpenPanel(pData);
		m_pBlackBG.SetActive(true);
		m_pAnchor.SetActive(true);
		// Each key must be present and its value must parse (levels as int, Result and Host as
		// bool), or OpenPanel stops with an exception.
		m_sAttackName = NGlobal.MBattleField.LevelSceneData.dict["AttackName"].ToString();
		m_sAttackFrame = NGlobal.MBattleField.LevelSceneData.dict["AttackFrame"].ToString();
		m_sAttackIcon = NGlobal.MBattleField.LevelSceneData.dict["AttackIcon"].ToString();
		m_iAttackLv = int.Parse(NGlobal.MBattleField.LevelSceneData.dict["AttackLv"].ToString());
		
		m_sDefenceName = NGlobal.MBattleField.LevelSceneData.dict["DefenceName"].ToString();
		m_sDefenceFrame = NGlobal.MBattleField.LevelSceneData.dict["DefenceFrame"].ToString();
		m_sDefenceIcon = NGlobal.MBattleField.LevelSceneData.dict["DefenceIcon"].ToString();
		m_iDefenceLv = int.Parse(NGlobal.MBattleField.LevelSceneData.dict["DefenceLv"].ToString());
		
		m_pVideoAttackInfo.Init(m_sAttackName, m_sAttackFrame, m_sAttackIcon, m_iAttackLv);
		m_pVideoDefenceInfo.Init(m_sDefenceName, m_sDefenceFrame, m_sDefenceIcon, m_iDefenceLv);
		
		m_bResult = bool.Parse(NGlobal.MBattleField.LevelSceneData.dict["Result"].ToString());
		m_bHost = bool.Parse(NGlobal.MBattleField.LevelSceneData.dict["Host"].ToString());

		m_sData = NGlobal.MBattleField.LevelSceneData.dict["Data"].ToString();

		// Both positions are read before any move, so the markers swap exactly when m_bHost equals
		// m_bResult. Example: host and win swap, guest and win keep their places.
		Vector3 winPos = m_pWinGO.transform.position;
		Vector3 losePos = m_pLoseGO.transform.position;

		if(m_bHost && m_bResult){
			m_pWinGO.transform.position = losePos;
			m_pLoseGO.transform.position = winPos;
		} else if(m_bHost && !m_bResult){
			m_pWinGO.transform.position = winPos;
			m_pLoseGO.transform.position = losePos;
		} else if(!m_bHost && m_bResult){
			m_pWinGO.transform.position = winPos;
			m_pLoseGO.transform.position = losePos;
		} else if(!m_bHost && !m_bResult){
			m_pWinGO.transform.position = losePos;
			m_pLoseGO.transform.position = winPos;
		}

	}

	/// <summary>
	/// Builds a fresh LevelSceneData from the current attack and defence lists, the game type and
	/// the cached fields. Levels go in as ints and Result and Host as bools, which OpenPanel's
	/// ToString-then-Parse reads back.
	/// </summary>
	public void PlayAgain(){
		NBattleFieldState state = NGlobal.MBattleField.BattleFieldState;
		List<OwnedCardInfo> playerCardInfo = state.CurAttackInfoList;
		List<OwnedCardInfo> enemyPlayerCardInfo = state.CurDefenceInfoList;

		Dictionary<string, object> dict = new Dictionary<string, object> ();
		
		dict.Add ("Data", m_sData);
		dict.Add("Result", m_bResult);
		dict.Add ("AttackName", m_sAttackName);
		dict.Add ("AttackFrame", m_sAttackFrame);
		dict.Add ("AttackIcon", m_sAttackIcon);
		dict.Add ("AttackLv", m_iAttackLv);
		dict.Add ("DefenceName", m_sDefenceName);
		dict.Add ("DefenceFrame", m_sDefenceFrame);
		dict.Add ("DefenceIcon", m_sDefenceIcon);
		dict.Add ("DefenceLv", m_iDefenceLv);
		dict.Add ("Host", m_bHost);
		// The PVP level id is set before either StartGame path.
		NGlobal.MGame.SelectLevelID = NConstValue.PVPLevelID;
		// An arena replay runs again on its first start's teams, places and keys (NToLuaInterface.PlayAPVPVideo).
		if (state.GameType == EGameType.EGT_APVPVideo) {
			NRequest.StartGame(NGlobal.MBattleField.LevelSceneData);
			return;
		}
		NRequest.StartGame(new LevelSceneData() { playerCardInfo = playerCardInfo, enemyPlayerCardInfo = enemyPlayerCardInfo, gameType = state.GameType, dict = dict } );
	}

	public void Exit(){
		// Music goes down to the pause volume before the lobby scene opens.
		NGlobal.MAudio.BGMVolume (NGlobal.ParameterInfo.BGMPauseVolume); 

		NGlobal.MScene.OpenLobbyScene(null);
	}
}
