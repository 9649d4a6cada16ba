/*
 * Drives the loading panel's progress bar and tip text while a scene or the lobby loads. OpenPanel
 * reads LoadingType and LoadingLobby from the intent and sets the starting fill, title and tip
 * art. For type 0 it opens the next scene and may start an async load held back from activation.
 * For any other type, Update feeds UpdateResource, which fills the bar from 0.65 to 1 and then
 * closes or hands off. The fill follows a 1.5 second timer for the lobby and type 3, and otherwise
 * follows scene and battlefield progress.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NUILoading : NViewBase
{
	//进度条
	public UISlider m_pSlider;
	public UILabel Tip;

	public GameObject levelShow;
	public UILabel levelShowTip;
	public UITexture tipTexture;

	private float m_fElapsedTime = 0f;
	private float m_fTempWaitResourceInitTime = 1.5f;

	private bool islobby = false;
	int loadingtype;
	private bool isLoading;
	
	public override void OpenPanel (NIntent panelData)
	{
		base.OpenPanel (panelData);
		loadingtype = panelData.Value<int>("LoadingType");
		islobby = panelData.Value<bool>("LoadingLobby");
		// A nonzero type starts the bar at 0.65, the point where UpdateResource begins filling.
		if (loadingtype != 0)
		{
			m_pSlider.value = 0.65f;
		}
		else
		{
			m_pSlider.value = 0f;
		}

		levelShow.SetActive (!islobby);
		
		m_fElapsedTime = 0f;
		
		NIntent sceneNextData = NGlobal.MScene.CurrentSceneData<NIntent> ("SLoading", "sceneNextData");
		
		// Only type 0 picks fresh tips and a fresh picture. Other types reuse the ones already
		// stored on NManagerGame.
		if (loadingtype == 0){
			NManagerGame.LoadingTips = NManagerGame.GetLoadingTips();
			NManagerGame.LoadingPic = NManagerGame.GetLoadingPic();
		}
		Tip.text = NManagerGame.LoadingTips;
		if(!NManagerGame.LoadingPic.Equals(string.Empty))
			tipTexture.mainTexture = NManagerResources2.LoadOverseasOne(NManagerGame.LoadingPic,true) as Texture;

		isLoading = true;

		if (!islobby && NGlobal.MapInfoList != null) {
			// The title depends on the level type. God road shows the current item, demon tower
			// shows the floor from Sort_Line, and guild war shows the map name looked up by id.
			// Any other type shows the level's own title.
			NMapInfo one = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
			if(NGlobal.MGame.SelectLevelType == LevelType.LEVEL_TYPE_GODROAD){
				string title = NManagerLanguage.TextByKeyAndValue(7000) + NManagerLanguage.TextByKeyAndValue(7101,NGlobal.MGame.godRoadCacheData.CurrentItem);
				levelShowTip.text = title;
			}
			else if(NGlobal.MGame.SelectLevelType == LevelType.LEVEL_TYPE_DEMONTOWER){
				string title = NManagerLanguage.TextByKeyAndValue(4099)+ NManagerLanguage.TextByKeyAndValue("demonTower_layer",one.Sort_Line);
				levelShowTip.text = title;
			}
			else if(NGlobal.MGame.SelectLevelType == LevelType.LEVEL_TYPE_GUILDWAR)
			{
				int mapId = NGlobal.MGame.GuildPackage.GuildWarPackage.MapId;
				string mapName = string.Format("guild_battle_map_name_{0}",mapId);
				string title = NManagerLanguage.TextByKeyAndValue("guild_war_label") + "-" +  NManagerLanguage.TextByKeyAndValue(mapName);
				levelShowTip.text = title;
			}
			else{
				string title = NGlobal.MGame.GetLevelTitle(NGlobal.MGame.SelectLevelID);
				levelShowTip.text = title;
			}
		}
		
		if (loadingtype == 0 && sceneNextData != null)
		{
			NGlobal.MScene.OpenScene (sceneNextData);
			if (sceneNextData.HaveKey ("sceneLoadMode") && "LoadLevelAsync".Equals (sceneNextData.Value<string> ("sceneLoadMode") ) ) 
			{
				string sceneName = sceneNextData.Value<string>("sceneName");
				SyncLoadLevel(sceneName);
			}
		}
	}
	
	void Update(){
		// With type 0, Update never calls UpdateResource, so this panel does not fill or close the
		// bar itself.
		if ((int)loadingtype != 0) {
			UpdateResource();	
		}
	}

	#region Load

	public void SyncLoadLevel(string name)
	{
		StartCoroutine(LoadLevel(name));
	}

	IEnumerator LoadLevel(string name)
	{	
		NContainerLoading.Instance.LoadingOperation = Application.LoadLevelAsync(name);
		// Holding activation lets the scene finish loading in the background. The operation is
		// stored on NContainerLoading so it can be activated later.
		NContainerLoading.Instance.LoadingOperation.allowSceneActivation = false;
		yield return NContainerLoading.Instance.LoadingOperation;
	}
	#endregion

	void UpdateResource ()
	{
		if (!isLoading) {
			return;
		}
			
		if (islobby) 
		{
			m_fElapsedTime += Time.deltaTime;
			// Timed fill: after 0.75 of the 1.5 seconds the value is 0.65 + 0.35 × 0.5 = 0.825,
			// and it reaches 1 at 1.5 seconds.
			m_pSlider.value = 0.65f + 0.35f * m_fElapsedTime / m_fTempWaitResourceInitTime;

			if (m_fElapsedTime >= m_fTempWaitResourceInitTime)
			{
				isLoading = false;
				LoadingLobbyFinish ();
			}
		}
		else if (loadingtype == 3)
		{
			m_fElapsedTime += Time.deltaTime;
			m_pSlider.value = 0.65f + 0.35f * m_fElapsedTime / m_fTempWaitResourceInitTime; 
			
			if (m_fElapsedTime >= m_fTempWaitResourceInitTime)
			{
				isLoading = false;
				NViewContainerBase.Instance.CloseLoading();
			}
		}
		else
		{
				float ratio1 = NGlobal.SceneAssemble.Ratio();
				float ratio2 =  NGlobal.MBattleField.Ratio();
				// Scene assembly fills up to 0.15 of the remaining bar and the battlefield up to
				// 0.2, so both ratios at 1 give exactly 1.
				m_pSlider.value = 0.65f + (0.15f * ratio1) + (0.2f * ratio2); 
			
			// Sgn of the value minus 1 is non-negative once the bar reaches 1. isLoading is
			// cleared first so the delayed finish is scheduled once.
			if (NExtension.Sgn (m_pSlider.value - 1) >= 0) 
			{
				isLoading = false;
					Invoke("LoadingGameFinish", 0.25f);
			}
		}
	}
	
	void LoadingLobbyFinish ()
	{	
		NContainerLobby.Instance.EventLoadingFinish ();
		NViewContainerBase.Instance.CloseLoading ();
		tipTexture.mainTexture = null;
	}
	
	void LoadingGameFinish ()
	{	
		// Plays the panel's closing clip, starts the level coroutine, and drops the tip texture
		// one second later.
		animation.Play("LoadingPanel");
		StartCoroutine (NGlobal.MBattleField.BeginLevel ());
		Invoke("ClearGameLoading",1f);
	}

	void ClearGameLoading(){
		tipTexture.mainTexture = null;
	}
}
