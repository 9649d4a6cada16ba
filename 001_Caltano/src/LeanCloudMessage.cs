/*
 * Holds one public-room chat message as string fields plus an integer room type, and copies it
 * field by field. The chat manager stages each outgoing message in one instance and stores clones
 * of it.
 */
using NORBELIO;

using UnityEngine;

public class LeanCloudMessage
{
    public string msgId;

    public string Content;
    public string SenderUserId;
    public string Level;
    public string NickName;
    public string HeadIcon;
    public string HeadBorder;
    public string VipLevel;

    //1.世界聊天，2.系统聊天，3.公会聊天
    public int MsgType;
    public string ConversationId;
    /// <summary>
    /// Copies the argument's fields, not this instance's, so any instance can clone another; a null
    /// argument throws. Every field is a string or an int, so the copy shares nothing mutable with
    /// the original.
    /// </summary>
    [NoToLua]
    public LeanCloudMessage GetClone(LeanCloudMessage original)
    {
        return new LeanCloudMessage()
        {
            msgId = original.msgId,
            Content = original.Content,
            SenderUserId = original.SenderUserId,
            Level = original.Level,
            NickName = original.NickName,
            HeadIcon = original.HeadIcon,
            HeadBorder = original.HeadBorder,
            VipLevel = original.VipLevel,
            MsgType = original.MsgType,
            ConversationId = original.ConversationId
        };
    }

    [NoToLua]
    public LeanCloudMessage GetClone()
    {
        return new LeanCloudMessage()
        {
            msgId = msgId,
            Content = Content,
            SenderUserId = SenderUserId,
            Level = Level,
            NickName = NickName,
            HeadIcon = HeadIcon,
            HeadBorder = HeadBorder,
            VipLevel = VipLevel,
            MsgType = MsgType,
            ConversationId = ConversationId
        };
    }
}
