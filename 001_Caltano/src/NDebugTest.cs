/*
 * Debug component whose Start copies the intro and log-filter settings into NGlobal, and whose
 * context-menu actions drive the MPVP room flow without a real server. MPVP_Mock registers canned
 * replies with NNetMock under RPC names, while the other MPVP actions push events straight into
 * NGlobal.MNet on the Game channel, as if the connection had received them. Several actions read
 * the owned card list from NGlobal.MGame.CardInfoPackage, so a card package must already be
 * loaded: MPVP_Ready needs at least four cards, and MPVP_Confirm and MPVP_ConfirmCard need at
 * least one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using com.norbelio.common.proto.client;

public class NDebugTest :MonoBehaviour
{


    /// <summary>
    /// Copied into NGlobal.LogFilter only in Start, so editing it in the inspector later does not
    /// reach NGlobal.
    /// </summary>
    public ELogFilter m_logFilter = ELogFilter.Tim;
    public bool m_runIntro = true;
    public string m_introData = string.Empty;

    //Lua 测试
    public string LuaFunctionName = string.Empty;

    void Start ()
    {
        // Both values are copied once, so later inspector edits to these fields do not reach
        // NGlobal.
        NGlobal.RunIntro = m_runIntro;
        NGlobal.LogFilter = m_logFilter;
        StartCoroutine( Crontab());

    }
    IEnumerator Crontab()
    {
        yield return null;
    }


    //重新登陆游戏
    [ContextMenu("ReLogin")]
    void Login ()
    {
        NGlobal.MScene.OpenLoginScene();
    }

    //Lua 执行一个lua文件，其中执行脚本中全局变量对应的方法
    [ContextMenu("Lua")]
    void Lua()
    {
        // The file is loaded first so that the TestModel global it defines exists when the next
        // line calls the function named in LuaFunctionName on it.
        LuaScriptMgr.Instance.DoFile("Game.TestModel", true);
        LuaScriptMgr.Instance.CallLuaFunction("TestModel", LuaFunctionName);
    }
    //创建房间Mock 数据。
    [ContextMenu("Mock_MPVP")]
    void MPVP_Mock()
    {
        // Each handler ignores the request argument and answers with a fixed response built from a
        // fresh builder; most of them leave every field at its default.
        NNetMock.Instance.Register("CreateMPVPRoom", (request) => {

            com.norbelio.common.proto.client.CreateMPVPRoomResponse.Builder b = com.norbelio.common.proto.client.CreateMPVPRoomResponse.CreateBuilder();
            b.RoomId = "12345678";

            return NRpcParams.CreateRpcParams(b.Build());
        });

        NNetMock.Instance.Register("DismissMPVPRoom", (request) => {

            com.norbelio.common.proto.client.DismissMPVPRoomResponse.Builder b = com.norbelio.common.proto.client.DismissMPVPRoomResponse.CreateBuilder();

            return NRpcParams.CreateRpcParams(b.Build());
        });

        NNetMock.Instance.Register("StartMPVPSelectActor", (request) => {
            com.norbelio.common.proto.client.StartMPVPSelectActorResponse.Builder b = com.norbelio.common.proto.client.StartMPVPSelectActorResponse.CreateBuilder();

            return NRpcParams.CreateRpcParams(b.Build());
        });

        NNetMock.Instance.Register("SyncMPVPCards", (request) => {
            com.norbelio.common.proto.client.SyncMPVPCardsResponse.Builder b = com.norbelio.common.proto.client.SyncMPVPCardsResponse.CreateBuilder();

            // The owned cards are read when the mock is invoked, not when it is registered, so the
            // reply reflects the package at call time.
            var list = NGlobal.MGame.CardInfoPackage.GetOwnedCards();
            for (int i = 0;i<list.Count;i++)
            {
                b.AddPvpCardInfo(list[i]);
            }

            return NRpcParams.CreateRpcParams(b.Build());
        });

        NNetMock.Instance.Register("ExitMPVPRoom", (request) => {

            com.norbelio.common.proto.client.ExitMPVPRoomResponse.Builder b = com.norbelio.common.proto.client.ExitMPVPRoomResponse.CreateBuilder();

            return NRpcParams.CreateRpcParams(b.Build());
        });

        // The room always has owner user 1 and guest user 2, with levels and zones matching their
        // ids.
        NNetMock.Instance.Register("EnterMPVPRoom", (request) => {

            com.norbelio.common.proto.client.EnterMPVPRoomResponse.Builder b = com.norbelio.common.proto.client.EnterMPVPRoomResponse.CreateBuilder();
            var c1 = SimplePlayerInfo.CreateBuilder();
            c1.UserId = 1;
            c1.NickName = "test1";
            c1.Icon = "icon1";
            c1.Iconkuang = "iconkuang1";
            c1.Level = 1;
            c1.ZoneId = 1;

            b.RoomOwner = c1.Build();

            var c2 = SimplePlayerInfo.CreateBuilder();
            c2.UserId = 2;
            c2.NickName = "test2";
            c2.Icon = "icon2";
            c2.Iconkuang = "iconkuang2";
            c2.Level = 2;
            c2.ZoneId = 2;

            b.RoomGuest = c2.Build();
            return NRpcParams.CreateRpcParams(b.Build());
        });

        // Answers with a bare NRpcParams rather than one wrapping a protobuf message.
        NNetMock.Instance.Register("GamePush", (results) => {
            return new NRpcParams();
        });

    }

    //模拟掉线
    [ContextMenu("MPVP_PushClientClose")]
    void MPVP_ClientClose()
    {
        // Pushes the event with empty parameters onto the Game channel, just as the network layer
        // would deliver it.
        NGlobal.MNet.PushNetEvent("#ClientCloseConnectData", NManagerNet.ENetType.Game, new NRpcParams());
    }

    //模拟与服务器失去联系
    [ContextMenu("MPVP_SocketClose")]
    void MPVP_SocketClose()
    {
        NGlobal.MNet.PushNetEvent("#SocketCloseLocalPush", NManagerNet.ENetType.Game, new NRpcParams());
    }


    //EnterRoom
    [ContextMenu("MPVP_EnterRoom")]
    void MPVP_EnterMPVPRoom()
    {
        // Builds the same owner and guest as the EnterMPVPRoom mock, but pushes the response
        // directly instead of waiting for a request.
        com.norbelio.common.proto.client.EnterMPVPRoomResponse.Builder b = com.norbelio.common.proto.client.EnterMPVPRoomResponse.CreateBuilder();
        var c1 = SimplePlayerInfo.CreateBuilder();
        c1.UserId = 1;
        c1.NickName = "test1";
        c1.Icon = "icon1";
        c1.Iconkuang = "iconkuang1";
        c1.Level = 1;
        c1.ZoneId = 1;
        
        b.RoomOwner = c1.Build();
        var c2 = SimplePlayerInfo.CreateBuilder();
        c2.UserId = 2;
        c2.NickName = "test2";
        c2.Icon = "icon2";
        c2.Iconkuang = "iconkuang2";
        c2.Level = 2;
        c2.ZoneId = 2;

        b.RoomGuest = c2.Build();

        NGlobal.MNet.PushNetEvent("#EnterMPVPRoomResponse", NManagerNet.ENetType.Game, NRpcParams.CreateRpcParams(b.Build()));

    }

    //模拟选中一个卡牌
    [ContextMenu("MPVP_Confirm")]
    void MPVP_Confirm()
    {
        var cards = NGlobal.MGame.CardInfoPackage.GetOwnedCards();
        // Indexing element 0 throws if the player owns no cards.
        var card = cards[0];

        NGlobal.MGame.MPVPPackage.ConfirmCardInfo(card);
    }

    //己方选英雄结束
    [ContextMenu("MPVP_StartActor")]
    void MPVP_StartActor()
    {
        NGlobal.MNet.PushNetEvent("#StartMPVPSelectActorResponse", NManagerNet.ENetType.Game, new NRpcParams());
    }

    //开始游戏
    [ContextMenu("MPVP_Ready")]
    void MPVP_Ready()
    {
        var cards = NGlobal.MGame.CardInfoPackage.GetOwnedCards();
        
        var b = ReadyMPVPResponse.CreateBuilder();
        // Both sides get the same first four owned cards; with fewer than four owned cards, the
        // indexing throws.
        for (int i = 0;i<4;i++)
        {
            b.AddRoomOwnerCards(cards[i]);
            b.AddRoomGuestCards(cards[i]);
        }

        NGlobal.MNet.PushNetEvent("#ReadyMPVPResponse", NManagerNet.ENetType.Game, NRpcParams.CreateRpcParams( b.Build()));

    }

    //双方选择英雄结束
    [ContextMenu("MPVP_WaitOver")]
    void MPVP_WaitOver()
    {
        var b = GameData.CreateBuilder();
        // Only the type is set, so the event carries no payload.
        b.DataType = EGameDataType.WAIT_OVER;

        NGlobal.MNet.PushNetEvent("#GameData", NManagerNet.ENetType.Game, NRpcParams.CreateRpcParams(b.Build()));
    }

    //应答后序处理者使用哪个牌
    [ContextMenu("MPVP_ConfirmCard")]
    void MPVP_ConfirmCard()
    {
        var b = GameData.CreateBuilder();
        b.DataType = EGameDataType.CONFIRM_CARD;

        var cards = NGlobal.MGame.CardInfoPackage.GetOwnedCards();
        var card = cards[0];

        // The card is serialized to protobuf bytes and then to Base64 text, because Data holds a
        // string; a receiver must decode the Base64 before parsing the card.
        b.Data = card.ToByteString().ToBase64();

       

        NGlobal.MNet.PushNetEvent("#GameData", NManagerNet.ENetType.Game, NRpcParams.CreateRpcParams(b.Build()));
    }

}
