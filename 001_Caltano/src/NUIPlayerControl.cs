/*
 * Runs the battle HUD's row of hero portraits and the controls beside it. Draw creates one
 * NPlayerItem for each non-empty slot of the acting side's card list. It then sets the
 * auto-battle, barrage, pause and chat buttons from the game type and online state. Other battle
 * code drives the row by list position: it selects a hero with ChangeCurrentIndex, pushes skill
 * cooldowns and resolves actor ids against the battlefield state's attack list. The rank-limit
 * label and its tweens are public so NUIStageType can animate them. The chat handlers place a
 * talking marker and lower game audio while another player speaks, then restore full volume when
 * they stop.
 */
using System.Collections;
using System;
using TouchScript.Gestures;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NUIPlayerControl : NViewBase
{
	public NSliderTrack trackslider;
	public UILabel m_pBloodLabel;
	public GameObject itemObj;
	public UIGrid parent_Grid;
	public UILabel m_RankNum;
	public Animation rankNumAni;
	public GameObject m_pVideoGO;
	public NVideoPlayerItem m_pVideoAttackInfo;
	public NVideoPlayerItem m_pVideoDefenceInfo;
	[HideInInspector]
	public NTweenPosControl[] m_TweenMoveNum;
	public GameObject m_RankText;
	public GameObject m_RankBg;
	public GameObject m_AutoAttack;
	public UILabel m_AutoLabel;
	public NButtonUpdate m_barrageBtn;
	public GameObject pauseButton;
	public GameObject autoAttackTips;
	public UIPanel group;
	public GameObject guideMask;
	public GameObject passPhaseParticle;
	public Animation passPhaseAni;

	private string [] buffStr;
	private UIButton autoBtn;
	[NonSerialized]
	public List<NPlayerItem> listPlayerItem = new List<NPlayerItem>();
	/// <summary>
	/// -1 means no hero is selected. CurrentActorId treats any value outside the list's range as no
	/// selection.
	/// </summary>
	private int m_CurrentIndex = -1;

	#region PVP聊天相关
	public GameObject chatButton;
	public GameObject chatMicTips;
	public GameObject recordingTips;
	public GameObject talkingStateTips;

	/// <summary>
	/// Key into MultiPlayerDict of the player who is talking now, or null when nobody is.
	/// </summary>
	string m_talkingUsername;
	/// <summary>
	/// Seconds of the current recording, raised by one on each OnTalking call.
	/// </summary>
	int m_currentRecordLength;
	bool m_isRecoding; //正在监听录音
	#endregion

	Coroutine m_countdownCoroutine;

	//最大录音时长
	int REAL_AUDIO_MAX_LENGTH {
		get {
			return NGlobal.SysConfig.GetIntConfigValue ("mpve_real_chat_audio_max_length");
		}
	}

	int REAL_AUDIO_CD {
		get {
			return NGlobal.SysConfig.GetIntConfigValue ("mpve_real_chat_send_cd");
		}
	}

	/// <summary>
	/// Compares position i of the portrait list with CurAttackInfoList at the same position and
	/// returns the first match's GameObject, or null. It relies on both lists sharing positions.
	/// </summary>
	public GameObject PlayerItemObjectByActorId(int actorId)
	{
		NBattleFieldState battleFieldState = NGlobal.MBattleField.BattleFieldState;
		for (int i = 0; i < this.listPlayerItem.Count; ++i) {
			if(battleFieldState.CurAttackInfoList[i].ActorId == actorId)
			{
				return listPlayerItem[i].gameObject;
			}
		}
		
		return null;
	}

	/// <summary>
	/// Maps the selected portrait back to its card slot through CurrentItemIndex, then reads that
	/// slot's ActorId. Example: m_CurrentIndex 1, whose item has CurrentItemIndex 2, returns
	/// CurAttackInfoList[2].ActorId. With no valid selection it returns -1.
	/// </summary>
	public int CurrentActorId(){
		NBattleFieldState battleFieldState = NGlobal.MBattleField.BattleFieldState;
		int CurrentActorId = -1;
		if(m_CurrentIndex < this.listPlayerItem.Count && m_CurrentIndex >= 0){
			int index = this.listPlayerItem[m_CurrentIndex].CurrentItemIndex;
			CurrentActorId = battleFieldState.CurAttackInfoList[index].ActorId;
		}
		NDebug.Log(ELogFilter.Tim,"CurrentActorId : {0}, m_currentIndex : {1}", CurrentActorId, m_CurrentIndex);
		return CurrentActorId;
	}

	/// <summary>
	/// True only when the first portrait matching actorId shows its heroOk object. The break means
	/// later entries with the same actor are never checked.
	/// </summary>
	public bool ActorSkillCdEmpty(int actorId)
	{
		bool result = false;
		
		NBattleFieldState battleFieldState = NGlobal.MBattleField.BattleFieldState;
		for (int i = 0; i < this.listPlayerItem.Count; ++i) {
			if(battleFieldState.CurAttackInfoList[i].ActorId == actorId)
			{
				NPlayerItem playerItem = this.listPlayerItem[i];

				if(playerItem.heroOk.gameObject.activeSelf){
					result = true;
				}
				break;
			}
		}
		
		return result;
	}

	/// <summary>
	/// index is a position in listPlayerItem, not a card-list slot.
	/// </summary>
	public void SyncUseSkill(int index){
		listPlayerItem[index].SyncSkill();
	}

	public override void OpenPanel(NIntent panelData)
	{
		base.OpenPanel(panelData);
		
		Draw(panelData);
	}

	/// <summary>
	/// Rebuilds the row from the battlefield state. Every portrait is destroyed and recreated, then
	/// each new item's cooldown is zeroed.
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		ClearPlayerItem();
		Draw(null);
		
		for (int i = 0; i < listPlayerItem.Count; ++i)
		{
			listPlayerItem[i].ChangeSkillCd = 0;
		}
		
		// New children are laid out only by this grid reposition. AddPlayerItem leaves every item
		// at the grid origin.
		parent_Grid.Reposition();
	}
	
	/// <summary>
	/// Walks the list from the end and destroys each portrait's GameObject, then empties the list.
	/// Unity's Destroy takes effect at the end of the frame.
	/// </summary>
	public void ClearPlayerItem()
	{
		for (int i = listPlayerItem.Count - 1; i >= 0; --i)
		{
			Destroy(listPlayerItem[i].gameObject);
		}
		listPlayerItem.Clear();
	}
	
	#region PVP chat方法

	public void OnChatButtonPressed(GameObject o, bool isPress){
	}

	/// <summary>
	/// Dragging off the chat button cancels a recording in progress and shows the cancel tip. When
	/// nothing is recording it does nothing.
	/// </summary>
	public void OnChatButtonDragOut(GameObject o){
		if (m_isRecoding) {
			//取消录音
			DoForFinishRealTalk ();

			string cancelTip = NManagerLanguage.TextByKeyAndValue ("cancel_real_talk");
			NViewContainerBase.Instance.OpenTips (cancelTip);
		}
	}

	private void DoForFinishRealTalk(){
	}

	private void OnChatStartTalkResult(string eventKey, object data){
	}

	/// <summary>
	/// data is read as the talker's user name. The marker sits at x = -245 + sequence * 134, y =
	/// 32, so the player at sequence 2 gets x = 23. An unknown name leaves the marker where it is.
	/// </summary>
	private void OnOtherStartReal(string eventKey, object data){
		m_talkingUsername = data as string;
		
		int deltx = -245;
		int perW = 134;
		int y = 32;

		int userSequence = GetUserSequenceByUsername (m_talkingUsername);
		if (userSequence != -1) {
			Vector3 localP = new Vector3(deltx + userSequence * perW, y, 0);
			talkingStateTips.transform.localPosition = localP;

			talkingStateTips.SetActive (true);
		}

		UISprite spBg = NLuaToUnity.FindGameObjectAsComponent ("Sprite_Bg", "UISprite", chatButton) as UISprite;
		spBg.spriteName = "pcbg003-2";

		// Turning the tip off and on again makes its on-enable behaviour run again even if it was
		// already showing.
		chatMicTips.SetActive (false);
		chatMicTips.SetActive (true);

		// Music and sound drop to the configured chat volume. OnOtherEndReal restores both to 1.
		float backgroundVolume = NGlobal.SysConfig.GetFloatValue ("chat_background_volume");
		NGlobal.MAudio.BGMVolume (backgroundVolume);
		NGlobal.MAudio.AudioSoundVolume (backgroundVolume);
	}

	private void OnOtherEndReal(string eventKey, object data){
		m_talkingUsername = null;
		chatMicTips.SetActive (false);

		UISprite spBg = NLuaToUnity.FindGameObjectAsComponent ("Sprite_Bg", "UISprite", chatButton) as UISprite;
		spBg.spriteName = "pcbg003-1";

		NGlobal.MAudio.BGMVolume (1);
		NGlobal.MAudio.AudioSoundVolume (1);
		
		talkingStateTips.SetActive (false);
	}

	/// <summary>
	/// Returns userName's position in MultiPlayerDict's enumeration order, or -1. The talking
	/// marker's placement depends on this order.
	/// </summary>
	private int GetUserSequenceByUsername(string userName){
		NMultiPlayerState multiPlayerState = NGlobal.MBattleField.BattleFieldState as NMultiPlayerState;
		
		int index = 0;
		foreach (KeyValuePair<string, NMultiPlayer> pair in multiPlayerState.MultiPlayerDict) {
			if (pair.Key.Equals (userName)) {
				return index;
			}
			++index;
		}
		
		return -1;
	}

	/// <summary>
	/// Calls OnTalking once a second while the count is below the limit plus one. With a limit of
	/// 10 and a start of 0, it calls OnTalking 11 times before the count reaches 11.
	/// </summary>
	IEnumerator TalkingCountdown(){
		while (m_currentRecordLength < REAL_AUDIO_MAX_LENGTH + 1) {
			OnTalking ();

			yield return new WaitForSeconds (1);
		}
	}

	/// <summary>
	/// Adds one second. Once the count reaches the configured limit, it shows the overtime tip and
	/// finishes the talk.
	/// </summary>
	private void OnTalking(){
		++m_currentRecordLength;

		if (m_currentRecordLength >= REAL_AUDIO_MAX_LENGTH){
			NDebug.LogWarning ("real chat talk overtime");

			NViewContainerBase.Instance.OpenTips (NManagerLanguage.TextByKeyAndValue ("record_overtime"));

			DoForFinishRealTalk ();
		}
	}

	#endregion

	/// <summary>
	/// For each player in MultiPlayerDict, colours and names every portrait of that player's
	/// actors, located through GetActorTurnIndex. The name comes from the id in the second field
	/// that NUtils.ParseStringValue returns for the player's key.
	/// </summary>
	public void SetPlayerItemColorAndName(){

		NMultiPlayerState multiPlayerState = NGlobal.MBattleField.BattleFieldState as NMultiPlayerState;

		foreach (KeyValuePair<string, NMultiPlayer> pair in multiPlayerState.MultiPlayerDict) {
			string playerWithNameInfo = pair.Key;
			NMultiPlayer currentMultiPlayer = pair.Value;

			for(int i = 0; i < currentMultiPlayer.ActorLength; ++i){

				listPlayerItem [currentMultiPlayer.GetActorTurnIndex(i)].SetLineNameColor(currentMultiPlayer.PlayerIndex);

				string nameValue = NGlobal.MBattleField.LevelSceneData.GetNameById (long.Parse(NUtils.ParseStringValue(playerWithNameInfo)[1]));
			
				listPlayerItem [currentMultiPlayer.GetActorTurnIndex(i)].SetLineForName (nameValue);

				if(playerWithNameInfo.Equals(multiPlayerState.PlayerID)){
					// For the local player's key, keeps the smallest PlayerIndex seen in
					// selfPlayerIndex. -1 counts as not yet set.
					if(NContainerGame.Instance.selfPlayerIndex == -1 || NContainerGame.Instance.selfPlayerIndex  > currentMultiPlayer.PlayerIndex){
						NContainerGame.Instance.selfPlayerIndex = currentMultiPlayer.PlayerIndex;
					}
				}
			}
		}
	}

	/// <summary>
	/// Clones the itemObj template under the grid and resets its local position and scale so the
	/// grid controls placement. The new item starts unselected. itemIdx, the card-list slot, is
	/// stored on both the item and its click handler, so clicks report the slot and not the list
	/// position.
	/// </summary>
	public void AddPlayerItem(string resName, int quality, int starNum, int itemIdx)
	{
		GameObject itemG = Instantiate(itemObj) as GameObject;
		itemG.transform.parent = parent_Grid.transform;
		itemG.transform.localPosition = Vector3.zero;
		itemG.transform.localScale = Vector3.one;
		NPlayerItem item = itemG.GetComponent<NPlayerItem>();
		item.SetCurrentState(false);
		item.SetPlayerIcon(resName, starNum);
		item.SetQuality_Rect(quality);
		item.CurrentItemIndex = itemIdx;
		listPlayerItem.Add(item);
		itemG.SetActive(true);

		NEventHeroClick eventHeroClick = itemG.GetComponent<NEventHeroClick>();
		eventHeroClick.Index = itemIdx;
	}

	/// <summary>
	/// Does nothing when index is already the selection. Otherwise only position index is marked
	/// selected, and every item is told which one is current. A value of -1, or one past the end,
	/// deselects all portraits but is still stored.
	/// </summary>
	public void ChangeCurrentIndex(int index)
	{
		if(m_CurrentIndex != index)
		{
			m_CurrentIndex = index;

			for (int i = 0; i < listPlayerItem.Count; ++i)
			{
				if(i.Equals(index))
				{
					listPlayerItem[i].SetCurrentState(true);
				}
				else
				{
					listPlayerItem[i].SetCurrentState(false);
				}
				listPlayerItem[i].CurrentHeroIndex = m_CurrentIndex;
			}
		}
	}

	/// <summary>
	/// Needs at least one portrait, because it reads position 0 directly.
	/// </summary>
	public void ChangeCurrentGuideState(bool state)
	{
		if (listPlayerItem[0] != null)
		{
			listPlayerItem[0].SetGuideState(state);
		}
	}

	/// <summary>
	/// Deselects every portrait and resets the selection to -1. Nothing happens when nothing is
	/// selected.
	/// </summary>
	public void CloseCurrentIndex()
	{
		if(m_CurrentIndex != -1)
		{
			for (int i = 0; i < listPlayerItem.Count; ++i)
			{
				listPlayerItem[i].SetCurrentState(false);
			}
			m_CurrentIndex = -1;
		}	
	}

	/// <summary>
	/// Opens the menu only when an active actor exists and is not aiming, and none of the UI,
	/// game-end or guide control states is active.
	/// </summary>
	public void BCMenu()
	{
		NActor activeActor = NGlobal.MPhase.ActiveActor;

		if (activeActor == null || activeActor.CurState == EActorState.EAS_Aim) {
			return;
		}

		if(!NGlobal.MBattleField.IsControlState(EControlState.ECS_GAMEUI) && !NGlobal.MBattleField.IsControlState(EControlState.ECS_GAMEEND) && !NGlobal.MBattleField.IsControlState(EControlState.ECS_GAMEGUIDE))
		{
			NIntent intent = new NIntent();
			intent.Push("Menu", true);
			NContainerGame.Instance.OpenMenu(intent);
		}
	}

	/// <summary>
	/// Sets the cooldown only on list position index. An out-of-range index changes nothing.
	/// </summary>
	public void ChangeHeroAttack(int index, float cd)
	{
		for (int i = 0; i < listPlayerItem.Count; ++i)
		{
			if(index.Equals(i))
			{
				listPlayerItem[i].ChangeSkillCd = cd;
			}
		}
	}

	public void SpeedUp()
	{
	}

	/// <summary>
	/// Toggles auto battle. It returns without change while the active actor aims or in replay
	/// modes. It shows tip 484 in live PVP modes. It shows a tip naming the required chapter and
	/// level until that level has at least one star.
	/// </summary>
	public void AutoAttack()
	{
		NActor activeActor = NGlobal.MPhase.ActiveActor;
		
		if (activeActor != null && activeActor.CurState == EActorState.EAS_Aim) {
			return;
		}
		
		if (NGlobal.MBattleField.LevelSceneData.gameType == EGameType.EGT_PVPVideo ||
			NGlobal.MBattleField.LevelSceneData.gameType == EGameType.EGT_APVPVideo) {
			return;
		}
		//PLAYERVSPLAYERGAME
		if (NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_PVP) ||
		    NGlobal.MBattleField.LevelSceneData.gameType.Equals (EGameType.EGT_APVP)) {
			NContainerGame.Instance.OpenTips (484);

			return;
		}

		//自动战斗必须通过
		LevelData levelData = NGlobal.MGame.LevelInfoPackage.GetLevelData (NGlobal.ParameterInfo.AutoAttackLevelID);
		
		if (levelData == null || levelData.Star == 0) {
			string langValue = NManagerLanguage.TextByKeyAndValue (365, NGlobal.ParameterInfo.AutoAttackChapter, NGlobal.ParameterInfo.AutoAttackLevel);
			//Open tips
			NContainerGame.Instance.OpenTips (langValue);
			
			return;
		}

		NGlobal.MGame.AutoAttack = !NGlobal.MGame.AutoAttack;

		if (NGlobal.MGame.AutoAttack){
			// Manual input is stopped only when switching auto on. Switching off does not restart
			// it here.
			NContainerGame.Instance.inputControl.StopControl ();
		
			autoBtn.normalSprite = "pcbg002";
			m_AutoLabel.text = NManagerLanguage.TextByKeyAndValue ("playercontrol_autooff");
		
			autoAttackTips.SetActive(true);
		
			NContainerGame.Instance.isShowWaiting = false;
		} else {
			autoBtn.normalSprite = "pcbg001";
			m_AutoLabel.text = NManagerLanguage.TextByKeyAndValue ("playercontrol_autoon");
		
			autoAttackTips.SetActive(false);
		}

		// The battlefield's AutoBattle is kept equal to the game-wide flag after every toggle.
		NGlobal.MBattleField.AutoBattle = NGlobal.MGame.AutoAttack;
	}

	public void SetHeroASkill(int index)
	{
	}

	public void BarrageMessage()
	{
		NContainerGame.Instance.SetBarrageSelect(true);
	}

	public void SetBarrageButtonState()
	{
		m_barrageBtn.SetState(true);
	}

	/// <summary>
	/// Zero or a negative number shows "-" and restarts the Ranklimit animation. A positive number
	/// is shown as is. The colour is applied in both cases.
	/// </summary>
	public void SetRankNum(int num, Color color)
	{
		if(num <= 0)
		{
			rankNumAni.Stop();
			rankNumAni.Play ("Ranklimit");
			m_RankNum.text = "-";
		}
		else
		{
			m_RankNum.text = string.Format("{0}", num);
		}
		m_RankNum.color = color;
	}

	/// <summary>
	/// The label is reset to "0" and the child NNumberAnimation gets num as its target. The
	/// Ranklimit animation restarts unless num is 0.
	/// </summary>
	public void SetTargetRankNum(int num, Color color)
	{
		if(!num.Equals(0))
		{
			rankNumAni.Stop();
			rankNumAni.Play ("Ranklimit");
		}
		NNumberAnimation numberAni = m_RankNum.GetComponentInChildren<NNumberAnimation>();
		m_RankNum.text = "0";
		numberAni.TargetNumber = num;
		m_RankNum.color = color;
	}

	private void Draw(NIntent panelData)
	{
		// Collects the rank tweens before anything else, so NUIStageType.Move can use them after
		// any Draw.
		m_TweenMoveNum = m_RankNum.transform.parent.GetComponentsInChildren<NTweenPosControl>(true);
		passPhaseParticle.SetActive(false);
		List<OwnedCardInfo> CurTurnList = null;
		NBattleFieldState battleFieldState = NGlobal.MBattleField.BattleFieldState;
		// The acting side chooses which list becomes portraits: the attack list for self,
		// otherwise the defence list.
		if(NGlobal.MBattleField.BattleFieldState.ThisActorSide == EPlayerSide.EPS_Self)
		{
			CurTurnList = battleFieldState.CurAttackInfoList;
		}
		else
		{
			CurTurnList = battleFieldState.CurDefenceInfoList;
		}
		for (int i = 0; i < CurTurnList.Count; ++i)
		{
			// Empty slots are skipped, but i is still passed as itemIdx, so stored indices match
			// card-list slots even with gaps.
			if (CurTurnList[i].ActorId == NConstValue.EmptyActorID)
			{
				continue;
			}
			// HeroInfoList is indexed by ActorId to get the portrait icon.
			NHeroInfo heroInfo = NGlobal.HeroInfoList[CurTurnList[i].ActorId];
			AddPlayerItem(heroInfo.UIIcon, CurTurnList[i].Quality, CurTurnList[i].Star, i);
		}

		autoBtn = m_AutoAttack.GetComponent<UIButton>();

		autoBtn.normalSprite = "pcbg001";

		LevelSceneData levelSceneData = NGlobal.MBattleField.LevelSceneData;

		// The auto button is shown only when offline and outside the guide. Only then is the saved
		// auto setting pushed to the battlefield.
		bool enableAuto = !NGlobal.MGame.IsOnline && !levelSceneData.gameType.Equals(EGameType.EGT_Guide);

		m_AutoAttack.SetActive(enableAuto);
		
		if (enableAuto)
		{
			NGlobal.MBattleField.SetAutoBattle(NGlobal.MGame.AutoAttack);
		}

		// Input is also stopped in every PVP mode, live or replay, even though the auto button may
		// be hidden there. The button then shows the off sprite and the playercontrol_autooff
		// text.
		if (NGlobal.MGame.AutoAttack || levelSceneData.gameType == EGameType.EGT_PVP || levelSceneData.gameType == EGameType.EGT_PVPVideo || levelSceneData.gameType == EGameType.EGT_APVP || levelSceneData.gameType == EGameType.EGT_APVPVideo)
		{
			NContainerGame.Instance.inputControl.StopControl ();
			
			autoBtn.normalSprite = "pcbg002";
			m_AutoLabel.text = NManagerLanguage.TextByKeyAndValue ("playercontrol_autooff");
		}
		else
		{
			autoBtn.normalSprite = "pcbg001";
			m_AutoLabel.text = NManagerLanguage.TextByKeyAndValue ("playercontrol_autoon");
		}
		
		if (NGlobal.MGame.AutoAttack)
		{
			autoAttackTips.SetActive(true);
		}
		else
		{
			autoAttackTips.SetActive(false);
		}
		
		// The barrage button is shown only online and outside MPVP.
		if(NGlobal.MGame.IsOnline)
		{
			if(NGlobal.MBattleField.BattleFieldState.GameType != EGameType.EGT_MPVP)
			{
				m_barrageBtn.gameObject.SetActive(true);	
			}
			else
			{
				m_barrageBtn.gameObject.SetActive(false);
			}
		}
		else
		{
			m_barrageBtn.gameObject.SetActive(false);
		}

		// MPVE colours and names the portraits by owner. The guide hides the pause button. Other
		// modes change nothing here.
		switch(levelSceneData.gameType){
		case EGameType.EGT_MPVE:
			SetPlayerItemColorAndName();
			break;

			case EGameType.EGT_Guide:
				pauseButton.SetActive(false);
				break;
		}

		//平台模式把真聊关闭
		chatButton.SetActive (false);
	}
}
