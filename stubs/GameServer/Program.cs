// Stand-in for the game server: loopback TCP in the client's frame format
// (each part is varint32(length + 1) followed by the part's bytes; a 0 ends the frame),
// plus the HTTP files and pages the client fetches before and during login.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;

static class Program
{
    // The player of the request being answered on this thread (Player.ForRequest), else the first one.
    static Player s_first;
    [ThreadStatic] static Player t_player;
    static Player s_player { get { return t_player ?? s_first; } }
    static int s_port = 10000;
    static int s_httpPort = 10080;
    static string s_data = Directory.Exists("001_Caltano") ? "001_Caltano" : ".";
    // --notice TEXT: the urgent notice served at /notice.txt (none by default).
    static string s_notice = string.Empty;
    // --maintenance: the server is under maintenance and refuses every request.
    static bool s_maintenance = false;
    // --new-bundle NAME: a bundle published after the update gate (see HttpBody).
    static string s_newBundle = null;
    static int s_commonIndexRequests = 0;

    static int Main(string[] args)
    {
        int daySeconds = 24 * 60 * 60;
        string userGuide = null;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--port") s_port = int.Parse(args[i + 1]);
            if (args[i] == "--http-port") s_httpPort = int.Parse(args[i + 1]);
            if (args[i] == "--data") s_data = args[i + 1];
            if (args[i] == "--day-seconds") daySeconds = int.Parse(args[i + 1]);
            if (args[i] == "--user-guide") userGuide = args[i + 1];
        }
        int notice = Array.IndexOf(args, "--notice");
        s_notice = notice >= 0 && notice + 1 < args.Length ? args[notice + 1] : string.Empty;
        s_maintenance = Array.IndexOf(args, "--maintenance") >= 0;
        int newBundle = Array.IndexOf(args, "--new-bundle");
        s_newBundle = newBundle >= 0 ? args[newBundle + 1] : null;
        s_commonIndexRequests = 0;
        // The zone game socket is pointed back at this server, so game RPCs are answered here too.
        // The player's levels and cards follow the client's own tables in the data folder.
        s_first = new Player(s_port, s_data);
        s_player.DaySeconds = daySeconds;
        if (userGuide != null) s_player.UserGuide(userGuide);
        int coopRoom = Array.IndexOf(args, "--coop-room");
        if (coopRoom >= 0) s_first.OpenCoopRoom(int.Parse(args[coopRoom + 1]));
        // --room-timeout SECONDS: a co-op room with a guest whose members do not change for that long times out.
        int roomTimeout = Array.IndexOf(args, "--room-timeout");
        if (roomTimeout >= 0) s_first.WatchCoopRooms(int.Parse(args[roomTimeout + 1]));
        // --war-seconds SECONDS: a guild war lasts that long from its sign-up (an hour).
        int warSeconds = Array.IndexOf(args, "--war-seconds");
        if (warSeconds >= 0) s_first.WarSeconds = int.Parse(args[warSeconds + 1]);
        // --ladder-rank N: the player's rank on the ladder at the start (20), its best so far too.
        int ladderRank = Array.IndexOf(args, "--ladder-rank");
        if (ladderRank >= 0) s_first.LadderRank(int.Parse(args[ladderRank + 1]));
        // --sign-in-days N: the days the player has signed in this month at the start (0).
        int signInDays = Array.IndexOf(args, "--sign-in-days");
        if (signInDays >= 0) s_first.SignedInDays(int.Parse(args[signInDays + 1]));

        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + s_httpPort + "/");
        http.Start();
        Console.WriteLine("GameServer: HTTP on 127.0.0.1:" + s_httpPort);
        Task.Run(() => ServeHttp(http));

        var listener = new TcpListener(IPAddress.Loopback, s_port);
        listener.Start();
        Console.WriteLine("GameServer: listening on 127.0.0.1:" + s_port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Task.Run(() => Serve(client));
        }
    }

    /// <summary>
    /// One connection: frames are handled one after another, so replies go out in arrival order.
    /// The user info a header carries is kept for the rest of the connection.
    /// </summary>
    static void Serve(TcpClient client)
    {
        Console.WriteLine("GameServer: connection from " + client.Client.RemoteEndPoint);
        MessageHeaderInfo userInfo = null;
        using (client)
        using (Stream stream = client.GetStream())
        {
            var connection = new Connection { Stream = stream };
            lock (s_connections) s_connections.Add(connection);
            try
            {
                List<byte[]> parts;
                while ((parts = Frames.Read(stream)) != null)
                {
                    if (parts.Count == 0) continue;
                    MessageHeaderRequest header = MessageHeaderRequest.ParseFrom(parts[0]);
                    if (header.HasUserInfo)
                    {
                        userInfo = header.UserInfo;
                        connection.UserId = userInfo.UserId;
                    }
                    string name = header.Name;
                    // The client's game socket: the room requests come on it, and the room pushes go to it.
                    if (Player.IsGameRpc(name)) connection.Game = true;
                    // Both are sent as pushes: the client expects no reply, and one would complete
                    // its next real request.
                    if (name == "HeartBeat" || name == "FinishPush") continue;

                    byte[] reply;
                    int error = 0;
                    try
                    {
                        t_player = Player.ForRequest(s_first, name, parts.Count > 1 ? parts[1] : new byte[0], userInfo);
                        s_player.CheckSession(name, userInfo);
                        s_player.StartDay();
                        reply = Answer(name, parts);
                    }
                    catch (RpcRefused e)
                    {
                        // The game's rules refuse the request: the header carries the error code, no reply.
                        Console.WriteLine("GameServer: " + name + " refused with error " + e.Code);
                        error = e.Code;
                        reply = new byte[0];
                    }
                    catch (InvalidProtocolBufferException e)
                    {
                        // A request that does not parse still gets its one reply, an empty one.
                        Console.WriteLine("GameServer: " + name + ": bad request: " + e.Message);
                        reply = new byte[0];
                    }
                    Console.WriteLine("GameServer: " + name + " from user " + (userInfo != null ? userInfo.UserId.ToString() : "-") + ", reply " + reply.Length + " bytes");
                    MessageHeaderResponse.Builder response = MessageHeaderResponse.CreateBuilder();
                    response.Name = name;
                    response.Error = error;
                    lock (stream) Frames.Write(stream, new byte[][] { response.Build().ToByteArray(), reply });
                }
            }
            catch (IOException)
            {
            }
            catch (Exception e)
            {
                Console.WriteLine("GameServer: connection dropped: " + e);
            }
            lock (s_connections) s_connections.Remove(connection);
            // A room member's game socket closed (the player of its requests): the other members are told.
            if (connection.Game && t_player != null) t_player.GameConnectionClosed();
            t_player = null;
        }
        Console.WriteLine("GameServer: connection closed");
    }

    class Connection
    {
        public Stream Stream;
        public long UserId;
        public bool Game;
    }

    static readonly List<Connection> s_connections = new List<Connection>();

    /// <summary>
    /// Sends a push (a name that starts with '#') on every open connection of the user, or of everyone for 0;
    /// with game, on the user's game sockets only.
    /// </summary>
    public static void Push(string name, IMessageLite message, long userId = 0, bool game = false)
    {
        MessageHeaderResponse header = MessageHeaderResponse.CreateBuilder().SetName(name).SetError(0).Build();
        lock (s_connections)
        {
            foreach (Connection connection in s_connections)
            {
                if (userId != 0 && connection.UserId != userId) continue;
                if (game && !connection.Game) continue;
                Console.WriteLine("GameServer: push " + name + " to user " + connection.UserId);
                try
                {
                    lock (connection.Stream) Frames.Write(connection.Stream, new byte[][] { header.ToByteArray(), message.ToByteArray() });
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                }
            }
        }
    }

    /// <summary>
    /// The reply message of one RPC, as its caller parses it. Part 1 is the request message.
    /// </summary>
    static byte[] Answer(string name, List<byte[]> parts)
    {
        byte[] request = parts.Count > 1 ? parts[1] : new byte[0];
        if (s_maintenance) throw new RpcRefused(100000);
        // A lobby request may carry the player's user data after its message (NManagerNet.UpdateGuidData).
        if (parts.Count > 2) s_player.UserData(name, MessageUserData.ParseFrom(parts[parts.Count - 1]));
        IMessageLite reply;
        switch (name)
        {
            case "Login":
                LoginRequest login = LoginRequest.ParseFrom(request);
                reply = s_player.Login(s_player.LoginName(login.HasNickName ? login.NickName : login.XdId));
                break;
            case "XDLogin":
                XDLoginRequest xdLogin = XDLoginRequest.ParseFrom(request);
                reply = XDLoginResponse.CreateBuilder().SetLoginResponse(s_player.Login(xdLogin.XdId)).Build();
                break;
            case "GuestLogin":
                // Its caller parses a LoginResponse; there is no GuestLoginResponse.
                GuestLoginRequest guestLogin = GuestLoginRequest.ParseFrom(request);
                reply = s_player.Login(guestLogin.Uuid);
                break;
            case "CommonUserData":
                reply = s_player.CommonUserData(CommonUserDataRequest.ParseFrom(request).LevelType);
                break;
            case "LevelData":
                reply = s_player.LevelData(LevelDataRequest.ParseFrom(request).LevelType);
                break;
            case "PlayerTeam":
                PlayerTeamRequest team = PlayerTeamRequest.ParseFrom(request);
                reply = s_player.PlayerTeam(team.HasTeamIndex ? team.TeamIndex : team.PlayerTeamIndex);
                break;
            case "UpdatePlayerTeam":
                // Its caller reads no reply.
                s_player.UpdatePlayerTeam(UpdatePlayerTeamRequest.ParseFrom(request));
                reply = null;
                break;
            case "LevelStart":
                reply = s_player.LevelStart(LevelStartRequest.ParseFrom(request).LevelId);
                break;
            case "LevelEnd":
                reply = s_player.LevelEnd(LevelEndRequest.ParseFrom(request));
                break;
            case "ShowShopItems":
                reply = s_player.ShowShopItems(ShowShopItemsRequest.ParseFrom(request).PageType);
                break;
            case "BuyShopItem":
                reply = s_player.BuyShopItem(BuyShopItemRequest.ParseFrom(request));
                break;
            case "BuyToRefreshShopItems":
                reply = s_player.BuyToRefreshShopItems(BuyToRefreshShopItemsRequest.ParseFrom(request).PageType);
                break;
            case "BuyGold":
                reply = s_player.BuyGold(BuyGoldRequest.ParseFrom(request).IsContinueUse);
                break;
            case "BuyHeart":
                reply = s_player.BuyHeart();
                break;
            case "LevelMopUp":
                reply = s_player.LevelMopUp(LevelMopUpRequest.ParseFrom(request));
                break;
            case "BuyLevelPlayNum":
                reply = s_player.BuyLevelPlayNum(BuyLevelPlayNumRequest.ParseFrom(request).LevelId);
                break;
            case "GetChapterStarAward":
                reply = s_player.GetChapterStarAward(GetChapterStarAwardRequest.ParseFrom(request));
                break;
            case "RewardChapterAward":
                reply = s_player.RewardChapterAward(RewardChapterAwardRequest.ParseFrom(request).LevelId);
                break;
            case "SyncCloister":
                reply = s_player.SyncCloister();
                break;
            case "CloisterStart":
                reply = s_player.CloisterStart(CloisterStartRequest.ParseFrom(request).Ranking);
                break;
            case "CloisterClear":
                reply = s_player.CloisterClear(CloisterClearRequest.ParseFrom(request));
                break;
            case "CloisterMopUp":
                reply = s_player.CloisterMopUp(CloisterMopUpRequest.ParseFrom(request).Ranking);
                break;
            case "CloisterFreezeActor":
                reply = s_player.CloisterFreezeActor(CloisterFreezeActorRequest.ParseFrom(request));
                break;
            case "ResetCloisterMessage":
                reply = s_player.ResetCloisterMessage(ResetCloisterMessageRequest.ParseFrom(request).Layer);
                break;
            case "CloisterFreezeActorBuyTime":
                reply = s_player.CloisterFreezeActorBuyTime();
                break;
            case "BecomeStart":
                reply = s_player.BecomeStart(BecomeStartRequest.ParseFrom(request));
                break;
            case "BecomeEnd":
                reply = s_player.BecomeEnd(BecomeEndRequest.ParseFrom(request));
                break;
            case "BuyBecomePlayNum":
                reply = s_player.BuyBecomePlayNum(BuyBecomePlayNumRequest.ParseFrom(request).BecomeId);
                break;
            case "SyncDemonTower":
                reply = s_player.SyncDemonTower();
                break;
            case "DemonTowerStart":
                reply = s_player.DemonTowerStart(DemonTowerStartRequest.ParseFrom(request).LevelId);
                break;
            case "DemonTowerEnd":
                reply = s_player.DemonTowerEnd(DemonTowerEndRequest.ParseFrom(request));
                break;
            case "DemonTowerSkipLayer":
                reply = s_player.DemonTowerSkipLayer();
                break;
            case "ShowMail":
                reply = s_player.ShowMail();
                break;
            case "LookMail":
                // Its caller reads no reply; the lobby's new-mail dot follows the mailbox.
                s_player.LookMail(LookMailRequest.ParseFrom(request).Id);
                Push("#SocketSyncPointPush", s_player.MailSyncPoint(), s_player.PlayerInfo().UserId);
                reply = null;
                break;
            case "AcceptMail":
                reply = s_player.AcceptMail(AcceptMailRequest.ParseFrom(request));
                Push("#SocketSyncPointPush", s_player.MailSyncPoint(), s_player.PlayerInfo().UserId);
                break;
            case "CreateGuild":
                reply = s_player.CreateGuild(CreateGuildRequest.ParseFrom(request));
                break;
            case "ShowGuildList":
                reply = s_player.ShowGuildList();
                break;
            case "SearchGuild":
                reply = s_player.SearchGuild(SearchGuildRequest.ParseFrom(request));
                break;
            case "UserGuildApply":
                reply = s_player.UserGuildApply(UserGuildApplyRequest.ParseFrom(request).GuildId);
                break;
            case "ShowGuildPage":
                reply = s_player.ShowGuildPage();
                break;
            case "GuildMemberList":
                reply = s_player.GuildMemberList();
                break;
            case "GuildLog":
                reply = s_player.GuildLogs();
                break;
            case "GuildUpdateNote":
                // Its caller reads no reply.
                s_player.UpdateGuildNote(GuildUpdateNoteRequest.ParseFrom(request).Note);
                reply = null;
                break;
            case "UpdateGuildNotice":
                s_player.UpdateGuildNote(UpdateGuildNoticeRequest.ParseFrom(request).Notice);
                reply = null;
                break;
            case "QuitGuild":
                reply = s_player.QuitGuild();
                break;
            case "Donate":
                reply = s_player.Donate(DonateRequest.ParseFrom(request));
                break;
            case "MyGuildBuffInfo":
                reply = s_player.MyGuildBuff();
                break;
            case "GuildDonateBuff":
                reply = s_player.GuildDonateBuff(GuildDonateBuffRequest.ParseFrom(request));
                break;
            case "GetGuildWelfare":
                reply = s_player.GetGuildWelfare(GetGuildWelfareRequest.ParseFrom(request).Step);
                break;
            case "SendGuildRedPacket":
                reply = s_player.SendGuildRedPacket(SendGuildRedPacketRequest.ParseFrom(request));
                break;
            case "GetOneGuildAllRedPacket":
                reply = s_player.GetOneGuildAllRedPacket();
                break;
            case "GainGuildRedPacket":
                reply = s_player.GainGuildRedPacket(GainGuildRedPacketRequest.ParseFrom(request).Id);
                break;
            case "SendMercenary":
                reply = s_player.SendMercenary(SendMercenaryRequest.ParseFrom(request).OwnedCardId);
                break;
            case "GuildQuickDonateBuff":
                reply = s_player.GuildQuickDonateBuff();
                break;
            case "ShowMyMercenary":
                reply = s_player.ShowMyMercenary();
                break;
            case "ShowGuildMercenary":
                reply = s_player.ShowGuildMercenary(ShowGuildMercenaryRequest.ParseFrom(request).Index);
                break;
            case "BackMercenary":
                reply = s_player.BackMercenary(BackMercenaryRequest.ParseFrom(request).OwnedCardId);
                break;
            case "EmployMercenary":
                reply = s_player.EmployMercenary(EmployMercenaryRequest.ParseFrom(request));
                break;
            case "GuildLevel":
                reply = s_player.GuildLevel();
                break;
            case "PublishGuildLevel":
                reply = s_player.PublishGuildLevel(PublishGuildLevelRequest.ParseFrom(request).PublishLevelId);
                break;
            case "BuyGuildLevel":
                reply = s_player.BuyGuildLevel();
                break;
            case "ShowGuildRedPackageRanking":
                reply = s_player.ShowGuildRedPackageRanking(ShowGuildRedPackageRankingRequest.ParseFrom(request).GuildId);
                break;
            case "ShowOutputRanking":
                reply = s_player.ShowOutputRanking(ShowOutputRankingRequest.ParseFrom(request));
                break;
            case "GuildDonateExp":
                reply = s_player.GuildDonateExp(GuildDonateExpRequest.ParseFrom(request).Step);
                break;
            case "GetBeDonate":
                reply = s_player.GetBeDonate();
                break;
            case "GuildApplyList":
                reply = s_player.GuildApplyList();
                break;
            case "ApproveApply":
                reply = s_player.ApproveApply(ApproveApplyRequest.ParseFrom(request));
                break;
            case "UpdateGuildRole":
                reply = s_player.UpdateGuildRole(UpdateGuildRoleRequest.ParseFrom(request));
                break;
            case "RemoveGuildMember":
                reply = s_player.RemoveGuildMember(RemoveGuildMemberRequest.ParseFrom(request).MemberUserId);
                break;
            case "SendGuildMail":
                reply = s_player.SendGuildMail(SendGuildMailRequest.ParseFrom(request));
                break;
            case "UpdateGuildInfo":
                reply = s_player.UpdateGuildInfo(UpdateGuildInfoRequest.ParseFrom(request).GuildInfo);
                break;
            case "GuildDismiss":
                reply = s_player.GuildDismiss();
                break;
            case "GetLeanCloudChatInfo":
                reply = s_player.GetLeanCloudChatInfo();
                break;
            case "ChatLog":
                reply = s_player.ChatLog(ChatLogRequest.ParseFrom(request));
                break;
            case "GuildPveStart":
                reply = s_player.GuildPveStart(GuildPveStartRequest.ParseFrom(request).LevelId);
                break;
            case "SyncGuildPveBlood":
                reply = s_player.SyncGuildPveBlood(SyncGuildPveBloodRequest.ParseFrom(request).Bossdamage);
                break;
            case "GuildPveLevelClear":
                reply = s_player.GuildPveLevelClear();
                break;
            case "GuildBattlePage":
                reply = s_player.GuildBattlePage();
                break;
            case "GuildBattleSignUp":
                reply = s_player.GuildBattleSignUp(GuildBattleSignUpRequest.ParseFrom(request).TimeId);
                break;
            case "GuildBattleEnterGame":
                reply = s_player.GuildBattleEnterGame();
                break;
            case "GuildBattleMoveArmy":
                reply = s_player.GuildBattleMoveArmy(GuildBattleMoveArmyRequest.ParseFrom(request));
                break;
            case "GetGuildBattleCurrentEvent":
                reply = s_player.GetGuildBattleCurrentEvent(GetGuildBattleCurrentEventRequest.ParseFrom(request).ReceivedEventId);
                break;
            case "GuildBattleScoreRanking":
                reply = s_player.GuildBattleScoreRanking(GuildBattleScoreRankingRequest.ParseFrom(request).GuildId);
                break;
            case "GuildBattleArrange":
                reply = s_player.GuildBattleArrange(GuildBattleArrangeRequest.ParseFrom(request));
                break;
            case "GuildBattleRecall":
                reply = s_player.GuildBattleRecall(GuildBattleRecallRequest.ParseFrom(request));
                break;
            case "GuildBattleUseSpeedUpItem":
                reply = s_player.GuildBattleUseSpeedUpItem(GuildBattleUseSpeedUpItemRequest.ParseFrom(request).ItemId);
                break;
            case "GetGuildBattleOneUserAllInfo":
                reply = s_player.GetGuildBattleOneUserAllInfo(GetGuildBattleOneUserAllInfoRequest.ParseFrom(request));
                break;
            case "GuildBattleRequestSupport":
                reply = s_player.GuildBattleRequestSupport(GuildBattleRequestSupportRequest.ParseFrom(request).PointId);
                break;
            case "GuildBattleEnd":
                reply = s_player.GuildBattleEnd();
                break;
            case "GuildBattleSetBattleArmy":
                reply = s_player.GuildBattleSetBattleArmy(GuildBattleSetBattleArmyRequest.ParseFrom(request));
                break;
            case "GuildBattleFight":
                reply = s_player.GuildBattleFight(GuildBattleFightRequest.ParseFrom(request));
                break;
            case "GuildBattleGetOnePointFullInfo":
                reply = s_player.GuildBattleGetOnePointFullInfo(GuildBattleGetOnePointFullInfoRequest.ParseFrom(request).PointId);
                break;
            case "GetGuildBattleReport":
                reply = s_player.GetGuildBattleReport(GetGuildBattleReportRequest.ParseFrom(request).IsPolling);
                break;
            case "CardInfoList":
                reply = s_player.CardInfoList();
                break;
            case "UpdateNickName":
                reply = s_player.UpdateNickName(UpdateNickNameRequest.ParseFrom(request).NickName, s_data);
                break;
            case "CheckBindingAccount":
                reply = s_player.CheckBindingAccount(CheckBindingAccountRequest.ParseFrom(request));
                break;
            case "BindingFBAccount":
                bool bound = s_player.BindAccount(name, BindingFBAccountRequest.ParseFrom(request).XdId);
                reply = BindingFBAccountResponse.CreateBuilder().SetResult(bound).Build();
                break;
            case "BindingAccount":
                bool channelBound = s_player.BindAccount(name, BindingAccountRequest.ParseFrom(request).XdId);
                reply = BindingAccountResponse.CreateBuilder().SetResult(channelBound).Build();
                break;
            case "UpdateUserIcon":
                reply = s_player.UpdateUserIcon(UpdateUserIconRequest.ParseFrom(request));
                break;
            case "Setting":
                // Its caller reads no reply.
                s_player.Setting(SettingRequest.ParseFrom(request).SettingValue);
                reply = null;
                break;
            case "SetPushState":
                // Its caller reads no reply.
                s_player.SetPushState(SetPushStateRequest.ParseFrom(request).IsFirstPushStr);
                reply = null;
                break;
            case "ActivationCode":
                ActivationCodeRequest code = ActivationCodeRequest.ParseFrom(request);
                reply = s_player.ActivationCode(code.HasActivationCode ? code.ActivationCode : code.Code);
                break;
            case "GetPlayerInfo":
                reply = s_player.GetPlayerInfo();
                break;
            case "UseConsumeItem":
                reply = s_player.UseConsumeItem(UseConsumeItemRequest.ParseFrom(request));
                break;
            case "SkillUp":
                reply = s_player.SkillUp(SkillUpRequest.ParseFrom(request));
                break;
            case "BuySkillPoint":
                reply = s_player.BuySkillPoint();
                break;
            case "StarUp":
                // Its caller sends a QualityUpRequest.
                reply = s_player.StarUp(QualityUpRequest.ParseFrom(request).PlayerActorId);
                break;
            case "SellPlayerItem":
                reply = s_player.SellPlayerItem(SellPlayerItemRequest.ParseFrom(request));
                break;
            case "SellGoldItem":
                reply = s_player.SellGoldItem();
                break;
            case "ComposeChipItem":
                reply = s_player.ComposeChipItem(ComposeChipItemRequest.ParseFrom(request));
                break;
            case "BuyExpConsumeItem":
                BuyExpConsumeItemRequest buyExp = BuyExpConsumeItemRequest.ParseFrom(request);
                reply = s_player.BuyExpConsumeItem(buyExp.ItemId, buyExp.Count);
                break;
            case "ComposeItem":
                reply = s_player.ComposeItem(ComposeItemRequest.ParseFrom(request).ItemId);
                break;
            case "TalentAddPoint":
                reply = s_player.TalentAddPoint(TalentAddPointRequest.ParseFrom(request).TalentId, false);
                break;
            case "TalentAddAllPoint":
                // The three talent replies have the same fields; each goes out as its own type.
                reply = TalentAddAllPointResponse.ParseFrom(s_player.TalentAddPoint(TalentAddAllPointRequest.ParseFrom(request).TalentId, true).ToByteArray());
                break;
            case "TalentAdvanced":
                reply = TalentAdvancedResponse.ParseFrom(s_player.TalentAdvanced(TalentAdvancedRequest.ParseFrom(request).TalentId).ToByteArray());
                break;
            case "TalentQuickAddPoint":
                reply = TalentQuickAddPointResponse.ParseFrom(s_player.TalentAddPoint(TalentQuickAddPointRequest.ParseFrom(request).TalentId, false, true).ToByteArray());
                break;
            case "TalentQuickAddAllPoint":
                reply = TalentQuickAddAllPointResponse.ParseFrom(s_player.TalentAddPoint(TalentQuickAddAllPointRequest.ParseFrom(request).TalentId, true, true).ToByteArray());
                break;
            case "TalentQuickAdvanced":
                reply = TalentQuickAdvancedResponse.ParseFrom(s_player.TalentAdvanced(TalentQuickAdvancedRequest.ParseFrom(request).TalentId, true).ToByteArray());
                break;
            case "QualityUp":
                reply = s_player.QualityUp(QualityUpRequest.ParseFrom(request).PlayerActorId);
                break;
            case "WeaponQualityUp":
                WeaponQualityUpRequest weaponUp = WeaponQualityUpRequest.ParseFrom(request);
                reply = s_player.WeaponQualityUp(weaponUp.ActorId, weaponUp.ItemId);
                break;
            case "WeaponRankUp":
                WeaponRankUpRequest rankUp = WeaponRankUpRequest.ParseFrom(request);
                reply = rankUp.ConsumeItemsCount > 0 ? s_player.WeaponRankUpByItems(rankUp.ActorId, rankUp.ItemId, rankUp.ConsumeItemsList)
                    : s_player.WeaponRankUp(rankUp.ActorId, rankUp.ItemId);
                break;
            case "WeaponQuickRankUp":
                WeaponQuickRankUpRequest quickRankUp = WeaponQuickRankUpRequest.ParseFrom(request);
                reply = WeaponQuickRankUpResponse.ParseFrom(s_player.WeaponRankUp(quickRankUp.ActorId, quickRankUp.ItemId, true).ToByteArray());
                break;
            case "WeaponStarUp":
                WeaponStarUpRequest starUp = WeaponStarUpRequest.ParseFrom(request);
                reply = s_player.WeaponStarUp(starUp.ActorId, starUp.ItemId);
                break;
            case "ItemExchange":
                ItemExchangeRequest exchange = ItemExchangeRequest.ParseFrom(request);
                reply = s_player.ItemExchange(exchange.Type, exchange.ExchangeId);
                break;
            case "RunePutActor":
                reply = s_player.RunePutActor(RunePutActorRequest.ParseFrom(request));
                break;
            case "RuneCheckUpResult":
                RuneCheckUpResultRequest checkup = RuneCheckUpResultRequest.ParseFrom(request);
                reply = s_player.RuneCheckUpResult(checkup.ItemId, checkup.Num);
                break;
            case "RuneLevelUp":
                reply = s_player.RuneLevelUp(RuneLevelUpRequest.ParseFrom(request));
                break;
            case "LevelUpExtraProperty":
                LevelUpExtraPropertyRequest extra = LevelUpExtraPropertyRequest.ParseFrom(request);
                reply = s_player.LevelUpExtraProperty(extra.PlayerActorId, extra.ExtraProId);
                break;
            case "QuickRuneLevelUp":
                reply = s_player.QuickRuneLevelUp(QuickRuneLevelUpRequest.ParseFrom(request));
                break;
            case "EquipItem":
                EquipItemRequest equip = EquipItemRequest.ParseFrom(request);
                reply = s_player.EquipItem(equip.PlayerActorId, equip.Seq);
                break;
            case "OnePieceEquipItem":
                reply = s_player.OnePieceEquipItem(OnePieceEquipItemRequest.ParseFrom(request).PlayerActorId);
                break;
            case "OnePieceEquipItemPre":
                reply = s_player.OnePieceEquipItemPre(OnePieceEquipItemPreRequest.ParseFrom(request).PlayerActorId);
                break;
            case "QuickEquipItem":
                reply = s_player.QuickEquipItem(QuickEquipItemRequest.ParseFrom(request).PlayerActorId);
                break;
            case "QuickBuyItem":
                reply = s_player.QuickBuyItem(QuickBuyItemRequest.ParseFrom(request).ItemId);
                break;
            case "CallCard":
                reply = s_player.CallCard(CallCardRequest.ParseFrom(request).Id);
                break;
            case "GetVipDailyAward":
                reply = s_player.GetVipDailyAward();
                break;
            case "SyncVipGiftPacks":
                reply = s_player.SyncVipGiftPacks();
                break;
            case "BuyVipGiftPacks":
                reply = s_player.BuyVipGiftPacks(BuyVipGiftPacksRequest.ParseFrom(request).VipRank);
                break;
            case "VipShopShow":
                reply = s_player.VipShopShow();
                break;
            case "SyncConfig":
                reply = s_player.SyncConfig();
                break;
            case "Lotto":
                reply = s_player.Lotto(LottoRequest.ParseFrom(request).LottoRPCType);
                break;
            case "ShowPackagePush":
                reply = s_player.ShowPackagePush();
                break;
            case "SyncGrowthFoundation":
                reply = s_player.SyncGrowthFoundation();
                break;
            case "GetMonthPacket":
                reply = s_player.GetMonthPacket((int)GetMonthPacketRequest.ParseFrom(request).Type);
                break;
            case "NoticeServerDoFacebookShare":
                reply = s_player.NoticeServerDoFacebookShare();
                break;
            case "GetFacebookShareReward":
                reply = s_player.GetFacebookShareReward();
                break;
            case "GetCumulativeRewards":
                reply = s_player.GetCumulativeRewards();
                break;
            case "GetGrowthFoundation":
                reply = s_player.GetGrowthFoundation(GetGrowthFoundationRequest.ParseFrom(request).Id);
                break;
            case "CreatePurchaseOrder":
                // Its caller reads no reply.
                CreatePurchaseOrderRequest order = CreatePurchaseOrderRequest.ParseFrom(request);
                s_player.CreatePurchaseOrder(order.OrderUuid, order.ProductId);
                reply = null;
                break;
            case "ProductReceipt":
                ProductReceiptRequest receipt = ProductReceiptRequest.ParseFrom(request);
                reply = s_player.ProductReceipt(receipt.ProductId, receipt.ReceiptData);
                break;
            case "QueryProductResult":
                reply = s_player.QueryProductResult(QueryProductResultRequest.ParseFrom(request).OrderIdList);
                break;
            case "PracticeLevelStart":
                reply = s_player.PracticeLevelStart(PracticeLevelStartRequest.ParseFrom(request).SysLevelId);
                break;
            case "PracticeLevelEnd":
                reply = s_player.PracticeLevelEnd(PracticeLevelEndRequest.ParseFrom(request));
                break;
            case "GodRoad":
                reply = s_player.GodRoad(GodRoadRequest.ParseFrom(request).Isreset);
                break;
            case "GodRoadStart":
                reply = s_player.GodRoadStart();
                break;
            case "GodRoadEnd":
                reply = s_player.GodRoadEnd(GodRoadEndRequest.ParseFrom(request));
                break;
            case "GodRoadBoxReward":
                reply = s_player.GodRoadBoxReward();
                break;
            case "GodRoadChangeLayer":
                reply = s_player.GodRoadChangeLayer();
                break;
            case "GodRoadMopUp":
                reply = s_player.GodRoadMopUp(GodRoadMopUpRequest.ParseFrom(request).MopUpToIndex);
                break;
            case "SyncJunglingPlayerTeam":
                reply = s_player.SyncJunglingPlayerTeam();
                break;
            case "UpdatePlayerTeamList":
                // Its caller reads no reply.
                s_player.UpdatePlayerTeamList(UpdatePlayerTeamListRequest.ParseFrom(request));
                reply = null;
                break;
            case "StartJungling":
                reply = s_player.StartJungling(StartJunglingRequest.ParseFrom(request).JunglingId);
                break;
            case "RewardJunglingAward":
                reply = s_player.RewardJunglingAward(RewardJunglingAwardRequest.ParseFrom(request).JunglingId);
                break;
            case "DemonTowerBoxReward":
                reply = s_player.DemonTowerBoxReward(DemonTowerBoxRewardRequest.ParseFrom(request).Layer);
                break;
            case "OpenCompetition":
                reply = s_player.OpenCompetition();
                break;
            case "FreshCompetition":
                reply = s_player.FreshCompetition();
                break;
            case "BuyCountCompetition":
                reply = s_player.BuyCountCompetition();
                break;
            case "BuyTimeCompetition":
                reply = s_player.BuyTimeCompetition();
                break;
            case "StartCompetition":
                reply = s_player.StartCompetition(StartCompetitionRequest.ParseFrom(request));
                break;
            case "SyncCompetitionSec":
                reply = s_player.SyncCompetitionSec(SyncCompetitionSecRequest.ParseFrom(request).CompetitionSign);
                break;
            case "EndCompetition":
                reply = s_player.EndCompetition(EndCompetitionRequest.ParseFrom(request));
                break;
            case "CompetitionHistoryList":
                reply = s_player.CompetitionHistoryList();
                break;
            case "SyncRankingAward":
                reply = s_player.SyncRankingAward(SyncRankingAwardRequest.ParseFrom(request).RankingType);
                break;
            case "GetMonthRegisterReward":
                reply = s_player.GetMonthRegisterReward(GetMonthRegisterRewardRequest.ParseFrom(request).SysMonthRegisterId);
                break;
            case "ActivityGetReward":
                reply = s_player.ActivityGetReward(ActivityGetRewardRequest.ParseFrom(request).SysActivityId);
                break;
            case "Ranking":
                reply = s_player.Ranking(RankingRequest.ParseFrom(request).Type);
                break;
            case "RewardRankingAward":
                RewardRankingAwardRequest rankingAward = RewardRankingAwardRequest.ParseFrom(request);
                reply = s_player.RewardRankingAward(rankingAward.RankingAwardId, (int)rankingAward.RankingType);
                break;
            case "UseWishingWell":
                reply = s_player.UseWishingWell(UseWishingWellRequest.ParseFrom(request).Type);
                break;
            case "GetPlayerEvent":
                reply = s_player.GetPlayerEvent();
                break;
            case "GetPlayerEventReward":
                reply = s_player.GetPlayerEventReward(GetPlayerEventRewardRequest.ParseFrom(request).Id);
                break;
            case "EventReward":
                reply = s_player.EventReward(EventRewardRequest.ParseFrom(request).EventId);
                break;
            case "UpdateAPVPPlayerTeam":
                // Its caller reads no reply.
                s_player.UpdateAPVPPlayerTeam(UpdateAPVPPlayerTeamRequest.ParseFrom(request));
                reply = null;
                break;
            case "APvpHistoryList":
                reply = s_player.APvpHistoryList();
                break;
            case "OpenAPVPPage":
                reply = s_player.OpenAPVPPage();
                break;
            case "ChangeAPvpCompetitiors":
                reply = s_player.ChangeAPvpCompetitiors();
                break;
            case "StartAPVP":
                reply = s_player.StartAPVP(StartAPVPRequest.ParseFrom(request));
                break;
            case "SyncAPVPSec":
                reply = s_player.SyncAPVPSec(SyncAPVPSecRequest.ParseFrom(request).CompetitionSign);
                break;
            case "EndAPVP":
                reply = s_player.EndAPVP(EndAPVPRequest.ParseFrom(request));
                break;
            case "SyncEvent":
                reply = s_player.SyncEvent();
                break;
            case "SyncOperActivity":
                reply = s_player.SyncOperActivity();
                break;
            case "LimitTimeActivityLotto":
                reply = s_player.LimitTimeActivityLotto(LimitTimeActivityLottoRequest.ParseFrom(request));
                break;
            case "GetStepReward":
                reply = s_player.GetStepReward(GetStepRewardRequest.ParseFrom(request));
                break;
            case "GetOperActivityRewards":
                reply = s_player.GetOperActivityRewards(GetOperActivityRewardsRequest.ParseFrom(request).Id);
                break;
            case "GetLimitTimeActivityMyRealTimeScore":
                reply = s_player.GetLimitTimeActivityMyRealTimeScore(GetLimitTimeActivityMyRealTimeScoreRequest.ParseFrom(request).ActivityId);
                break;
            case "GetRealTimeRankingList":
                reply = s_player.GetRealTimeRankingList(GetRealTimeRankingListRequest.ParseFrom(request).Id);
                break;
            case "GetGrowthPlan":
                reply = s_player.GetGrowthPlan(GetGrowthPlanRequest.ParseFrom(request).GrowthPlanId);
                break;
            case "ShowHeroPackage":
                reply = s_player.ShowHeroPackage();
                break;
            case "CeremonyGetReward":
                reply = s_player.CeremonyGetReward(CeremonyGetRewardRequest.ParseFrom(request).SysCeremonyId);
                break;
            case "RoomGameList":
                reply = s_player.RoomGameList();
                break;
            case "EnterRoom":
                reply = s_player.EnterRoom(EnterRoomRequest.ParseFrom(request).RoomId);
                break;
            case "ExitRoom":
                reply = s_player.ExitRoom(ExitRoomRequest.ParseFrom(request).RoomId);
                break;
            case "DismissRoom":
                reply = s_player.DismissRoom(DismissRoomRequest.ParseFrom(request).RoomId);
                break;
            case "MPVEKickOut":
                reply = s_player.MPVEKickOut(MPVEKickOutRequest.ParseFrom(request).UserId);
                break;
            case "CreateRoom":
                reply = s_player.CreateRoom(CreateRoomRequest.ParseFrom(request));
                break;
            case "StartRoomGame":
                reply = s_player.StartRoomGame();
                break;
            case "MPVELevelStart":
                reply = s_player.MPVELevelStart(MPVELevelStartRequest.ParseFrom(request));
                break;
            case "MPVEEnter":
                reply = s_player.MPVEEnter();
                break;
            case "MPVELevelEnd":
                reply = s_player.MPVELevelEnd(MPVELevelEndRequest.ParseFrom(request));
                break;
            case "CreateMPVPRoom":
                reply = s_player.CreateMPVPRoom();
                break;
            case "EnterMPVPRoom":
                reply = s_player.EnterMPVPRoom(EnterMPVPRoomRequest.ParseFrom(request).RoomId);
                break;
            case "StartMPVPSelectActor":
                reply = s_player.StartMPVPSelectActor();
                break;
            case "SyncMPVPCards":
                reply = s_player.SyncMPVPCards();
                break;
            case "ReadyMPVP":
                reply = s_player.ReadyMPVP(ReadyMPVPRequest.ParseFrom(request));
                break;
            case "MPVPEnter":
                reply = s_player.MPVPEnter(MPVPEnterRequest.ParseFrom(request).RoomId);
                break;
            case "SyncMPVPSec":
                reply = s_player.SyncMPVPSec();
                break;
            case "MPVPLevelEnd":
                reply = s_player.MPVPLevelEnd(MPVPLevelEndRequest.ParseFrom(request));
                break;
            case "QuitRoomGame":
                reply = s_player.QuitRoomGame(QuitRoomGameRequest.ParseFrom(request));
                break;
            case "DismissMPVPRoom":
                reply = s_player.DismissMPVPRoom();
                break;
            case "ExitMPVPRoom":
                reply = s_player.ExitMPVPRoom();
                break;
            case "GamePush":
                reply = s_player.GamePush(GamePushRequest.ParseFrom(request));
                break;
            case "UpdateUserGuide":
                // Its caller reads no reply.
                s_player.UpdateUserGuide(UpdateUserGuideRequest.ParseFrom(request).UserGuide);
                reply = null;
                break;
            default:
                reply = EmptyReply(name);
                break;
        }
        return reply != null ? reply.ToByteArray() : new byte[0];
    }

    static Dictionary<string, IMessageLite> s_emptyReplies = new Dictionary<string, IMessageLite>();

    /// <summary>
    /// The empty &lt;name&gt;Response of the protocol library, or null (an empty part) for a name
    /// that has none.
    /// </summary>
    static IMessageLite EmptyReply(string name)
    {
        lock (s_emptyReplies)
        {
            IMessageLite reply;
            if (!s_emptyReplies.TryGetValue(name, out reply))
            {
                Assembly protocol = typeof(MessageHeaderResponse).Assembly;
                Type type = protocol.GetType(typeof(MessageHeaderResponse).Namespace + "." + name + "Response");
                if (type == null)
                {
                    foreach (Type other in protocol.GetTypes())
                    {
                        if (other.Name == name + "Response" && typeof(IMessageLite).IsAssignableFrom(other))
                        {
                            type = other;
                            break;
                        }
                    }
                }
                if (type != null)
                {
                    reply = (IMessageLite)type.GetProperty("DefaultInstance").GetValue(null);
                }
                else
                {
                    Console.WriteLine("GameServer: unknown RPC " + name + ", empty reply");
                }
                s_emptyReplies[name] = reply;
            }
            return reply;
        }
    }

    static void ServeHttp(HttpListener http)
    {
        while (true)
        {
            HttpListenerContext context = http.GetContext();
            try
            {
                string path = Regex.Replace(context.Request.RawUrl.Split('?')[0], "/+", "/");
                // The chat service logs its own pages (Player.Chat).
                if (!path.StartsWith("/chat/")) Console.WriteLine("GameServer: HTTP " + context.Request.RawUrl);
                string body = HttpBody(path, context.Request.QueryString);
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "not found");
                context.Response.StatusCode = body != null ? 200 : 404;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception e)
            {
                Console.WriteLine("GameServer: HTTP error: " + e.Message);
            }
            finally
            {
                context.Response.Close();
            }
        }
    }

    /// <summary>
    /// The --new-bundle's file: the data folder's resource of that name (a table, a prefab), or null when it has none.
    /// </summary>
    static string NewBundle()
    {
        foreach (string extension in new[] { ".bytes", ".txt", ".prefab.txt" })
        {
            string file = Path.Combine(s_data, "Resources", s_newBundle + extension);
            if (File.Exists(file)) return File.ReadAllText(file);
        }
        return null;
    }

    /// <summary>
    /// The body of one HTTP page, or null when there is none.
    /// </summary>
    static string HttpBody(string path, System.Collections.Specialized.NameValueCollection query)
    {
        string root = "http://127.0.0.1:" + s_httpPort;
        if (path == "/notice.txt")
        {
            // An empty urgent notice lets start-up go on.
            return s_notice;
        }
        if (path == "/serverlist/api/queryList")
        {
            return "{\"errorCode\":\"0\",\"data\":{"
                + "\"noticeUrl\":\"" + root + "/notice.html\","
                + "\"resourceUrl\":\"" + root + "/res\","
                + "\"updateUrl\":\"" + root + "/update.html\","
                + "\"serverList\":[{\"id\":1,\"zoneId\":1,\"name\":\"127.0.0.1\",\"ip\":\"127.0.0.1\",\"port\":" + s_port + ",\"status\":1}]"
                + "}}";
        }
        if (path.StartsWith("/res/") && path.EndsWith("NBundleInfos.bytes"))
        {
            // The bundle index: the column row alone, so no bundle is newer than the packaged ones. With
            // --new-bundle the common index (not a language's, under /res/lan/) lists that bundle, of version 2
            // (the packaged resources' is 1), from its second request on: the login's check, after the update gate's.
            string index = "ID@ElementName@FileName@Version@Extension@FileBytes\n";
            if (s_newBundle != null && !path.StartsWith("/res/lan/") && System.Threading.Interlocked.Increment(ref s_commonIndexRequests) > 1)
                index += "1@" + s_newBundle + "@" + s_newBundle + "@2@.assetbundle@" + Encoding.UTF8.GetByteCount(NewBundle() ?? "") + "\n";
            return index;
        }
        if (s_newBundle != null && path.StartsWith("/res/") && path.EndsWith("/" + s_newBundle + ".assetbundle"))
        {
            return NewBundle();
        }
        if (path == "/login/guest/guestlogin")
        {
            return "code=0&ext=guest-" + query["guest"];
        }
        if (path == "/login/facebook/facebooklogin")
        {
            return "code=0&ext=fb-" + query["accessToken"];
        }
        if (path == "/mail")
        {
            // The operator sends the player a mail.
            return s_player.NewMail();
        }
        if (path.StartsWith("/chat/"))
        {
            return s_player.Chat(path.Substring("/chat/".Length), query);
        }
        if (path == "/myip")
        {
            return "127.0.0.1";
        }
        return null;
    }
}

