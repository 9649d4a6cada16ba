/// <summary>
/// Holds one chat message for a guild battle chat room: its kind, text, sender details and room.
/// The two GetClone methods each return a new instance with every field copied one by one; string
/// fields share the same string objects, which cannot be changed in place.
/// </summary>
public class LeanCloudGuildBattleMessage
{
    // 消息ID，由客户端自动生成
    public string MsgId;

    // 消息类型，0：文本消息，1：图片消息，2：语音消息，3：字体动画
    public int MsgType;

    // 消息内容
    public string Content;

    // 发送此消息角色所在的区ID
    public int SenderZoneId;

    // 发送此消息角色的ID
    public long SenderUserId;

    /// <summary>
    /// Guild of the sender, next to the zone and user IDs above.
    /// </summary>
    public int SenderGuildId;

    // 发送此消息角色的名字
    public string SenderUserName;

    // 接收此消息的聊天室的ID，不同区服以及不同公会的聊天室的ConversationId都不相同
    public string ConversationId;

    // 是否为系统消息
    public bool IsSystemMsg;

    [NoToLuaAttribute]
    public LeanCloudGuildBattleMessage GetClone(LeanCloudGuildBattleMessage original)
    {
        return new LeanCloudGuildBattleMessage
        {
            MsgId = original.MsgId,
            MsgType = original.MsgType,
            Content = original.Content,
            SenderZoneId = original.SenderZoneId,
            SenderUserId = original.SenderUserId,
            SenderGuildId = original.SenderGuildId,
            SenderUserName = original.SenderUserName,
            ConversationId = original.ConversationId,
            IsSystemMsg = original.IsSystemMsg
        };
    }

    /// <summary>
    /// Copies the fields of this instance into a new one, so changing a field on the copy leaves
    /// this message unchanged.
    /// </summary>
    public LeanCloudGuildBattleMessage GetClone()
    {
        return new LeanCloudGuildBattleMessage
        {
            MsgId = MsgId,
            MsgType = MsgType,
            Content = Content,
            SenderZoneId = SenderZoneId,
            SenderUserId = SenderUserId,
            SenderGuildId = SenderGuildId,
            SenderUserName = SenderUserName,
            ConversationId = ConversationId,
            IsSystemMsg = IsSystemMsg
        };
    }
}
