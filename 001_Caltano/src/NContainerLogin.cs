/*
 * Builds the login screen container. On wake it may reload Lua resources and the main Lua script,
 * registers the login view prefabs and enters the wait state. On start it initialises the game,
 * overlays the background with an intent whose IsLogin is true, overlays the notice view, and may
 * start background music. Instance returns the shared container only when it is of this login
 * type, and null otherwise.
 */
using UnityEngine;

public class NContainerLogin : NViewContainerBase
{
    public static NContainerLogin Instance
    {
        get
        {
            return NViewContainerBase._instance as NContainerLogin;
        }
    }

    public string musicSourceName;

    public AudioSource musicSource;

    protected override void Awake()
    {
        // Captured before base.Awake runs, so the Lua reload and main-script load happen only if a
        // Lua manager already existed beforehand.
        bool state = LuaScriptMgr.Instance != null;
        base.Awake();

        if (state)
        {
            LuaScriptMgr.Instance.CallLuaFunction("ReLoadResource");
            LuaScriptMgr.Instance.DoFile(NConstValue.LuaMainPath, true);
        }

        RegisterViewBaseByPerfabPath("UI/Login/UILoginBG", Vector3.zero);
        RegisterViewBaseByPerfabPath("UI/Login/UILoginNotice", Vector3.zero);
        RegisterViewBaseByPerfabPath("UILoginUI", "UI/Login/UILoginUI", Vector3.zero);
        RegisterViewBaseByPerfabPath("UI/Login/UILoginGame", Vector3.zero);
        RegisterViewBaseByPerfabPath("UIInputName", "UI/Login/UIInputName", Vector3.zero);
        RegisterViewBaseByPerfabPath("UIServerList", "UI/Login/UIServerList", Vector3.zero);
        RegisterViewBaseByPerfabPath("UI/Login/UILoginChannel", Vector3.zero, 14000);
		RegisterViewBaseByPerfabPath("UIDownload", "UI/Login/UIDownload", Vector3.zero);

        SetWaitState(true);
    }

    protected override void Start()
    {
        base.Start();

        NGlobal.MBehavior.GameInit();

        NIntent intentData = new NIntent();
        intentData.Push("IsLogin", true);
        OverLayerView("UILoginBG", intentData);
        OverLayerView("UILoginNotice", null);

        // Music plays only when this pop call returns true and an AudioSource is assigned; the
        // clip is loaded from the BGM folder joined to musicSourceName by a slash.
        bool loaded = NGlobal.MGame.PopSetValue(com.norbelio.common.proto.client.JpushType.JPT_ShowVideoAdverts);
        if (loaded && musicSource != null)
        {
            musicSource.clip = NManagerResources2.Load<AudioClip>(NConstValue.AudioBGM + "/" + musicSourceName);
            musicSource.Play();
        }
    }
}
