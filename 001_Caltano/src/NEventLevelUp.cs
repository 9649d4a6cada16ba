/*
 * Watches the player's level and opens the level-up overlay when it changes. A persistent
 * GameObject carries the single instance, which registers itself in Start and clears itself on
 * destroy. Each Event call compares the current level with the last one seen. Outside the lobby
 * scene, the overlay is deferred by a flag until TriggerLevelUp is called. Init clears both the
 * remembered level and the flag.
 */
using UnityEngine;
using System.Collections;
using Google.ProtocolBuffers.Collections;

public class NEventLevelUp : MonoBehaviour
{
    public static void Initialize()
    {
        GameObject obj = new GameObject("Levelup");
        obj.AddComponent<NEventLevelUp>();
        GameObject.DontDestroyOnLoad(obj);
    }

    private int m_playerLevel;
    private int m_lastLevel;
    private bool m_isTrigger;

    private static NEventLevelUp m_sLevelup = null;

    private static NEventLevelUp Instance
    {
        get { return m_sLevelup; }
    }

    public static void Init()
    {
        if (m_sLevelup != null)
        {
            m_sLevelup.m_playerLevel = 0;
            m_sLevelup.m_isTrigger = false;
        }
    }

    public static void TriggerLevelUp()
    {
        if (m_sLevelup != null)
        {
            if (m_sLevelup.m_isTrigger)
            {
                m_sLevelup.LevelUp();
            }
        }
    }

    private void OnDestroy()
    {
        m_sLevelup = null;
    }

    void Start()
    {
        m_sLevelup = this;
    }

    public static void Event()
    {
        if(Instance != null)
            Instance.EventImpl();
    }
    public void EventImpl()
    {
        int curLevel = NGlobal.MGame.playerInfo.Level;
        // A remembered level of 0 means nothing has been seen since Init, so the first call only
        // records the level.
        if (m_playerLevel != 0 && curLevel != m_playerLevel)
        {
            m_lastLevel = m_playerLevel;
            Trigger();
        }
        m_playerLevel = curLevel;
    }

    private void Trigger()
    {
        string sceneName = NGlobal.MScene.CurrentSceneData<string>("sceneName");
        if(sceneName != "SLobby")
        {
            m_isTrigger = true;
            return;
        }
        
        LevelUp();
    }

    private void LevelUp()
    {
        StartCoroutine(LevelUpImpl());
    }

    IEnumerator LevelUpImpl()
    {
        NDebug.Log("TriggerLevelup ....");

        NIntent intent = NIntent.Create();
        // The overlay receives the level the player had before the change.
        intent.Push("PlayerRankData", m_lastLevel);

        NViewContainerBase.Instance.OverLayerView("UIPlayerLevelUp", intent);
        m_isTrigger = false;
        yield return null;
    }
}
