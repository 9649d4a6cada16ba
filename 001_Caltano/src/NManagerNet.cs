using UnityEngine;
using Google.ProtocolBuffers;
using com.norbelio.common.proto;
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using System.Text;

public class NManagerNet
{
    private const float defaultLobbyTimer = 4f;
    private const float defaultGameTimer = 4f;
    private const double requestTimeInter = 6;
    private const double requestGameTimeInter = 10;

    private NRpcNetwork[] m_nets = new NRpcNetwork[(int)ENetType.Count];
    public NRpcNetwork[] Nets { get { return m_nets; } }
    private string m_hostAndPort = string.Empty;
    public string ServerIp()
    {
        return m_hostAndPort.Split(':')[0];
    }

    public enum ENetType
    {
        Lobby = 0,
        Game,
        Count
    }

    private class NetMessage
    {
        public NetCallbackMessage callback;
        public DelegateRPC rpcCallback;
        public string name;
        public ENetType netType = ENetType.Count;

        public void NetCallback(int error, NRpcParams results)
        {
            if (error == 0)
            {
                Callback(error, name, results);
            }
            else
            {
                NDebug.LogError("{0} callback net Error : {1}", name, error);
                Callback(error, name, results);
            }
        }

        void Callback(int error, string name, NRpcParams results)
        {
            bool ishandle = NManagerNet.Instance.HandleError.HandleNetError(error, name, netType, results);
            if (!ishandle)
            {
                if (callback != null && error == 0)
                {
                    callback(results);
                }
                else if (rpcCallback != null)
                {
                    rpcCallback(error, results);
                }
                if (results.Count >= 2)
                {
                    results.RemoveAt(0);
                    NGlobal.MNet.PushNetEvent("#SocketSyncPointPush", ENetType.Lobby, results);
                }
            }
        }
    }

    public static NManagerNet Instance { get { return NGlobal.MNet; } }

    MessageUserData.Builder m_userData;

    //网络错误处理才是
    private IHandleNetError _handleErrorImpl;

    public IHandleNetError HandleError
    {
        get { return _handleErrorImpl; }
        set
        {
            _handleErrorImpl = value;
        }
    }

    private NNetPush[] handlePush;//注册推送消息

    /// <summary>
    /// rpc初始化
    /// </summary>
    public void Init()
    {
        HandlePush();
    }

    //重置网络相关
    public void ReInit()
    {
        m_userData = null;
        Close(ENetType.Lobby);
        Close(ENetType.Game);
    }

    public void InitNetGame(string gamehost, int gameport)
    {
        //关闭
        Close(ENetType.Game);
        NRpcNetwork rpc = new NRpcNetwork(gamehost, gameport);
        rpc.InitPushCallBack(NetGamePush);
        SetRpcNet(ENetType.Game, rpc);

        UpdateCommonData();
    }

    public void InitNetLobby()
    {
        m_hostAndPort = NGameConfig.HostAndPort;
        string host = string.Empty;
        int port = 10000;
        try
        {
            string[] tmpV = m_hostAndPort.Split(':');
            host = tmpV[0];
            port = int.Parse(tmpV[1]);
            NDebug.Log("host : {0}, port : {1}", host, port);
        }
        catch (System.Exception ex)
        {
            NDebug.LogError("Lobby NetError : {0}, _ipPort: {1}", ex.Message, m_hostAndPort);
        }
        Close(ENetType.Lobby);
        NRpcNetwork rpc = new NRpcNetwork(host, port);
        rpc.InitPushCallBack(NetLobbyPush);
        SetRpcNet(ENetType.Lobby, rpc);

        UpdateCommonData();
    }


    public NRpcNetwork GetRpcNet(ENetType netType)
    {
        return m_nets[(int)netType];
    }

    public void SetRpcNet(ENetType netType, NRpcNetwork rpc)
    {
        m_nets[(int)netType] = rpc;
    }

    #region push

    void HandlePush()
    {
        handlePush = new NNetPush[(int)ENetType.Count];
        handlePush[(int)ENetType.Game] = new NNetPush();
        handlePush[(int)ENetType.Lobby] = new NNetPush();
    }

    NNetPush GetPush(ENetType type)
    {
        return handlePush[(int)type];
    }

    /// <summary>
    /// 检查游戏Socket断开不
    /// </summary>
    /// <returns></returns>
    public bool IsHandleGameSocketClose()
    {
        NNetPush push = GetPush(ENetType.Game);
        if (push != null)
        {
            return push.HaveKey("#SocketCloseLocalPush");
        }
        return false;
    }

