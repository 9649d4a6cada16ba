/*
 * Drives the loading scene. Start reads the next-scene data and opens a loading view flagged as
 * lobby when the target is SLobby. It then clears sounds, the resource cache and unused assets,
 * and allows the pending scene load to activate. Update maps the load progress onto the loading
 * slider.
 */
using System;
using UnityEngine;
[Serializable]
public class NContainerLoading : NViewContainerBase {
    private AsyncOperation m_loadingOperation = null;
    public static NContainerLoading Instance
    {
        get
        {
          return  _instance as NContainerLoading;
        }
    }

    /// <summary>
    /// Set from outside; until it is assigned, Update leaves the slider alone and the activation
    /// callback has nothing to activate.
    /// </summary>
    public AsyncOperation LoadingOperation
    {
        get
        {
            return m_loadingOperation;
        }
        set
        {
            m_loadingOperation = value;
        }
    }

    protected override void Start()
    {
        base.Start();

        NDebug.Log("---loading progress ...");
        NIntent data = NGlobal.MScene.CurrentSceneData<NIntent>("SLoading", "sceneNextData");
        // Without next-scene data, no loading view opens and no cleanup runs.
        if (data != null)
        {
            m_loadResourceProgress = 0.0f;
            string sceneName = data.Value<string>("sceneName");
            bool isLoadLobby = (sceneName == "SLobby");
            NIntent loadingView = new NIntent();
            loadingView.Push("LoadingLobby", isLoadLobby);
			loadingView.Push("LoadingType" , 0);
			OpenLoading(loadingView);
            LoadResource(
                () =>
                {
                    //加载新场景
                    LoadingOperation.allowSceneActivation = true;
                });
        }
    }
    
    private float m_loadResourceProgress = 0.0f;
    /// <summary>
    /// Runs the cleanup synchronously and then calls the callback once.
    /// </summary>
    private void LoadResource(Callback callback)
    {
        NManagerSoundEffect.Instance.ClearSound();
        NManagerResources2.ClearCached();
        Resources.UnloadUnusedAssets();
        callback();
	}

    void Update()
    {
        if (m_loading != null && LoadingOperation != null)
        {
            // Scene progress is weighted 0.6 and resource progress 0.05. With progress 0.5 and
            // resource progress 0 (never raised here), the slider shows 0.3.
            float rightLoadVal = 0.6f;
            float rightLoadResourceVal = 0.05f;
            m_loading.m_pSlider.value = (LoadingOperation.progress) * rightLoadVal + m_loadResourceProgress * rightLoadResourceVal;
        }
    }
}
