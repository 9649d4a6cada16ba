// Stand-in for the game's native chat plugin (the Android class com.norbelio.leancloud.NLeanCloudApp, a client of
// the LeanCloud chat service): the signed-in client enters and leaves conversations and sends its lines to the chat
// service; the lines other clients send to a conversation it is in come back, a second at most later, to the game's
// receive entries (NManagerLeanCloud.OnMessageReceived, OnGuildBattleMsgReceived) on the main thread, as the plugin's
// UnitySendMessage delivers them. The chat service is the server stand-in's, at PlayerPrefs ChatUrl (its /chat/
// pages); without that setting the plugin reaches no one. The platform the host runs (NEditorPlatform) hands it
// the game's chat calls.
using System;
using System.Collections;
using System.Collections.Generic;
using NORBELIO;
using UnityEngine;

public class NLeanCloudApp : MonoBehaviour
{
    private static NLeanCloudApp s_instance;
    private readonly Queue<string> m_requests = new Queue<string>();
    private string m_url;
    private string m_clientId;

    public static NLeanCloudApp Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject("NLeanCloudApp");
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<NLeanCloudApp>();
            }
            return s_instance;
        }
    }

    void Awake()
    {
        m_url = PlayerPrefs.GetString("ChatUrl", string.Empty);
    }

    public void login(string clientId)
    {
        m_clientId = clientId;
    }

    public void logout(string clientId)
    {
        Request("logout", string.Empty);
        m_clientId = null;
    }

    public void enterConversation(string conversationId)
    {
        Request("enter", "&room=" + Uri.EscapeDataString(conversationId));
    }

    public void leaveConversation(string conversationId)
    {
        Request("leave", "&room=" + Uri.EscapeDataString(conversationId));
    }

    public void sendTextMsgToPublicChatRoom(string conversationId, string content, string senderUserId, string level, string nickName,
        string headIcon, string headBorder, string vipLevel, int msgType)
    {
        Send("OnMessageReceived", new Hashtable { { "conversationId", conversationId }, { "msgType", msgType }, { "content", content },
            { "userId", senderUserId }, { "level", level }, { "nickName", nickName }, { "headIcon", headIcon }, { "headBorder", headBorder },
            { "vipLevel", vipLevel } });
    }

    public void sendTextMsgToGuildBattleRoom(string conversationId, string content, int senderZoneId, long senderUserId, int senderGuildId,
        string senderUserName, int msgType)
    {
        Send("OnGuildBattleMsgReceived", new Hashtable { { "conversationId", conversationId }, { "msgType", msgType }, { "content", content },
            { "senderZoneId", senderZoneId }, { "senderUserId", senderUserId }, { "senderGuildId", senderGuildId },
            { "senderUserName", senderUserName } });
    }

    // A line goes to its conversation with the receive entry its receivers hand it to.
    private void Send(string entry, Hashtable line)
    {
        line["msgId"] = Guid.NewGuid().ToString("N");
        Request("send", "&room=" + Uri.EscapeDataString((string)line["conversationId"]) + "&entry=" + entry
            + "&line=" + Uri.EscapeDataString(MiniJSON.jsonEncode(line)));
    }

    private void Request(string page, string query)
    {
        if (m_url != string.Empty)
        {
            m_requests.Enqueue(m_url + "/" + page + "?client=" + Uri.EscapeDataString(m_clientId ?? string.Empty) + query);
        }
    }

    // Once a second: the client's requests in their order, then the lines waiting for it ("entry json" each).
    IEnumerator Start()
    {
        while (m_url != string.Empty)
        {
            while (m_requests.Count > 0)
            {
                yield return new WWW(m_requests.Dequeue());
            }
            if (m_clientId != null)
            {
                WWW lines = new WWW(m_url + "/lines?client=" + Uri.EscapeDataString(m_clientId));
                yield return lines;
                foreach (string line in lines.text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Debug.Log("NLeanCloudApp: " + line);
                    string[] parts = line.Split(new[] { ' ' }, 2);
                    NGlobal.MGame.ManagerLeanCloud.gameObject.SendMessage(parts[0], parts[1], SendMessageOptions.RequireReceiver);
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }
}