    void NetGamePush(string name, NRpcParams results)
    {
        handlePush[(int)ENetType.Game].HandleNetPush(name, results, ENetType.Game);
    }

    void NetLobbyPush(string name, NRpcParams results)
    {
        handlePush[(int)ENetType.Lobby].HandleNetPush(name, results, ENetType.Lobby);
    }

    /// <summary>
    /// 注册推送
    /// </summary>
    public void RegisterPush(string name, DelegatePushRPC rpc, ENetType netType)
    {
        if (netType.Equals(ENetType.Game))
        {
            handlePush[(int)ENetType.Game].RegisterPush(name, rpc);
        }
        else if (netType.Equals(ENetType.Lobby))
        {
            handlePush[(int)ENetType.Lobby].RegisterPush(name, rpc);
        }
    }

    public void RemovePush(string name, ENetType netType)
    {
        if (netType.Equals(ENetType.Game))
        {
            handlePush[(int)ENetType.Game].RemovePush(name);
        }
        else if (netType.Equals(ENetType.Lobby))
        {
            handlePush[(int)ENetType.Lobby].RemovePush(name);
        }
    }

    public void PushNetEvent(string name, ENetType netType, NRpcParams results)
    {
        if (handlePush[(int)netType] != null)
        {
            handlePush[(int)netType].PushNetEvent(name, results);
        }
    }

    /// <summary>
    /// 清除所有
    /// </summary>
    public void CleanAllPush()
    {
        for (int i = 0; i < handlePush.Length; ++i)
        {
            handlePush[i].ClearPush();
        }
    }

    /// <summary>
    /// 清除指定类型
    /// </summary>
    /// <param name="type"></param>
    public void CleanPush(ENetType type)
    {
        handlePush[(int)type].ClearPush();
    }

    #endregion

    float lobbyHeartbeatTimer = defaultLobbyTimer;
    float gameHeartbeatTimer = defaultGameTimer;
    public void Update()
    {
        for (int i = 0; i < (int)ENetType.Count; ++i)
        {
            if (m_nets[i] != null)
            {
                m_nets[i].Update(Time.deltaTime);
            }
        }

        lobbyHeartbeatTimer -= Time.deltaTime;
        gameHeartbeatTimer -= Time.deltaTime;
        if (lobbyHeartbeatTimer < 0)
        {
            if (IsSocketOnLine(ENetType.Lobby))
                SendHeartBeat(ENetType.Lobby);
            lobbyHeartbeatTimer = defaultLobbyTimer;
        }
        if (gameHeartbeatTimer < 0)
        {
            if (IsSocketOnLine(ENetType.Game))
                SendHeartBeat(ENetType.Game);
            gameHeartbeatTimer = defaultGameTimer;
        }
    }

    /// <summary>
    /// 更新公共信息
    /// </summary>
    void UpdateCommonData(MessageHeaderInfo commonUserInfo)
    {
        for (int i = 0; i < (int)ENetType.Count; ++i)
        {
            if (m_nets[i] != null)
            {
                m_nets[i].UpdateUserInfo(commonUserInfo);
            }
        }
    }

    /// <summary>
    /// 更新公共数据
    /// </summary>
    public void UpdateCommonData()
    {
        MessageHeaderInfo.Builder messageheader1 = MessageHeaderInfo.CreateBuilder();
        messageheader1.UserToken = NGlobal.MGame.UserToken;
        messageheader1.UserDevice = NGlobal.MGame.DeviceType;
        messageheader1.Version = NGameConfig.Version;
        messageheader1.ZoneId = NGlobal.MGame.GamePackage.ZoneID;
        messageheader1.RoomId = NGlobal.MGame.RoomID;
        messageheader1.UserId = NGlobal.MGame.UserID;
        messageheader1.ChannelId = NGlobal.MGame.GamePackage.CID;
        messageheader1.Sign = NGlobal.MGame.Sign;
        messageheader1.ClientIp = NGlobal.MGame.GamePackage.MyIp;

        UpdateCommonData(messageheader1.Build());
    }

    public void ClearCommonData()
    {
        UpdateCommonData();
        for (int i = 0; i < (int)ENetType.Count; ++i)
        {
            if (m_nets[i] != null)
            {
                m_nets[i].ClearRequestQueue();
            }
        }
    }

    /// <summary>
    /// 更新引导信息到缓存
    /// </summary>
    /// <param name="guideData"></param>
    public void UpdateGuidData(string guideData)
    {
        if (m_userData == null)
        {
            m_userData = MessageUserData.CreateBuilder();
        }
        m_userData.SetUserGuide(guideData);
    }

    #region send

