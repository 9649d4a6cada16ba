/*
 * Records the NIntent of each scene opened through OpenScene, keyed by its sceneName, and keeps
 * the latest one as the current scene data. OpenScene starts Application.LoadLevelAsync unless the
 * intent's sceneLoadMode is LoadLevelAsync, in which case it only records the data. The lobby and
 * game transitions open SLoading with the real target intent nested under sceneNextData. Login
 * first requests cached data and then either starts the dream game or opens the lobby.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NManagerScene
{
	/// <summary>
	/// Last intent passed to OpenScene; it is null until the first call, so the key-only
	/// CurrentSceneData and TopSceneName must not run before a scene has been opened.
	/// </summary>
	private NIntent _curdata;

	private Dictionary<string, NIntent> _data = new Dictionary<string, NIntent>();

	[NoToLua]
	public T CurrentSceneData<T>(string name, string key)
	{
		NIntent sceneData = CurrentSceneData(name);
		if (sceneData != null && sceneData.HaveKey(key))
		{
			return sceneData.Value<T>(key);
		}
		return default(T);
	}

	public NIntent CurrentSceneData(string name)
	{
		return (!_data.ContainsKey(name)) ? null : _data[name];
	}

	[NoToLua]
	public T CurrentSceneData<T>(string key = "sceneData")
	{
		if (_curdata.HaveKey(key))
		{
			return _curdata.Value<T>(key);
		}
		return default(T);
	}

	public string TopSceneName()
	{
		string sceneName = CurrentSceneData<string>("sceneName");
		return sceneName;
	}

	public void OpenScene(NIntent sceneData)
	{
		// A later intent with the same sceneName replaces the stored one, so only the newest data
		// for each scene is kept.
		string text = sceneData.Value<string>("sceneName");
		if (!_data.ContainsKey(text))
		{
			_data.Add(text, sceneData);
		}
		else
		{
			_data[text] = sceneData;
		}
		_curdata = sceneData;
		// Intents marked LoadLevelAsync are only recorded, and this method starts no load for
		// them; OpenLobbyScene and OpenGameScene set this mode on the nested target intent.
		if (sceneData.HaveKey("sceneLoadMode"))
		{
			if ("LoadLevelAsync".Equals(sceneData.Value<string>("sceneLoadMode")))
			{
				return;
			}
		}
		NGlobal.MGame.MaskTouchEvent(false);
		Application.LoadLevelAsync(sceneData.Value<string>("sceneName"));
	}

	public void OpenScene(string sceneName)
	{
		NIntent nIntent = new NIntent();
		nIntent.Push("sceneName", sceneName);
		OpenScene(nIntent);
	}

	public void OpenLoginScene()
	{
		NGlobal.MScene.OpenScene("SLogin");
	}

	public void OpenUpdateScene()
	{
		NGlobal.MScene.OpenScene("SUpdate");
	}

	public void HandleLogin()
	{
		NViewContainerBase.StartWait();
		// The scene switch runs only inside the callback, after the cache request has completed.
		NRequest.RequestLoadCacheData(new Callback(delegate
		{
			NGlobal.MScene.LoginToGameScene();
		}));
	}

	public void LoginToGameScene()
	{
		NDebug.Log(ELogFilter.Tim, "LoginToGameScene ...");
		if (NGlobal.MIntro.CheckDreamIntro())
		{
			NEventDreamGameData.StartDreamGame();
		}
		else
		{
			NGlobal.MScene.OpenLobbyScene();
		}
	}

	public void OpenLobbyScene()
	{
		OpenLobbyScene(null);
	}

	public void OpenLobbyScene(object scenedada)
	{
		// Example: OpenLobbyScene(null) opens SLoading, whose intent holds under sceneNextData an
		// intent {sceneName SLobby, sceneLoadMode LoadLevelAsync} with no sceneData key.
		NIntent nIntent = new NIntent();
		nIntent.Push("sceneName", "SLoading");
		NIntent nIntent2 = new NIntent();
		nIntent2.Push("sceneName", "SLobby");
		nIntent2.Push("sceneLoadMode", "LoadLevelAsync");
		if (scenedada != null)
		{
			nIntent2.Push("sceneData", scenedada);
		}
		nIntent.Push("sceneNextData", nIntent2);
		OpenScene(nIntent);
	}

	public void OpenGameScene(object scenedada = null)
	{
		NIntent nIntent = new NIntent();
		nIntent.Push("sceneName", "SLoading");
		NIntent nIntent2 = new NIntent();
		nIntent2.Push("sceneName", "Level");
		nIntent2.Push("sceneLoadMode", "LoadLevelAsync");
		if (scenedada != null)
		{
			nIntent2.Push("sceneData", scenedada);
		}
		nIntent.Push("sceneNextData", nIntent2);
		OpenScene(nIntent);
	}

	public void OpenGuildFight(object scenedada = null)
	{
		// The argument is ignored; the scene is opened with only its name.
		NGlobal.MScene.OpenScene("SGuildFight");
	}
}
