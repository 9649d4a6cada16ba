/*
 * Push setup goes through an NPush implementation chosen in PushImpl, where an editor version does
 * nothing and an Android version forwards tags and aliases to named Android activity functions.
 * NManagerPush is created by Initalize and becomes reachable through Instance only once its Start
 * has run. OpenPush shows a two-button dialog whose confirm callback initialises push and
 * registers tags and an alias built by SetPushData from the game's settings and player identity.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Every method here is empty, so push calls made outside Android have no effect.
/// </summary>
public class NEditorPush : NPush
{
    #region IPush implementation
    public void Init()
    {
        //unneed
    }

    public void SetTags(string tag)
    {
        //unneed
    }

    public void SetAlias(string alias)
    {
        //unneed
    }

    public void SetTagsAndAlias(string tags, string alias)
    {
        //unneed
    }
    #endregion
    

}

public class NAndroidPush : NPush
{
    #region IPush implementation

    public void Init()
    {
        //unneed
        
    }

    /// <summary>
    /// Each method passes its arguments unchanged to the Android activity function with the given
    /// name.
    /// </summary>
    public void SetTags(string tag)
    {
        NUtils.CallAndroidActivityFunc("setTags", tag);
    }

    public void SetAlias(string alias)
    {
        NUtils.CallAndroidActivityFunc("setAlias", alias);
    }

    public void SetTagsAndAlias(string tags, string alias)
    {
        NUtils.CallAndroidActivityFunc("setTagsAndAlias", tags, alias);
    }
    #endregion

   
}

public class NManagerPush : MonoBehaviour
{

    public NManagerPush()
    {

    }

    private static NManagerPush m_instance = null;
    public static NManagerPush Instance
    {
        get
        {
            return m_instance;
        }
    }

    #region - 平台实现 -
    private static NPush m_pushImpl = null;
    /// <summary>
    /// Always builds the Android implementation, whatever the build target, on the first access.
    /// </summary>
    private static NPush PushImpl
    {
        get
        {
            if (m_pushImpl == null)
            {
                m_pushImpl = new NAndroidPush();
            }
            return m_pushImpl;
        }
    }
    #endregion

    public static void Initalize()
    {
        GameObject go = new GameObject("NPush");
        go.AddComponent<NManagerPush>();
        DontDestroyOnLoad(go);
    }


    /// <summary>
    /// Instance is assigned in Start, not Awake, so it stays null until this component's first
    /// frame.
    /// </summary>
    void Start()
    {
        m_instance = this;
    }

    public void Init()
    {
        PushImpl.Init();
    }

    #region Push相关
    public void OpenPush(EFirstPushState firstPushState)
    {
        // configPush
        string s = string.Empty;
        // Any state other than these three leaves the dialog text empty.
        if (firstPushState.Equals(EFirstPushState.FirstSkillPoint))
            s = NManagerLanguage.TextByKeyAndValue("push_skill_point");
        else if (firstPushState.Equals(EFirstPushState.FirstGetHeart))
            s = NManagerLanguage.TextByKeyAndValue("push_get_heart");
        else if (firstPushState.Equals(EFirstPushState.FirstPlayPvp))
            s = NManagerLanguage.TextByKeyAndValue("push_play_pvp");
        else
            s = string.Empty;

        // Push is only initialised and registered from the confirm callback.
        NViewContainerBase.Instance.CreateInfo(s, EMessageType.EMT_TWOBTN, () =>
        {
            PushImpl.Init();
            NManagerPlatform.Instance.SetPushStatus();
            SetPushData();
        }, null);


        // The push tag for this state is recorded unconditionally, whether or not the confirm
        // callback ever runs.
        NGlobal.MGame.GamePackage.SetPushTag(firstPushState, true);
    }

    public void SetPushData()
    {
        NDebug.Log("setPushData ..");
        int iValueCount = NGlobal.MGame.AllSetValue();
        string strTag = string.Empty;
        // Each set bit i from 0 to 8 adds one tag: with bits 0 and 2 set and language value 2,
        // strTag becomes ",t_2_1,t_2_4".
        for (int i = 0; i < 9; i++)
        {
            if ((iValueCount & (1 << i)) != 0)
            {
                strTag = string.Format("{0},t_{1}_{2}", strTag, (int)NGameConfig.Language, 1 << i);
            }
        }
        // Drops the leading comma, giving "t_2_1,t_2_4"; with no bits set the string stays empty.
        if (strTag.Length > 1)
        {
            strTag = strTag.Substring(1);
        }

        var p = NGlobal.MGame.playerInfo;
        string strAlias = string.Format("u_{0}_{1}", NGlobal.MGame.GamePackage.ZoneID, p.UserId);

        NDebug.Log("tags : {0}, alias : {1}", strTag, strAlias);


        //配置push 一次
        PushImpl.SetTagsAndAlias(strTag, strAlias);
    }
    #endregion

}