    public void SendMessage(string name, DelegateRPC callback, params IMessageLite[] args)
    {
        SendMessage(name, requestTimeInter, callback, args);
    }

    public void SendMessage(string name, NetCallbackMessage callback, params IMessageLite[] args)
    {
        SendMessage(name, requestTimeInter, callback, args);
    }

    public void SendLuaMessage(string name, NetCallbackMessage callback, string msg)
    {
        SendLuaMessage(name, requestTimeInter, callback, msg);
    }

    public void SendLuaMessage(string name, double request_time, NetCallbackMessage callback, string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            NDebug.LogError("<lua>Message {0} data is null", name);
            return;
        }
        NDebug.LogWarning("<lua>sendMessage : {0}", name);

        //内部转换
        NetMessage temp = new NetMessage();
        temp.callback = callback;
        temp.name = name;
        temp.netType = ENetType.Lobby;

        List<byte[]> listbuffer = new List<byte[]>();
        listbuffer.Add(Encoding.UTF8.GetBytes(msg));
        if (m_userData != null)
        {
            listbuffer.Add(m_userData.Build().ToByteArray());
            m_userData = null;
        }
        GetRpcNet(ENetType.Lobby).RequestRpc(name, request_time, temp.NetCallback, false, listbuffer);
    }

    public void SendMessage(string name, double request_time, NetCallbackMessage callback, params IMessageLite[] args)
    {
        if (args.Length == 0)
        {
            NDebug.LogError("Message {0} data is null", name);
            return;
        }
        NDebug.LogWarning("sendMessage : {0}", name);

        if (NNetMock.Instance.IsMock(name))
        {
            NRpcParams mockRpcParams = NRpcParams.CreateRpcParams(args);
            NNetMock.Instance.Mock(name, mockRpcParams, callback);
        }
        else
        {
            //内部转换
            NetMessage temp = new NetMessage();
            temp.callback = (results) =>
            {
                if (NNetMock.Instance.IsMockPart(name))
                {
                    NRpcParams mockRpcParams = NRpcParams.CreateRpcParams(args);
                    NNetMock.Instance.MockPart(name, mockRpcParams, results, callback);
                }
                else
                {
                    callback(results);
                }
            };
            temp.name = name;
            temp.netType = ENetType.Lobby;

            if (m_userData != null)
            {
                List<IMessageLite> list = new List<IMessageLite>(args);
                list.Add(m_userData.Build());
                args = list.ToArray();
                m_userData = null;
            }

            GetRpcNet(ENetType.Lobby).RequestRpc(name, request_time, temp.NetCallback, false, args);
        }
    }

    public void SendMessage(string name, double request_time, DelegateRPC callback, params IMessageLite[] args)
    {
        if (args.Length == 0)
        {
            NDebug.LogError("Message {0} data is null", name);
            return;
        }
        NDebug.LogWarning("sendMessage : {0}", name);

        if (NNetMock.Instance.IsMock(name))
        {
            NRpcParams mockRpcParams = NRpcParams.CreateRpcParams(args);
            NNetMock.Instance.Mock(name, mockRpcParams, callback);
        }
        else
        {
            //内部转换
            NetMessage temp = new NetMessage();
            temp.rpcCallback = (err, results) =>
            {
                if (NNetMock.Instance.IsMockPart(name) && err == 0)
                {
                    NRpcParams mockRpcParams = NRpcParams.CreateRpcParams(args);
                    NNetMock.Instance.MockPart(name, mockRpcParams, results, callback);
                }
                else
                {
                    callback(err, results);
                }
            };
            temp.name = name;
            temp.netType = ENetType.Lobby;

            if (m_userData != null)
            {
                List<IMessageLite> list = new List<IMessageLite>(args);
                list.Add(m_userData.Build());
                args = list.ToArray();
                m_userData = null;
            }

            GetRpcNet(ENetType.Lobby).RequestRpc(name, request_time, temp.NetCallback, false, args);
        }

    }

    public void SendGameMessage(string name, DelegateRPC callback, params IMessageLite[] arg)
    {
        SendGameMessage(name, requestGameTimeInter, callback, arg);
    }

    public void SendGameMessage(string name, NetCallbackMessage callback, params IMessageLite[] args)
    {
        SendGameMessage(name, requestGameTimeInter, callback, args);
    }

    public void SendGameMessage(string name, double request_time, DelegateRPC callback, params IMessageLite[] args)
    {
        if (args.Length == 0)
        {
            NDebug.LogError("Message {0} data is null", name);
            return;
        }
        NDebug.LogWarning("sendGameMessage : {0}", name);

        NetMessage temp = new NetMessage();
        temp.rpcCallback = callback;
        temp.name = name;
        temp.netType = ENetType.Game;

        if (NNetMock.Instance.IsMock(name))
        {
            NRpcParams mockRpcParams = NRpcParams.CreateRpcParams(args);
            NNetMock.Instance.Mock(name, mockRpcParams, callback);
        }
        else
        {
            if (m_userData != null)
            {
                var list = new List<IMessageLite>(args);
                list.Add(m_userData.Build());
                args = list.ToArray();
                m_userData = null;
            }
            GetRpcNet(ENetType.Game).RequestRpc(name, request_time, temp.NetCallback, false, args);
        }
    }

    public void SendGameMessage(string name, double request_time, NetCallbackMessage callback, params IMessageLite[] args)
    {
        if (args.Length == 0)
        {
            NDebug.LogError("Message {0} data is null", name);
            return;
        }
        NDebug.LogWarning("sendGameMessage : {0}", name);

        //内部转换
        NetMessage temp = new NetMessage();
        temp.callback = callback;
        temp.name = name;
        temp.netType = ENetType.Game;


        if (NNetMock.Instance.IsMock(name))
        {
            NRpcParams mockRpcParams = NRpcParams.CreateRpcParams(args);
            NNetMock.Instance.Mock(name, mockRpcParams, callback);
        }
        else
        {
            if (m_userData != null)
            {
                var list = new List<IMessageLite>(args);
                list.Add(m_userData.Build());
                args = list.ToArray();
                m_userData = null;
            }
            GetRpcNet(ENetType.Game).RequestRpc(name, request_time, temp.NetCallback, false, args);
        }
    }

    /// <summary>
    /// 发送心跳包
    /// </summary>
    public void SendHeartBeat(ENetType type)
    {
        if (type == ENetType.Lobby)
        {
            const string name = "HeartBeat";
            MessageHeaderRequest.Builder pBuilder = MessageHeaderRequest.CreateBuilder();
            pBuilder.Name = name;
            GetRpcNet(type).RequestRpc(name, 2, (a, b) => { }, true, new IMessageLite[] { pBuilder.Build() });
        }
        else if (type == ENetType.Game)
        {
            const string name = "HeartBeat";
            MessageHeaderRequest.Builder pBuilder = MessageHeaderRequest.CreateBuilder();
            pBuilder.Name = name;
            GetRpcNet(type).RequestRpc(name, 2, (a, b) => { }, true, new IMessageLite[] { pBuilder.Build() });
        }
    }
    /// <summary>
    /// 推送信息处理完成
    /// </summary>
    /// <param name="pushdata"></param>
    /// <param name="type"></param>
    public void SendPushFinish(MessageReceivePush pushdata, ENetType type)
    {
        const string name = "FinishPush";
        FinishPush.Builder builder = FinishPush.CreateBuilder();
        builder.MessageReceivePush = pushdata;
        GetRpcNet(type).RequestRpc(name, 1, (a, b) => { }, true, new IMessageLite[] { builder.Build() });
    }

    /// <summary>
    /// 从新发送消息
    /// </summary>
    public void ReworkSendMessage()
    {
        for (int i = 0; i < (int)ENetType.Count; ++i)
        {
            if (m_nets[i] != null)
            {
                m_nets[i].RenewRpc();
            }
        }
    }

    /// <summary>
    /// 打开连接
    /// </summary>
    public void Open(ENetType netType)
    {
        NRpcNetwork rpcNet = GetRpcNet(netType);
        if (rpcNet != null)
        {
            rpcNet.Open();
        }
    }
    /// <summary>
    /// 关闭连接
    /// </summary>
    /// <param name="netType"></param>
    public void Close(ENetType netType)
    {
        NRpcNetwork rpcNet = GetRpcNet(netType);
        if (rpcNet != null)
        {
            rpcNet.Close(true);
        }
    }
    public void CloseConnect(ENetType type)
    {
        NRpcNetwork rpcNet = GetRpcNet(type);
        if (rpcNet != null)
        {
            rpcNet.Close(false);
        }
    }
    /// <summary>
    /// 检查Socket 是否在线
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool IsSocketOnLine(ENetType type)
    {
        NRpcNetwork rpcNet = GetRpcNet(type);
        if (rpcNet != null)
        {
            return rpcNet.IsConnected();
        }
        return false;
    }
    public bool IsNetSending(ENetType type)
    {
        NRpcNetwork rpcNet = GetRpcNet(type);
        if (rpcNet != null)
        {
            return rpcNet.IsNetSending();
        }
        return false;
    }

    #endregion
}