/// <summary>
/// Thrown by a handler when the game's rules refuse a request; the client gets the code in the reply header.
/// </summary>
public class RpcRefused : Exception
{
    public readonly int Code;

    public RpcRefused(int code) : base("error " + code)
    {
        Code = code;
    }
}

public static class Frames
{
    public static List<byte[]> Read(Stream stream)
    {
        var parts = new List<byte[]>();
        while (true)
        {
            long n = ReadVarint(stream);
            if (n < 0) return null;
            if (n == 0) return parts;
            byte[] part = new byte[n - 1];
            int read = 0;
            while (read < part.Length)
            {
                int got = stream.Read(part, read, part.Length - read);
                if (got <= 0) return null;
                read += got;
            }
            parts.Add(part);
        }
    }

    public static void Write(Stream stream, IList<byte[]> parts)
    {
        var buffer = new MemoryStream();
        foreach (byte[] part in parts)
        {
            WriteVarint(buffer, (uint)part.Length + 1);
            buffer.Write(part, 0, part.Length);
        }
        buffer.WriteByte(0);
        buffer.WriteTo(stream);
    }

    static long ReadVarint(Stream stream)
    {
        long value = 0;
        for (int shift = 0; shift < 35; shift += 7)
        {
            int b = stream.ReadByte();
            if (b < 0) return -1;
            value |= (long)(b & 0x7f) << shift;
            if ((b & 0x80) == 0) return value;
        }
        throw new InvalidDataException("varint too long");
    }

    static void WriteVarint(Stream stream, uint value)
    {
        while (value >= 0x80)
        {
            stream.WriteByte((byte)(value | 0x80));
            value >>= 7;
        }
        stream.WriteByte((byte)value);
    }
}
