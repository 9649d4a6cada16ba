using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using com.norbelio.common.proto.client;
using UnityEngine;
using Xunit;
using static PlayerRun;

// The guild and chat jobs from the lobby, played as a person taps and types them.
public class GuildTests
{
    // A guest login as alice to the lobby, then the given inputs ("Panel/Path@F" a tap, "Panel/Path=Text@F" typed
    // text, paths under UI Root/Camera/Panels); the run's log (the game's and the server stand-in's).
    private static string Played(string until, int frames, params string[] inputs)
    {
        return PlayedIn(DataFolder(), until, frames, inputs);
    }

    private static string PlayedIn(string data, string until, int frames, params string[] inputs)
    {
        var taps = new List<string>();
        foreach (string input in inputs)
            taps.Add(input.Contains("=") && !input.StartsWith("--") ? "--type " + Panels + input : input);
        return Logged(data, "alice", until, frames, taps.ToArray());
    }

    private static string Label(string path)
    {
        GameObject go = GameObject.Find("UI Root/Camera/Panels/" + path);
        Assert.True(go != null, "no object at " + path);
        return go.GetComponent<UILabel>().text;
    }

    private const string Tip = "NViewContainerBase.Instance.m_tips.gameObject.activeSelf";

    // A guild created from the lobby map's guild button shows its name and new ID on its page; its
    // leader edits the notice, fetches members and the log, which the page lists. Of the two applications
    // the new guild draws, the leader approves one and refuses the other, makes the new member an elder,
    // removes it, renames the guild, mails the members (the next mail waits an hour), publishes the guild level its
    // rank opened and buys a try of it (purchase type 20), and dismisses the guild. A try bought before a level is
    // published gives a tip; the leader's donation to itself and a second exp donation in a day are refused with the
    // game's codes.
    [Fact]
    public void GuildCreatedFromTheLobbyShowsOnItsPage()
    {
        const string page = "UILuaMainGuildMember/";
        string log = Played(null, 500, "UILobbyMap/GuildButton@220", "UIGuildList/CreateButton@240",
            "UILuaCreateGuild/NameInput=Night Owls@260", "UILuaCreateGuild/CreateButton@270",
            page + "NoteButton@300", "UIEditNote/NoteInput=Owls fly at night@320", "UIEditNote/SaveButton@330",
            page + "MembersButton@350", page + "LogButton@360", page + "ApplyListButton@370", "UILuaApplyGuid/Applicant0/ApproveButton@380",
            "UILuaApplyGuid/Applicant0/RefuseButton@390", page + "ManageButton@400", "UILuaMemberManager/ElderButton@410",
            "UILuaMemberManager/RemoveButton@420", page + "SettingsButton@430", "UILuaGuildManager/NameInput=Night Hawks@440",
            "UILuaGuildManager/SaveButton@450", "UILuaGuildManager/MailButton@460", page + "BuyLevelButton@462",
            page + "DonateButton@464", page + "DonateExpButton@466", "UIGuildDonationExp/DonateButton@467",
            "UIGuildDonationExp/DonateButton@468", page + "PublishButton@470",
            page + "BuyLevelButton@480", "UILuaGuildManager/DismissButton@490");
        Assert.Contains("GameServer: GuildApplyList guild=103 applicants=2", log);
        Assert.Contains("GameServer: ApproveApply Rowan result=True members=2", log);
        Assert.Contains("GameServer: ApproveApply Birch result=False members=2", log);
        Assert.Contains("GameServer: UpdateGuildRole user=20004 role=Elder result=True", log);
        Assert.Contains("GameServer: RemoveGuildMember user=20004 result=True members=1", log);
        Assert.Contains("GameServer: UpdateGuildInfo guild=103 name=Night Hawks icon=guild_icon_2", log);
        Assert.Contains("GameServer: SendGuildMail guild=103 to=1 title=Night Hawks", log);
        Assert.Contains("GameServer: GuildLevel guild=103 levels=1 published=0", log);
        Assert.Contains("GameServer: PublishGuildLevel guild=103 level=90101", log);
        Assert.Contains("GameServer: BuyGuildLevel level=90101 bought=1 rmb=80", log);
        Assert.Equal("90101", Label(page + "Published"));
        Assert.Equal("1", Label(page + "LevelBuys"));
        Assert.Single(log.Split('\n'), line => line.Contains("sendMessage : BuyGuildLevel"));
        Assert.DoesNotContain("UILuaMainGuildMember.lua", log);
        Assert.Contains("GameServer: Donate refused with error " + (int)ErrorCode.GUILD_ISSELF, log);
        Assert.Contains("GameServer: GuildDonateExp step=1 guildExp=10 gold=400", log);
        Assert.Contains("GameServer: GuildDonateExp refused with error " + (int)ErrorCode.GUILD_DONATE_EXP_OVER_TIME_LIMIT, log);
        Assert.Contains("GameServer: GuildDismiss guild=103 result=True", log);
        Assert.Equal("0", Label("UILuaApplyGuid/Applicants"));
        Assert.Equal("1", Label("UILuaMemberManager/MemberCount"));
        Assert.Equal(0, NGlobal.MGame.playerInfo.GuildId);
        Assert.Contains("GameServer: CreateGuild name=Night Owls id=103", log);
        Assert.Contains("GameServer: ShowGuildPage guild=103 members=1", log);
        Assert.Contains("GameServer: guild 103 notice=Owls fly at night", log);
        Assert.Contains("GameServer: GuildLog guild=103 entries=2", log);
        Assert.Equal("A level 1 member joined.\nThe notice was changed.", Label(page + "Log"));
        Assert.Equal("Night Owls", Label(page + "GuildName"));
        Assert.Equal("103", Label(page + "GuildId"));
        Assert.Equal("Owls fly at night", Label(page + "GuildNote"));
        Assert.Equal("1", Label(page + "MemberCount"));
    }

    // Two logins share the guilds. Rhea (a child process) creates "Star Guild" (103), whose leader approves
    // the applications; sven (here, from once her guild is made) finds it by its id and applies. Her applications
    // list a row for him after the stand-in's two, and she approves it, sends two red packets and publishes the guild's
    // level; sven's guild list then takes him to the guild's page, on her published level, and each one's member list
    // holds the other. Sven takes a share of each packet; a third tap for another share is refused with a tip.
    // Her guild mail reaches both mailboxes. Sven lends his first card; his own card in the tower's mercenaries is
    // refused him, rhea hires it there and fights with it (her own three cards and his), hires it for the god road too, and he
    // calls it back: her god road start has her three cards only. Rhea removes him; his next tap (the page's quit)
    // gets the game's GUILD_MEMBER_NOT_EXIST dialog, whose OK clears his guild, and he joins guild 101.
    [Fact]
    public void GuildOfOneLoginIsJoinedByAnother()
    {
        const string page = "UILuaMainGuildMember/";
        string config = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "config.bytes"));
        string data = DataFolder(("config", config.Replace("MercenaryRequestLevel:10", "MercenaryRequestLevel:1")));
        int port = FreePort(), httpPort = FreePort();
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data);
        var rhea = new List<string> { "UILobbyMap/GuildButton@220", "UIGuildList/CreateButton@240",
            "UILuaCreateGuild/NameInput=Star Guild@260", "UILuaCreateGuild/ApplyTypeButton@265", "UILuaCreateGuild/CreateButton@270",
            page + "ApplyListButton@700", "UILuaApplyGuid/Applicant2/ApproveButton@710", page + "RedPacketButton@712",
            page + "RedPacketButton@713", page + "PublishButton@714",
            page + "MembersButton@720", page + "SettingsButton@730", "UILuaGuildManager/MailButton@740", "UILobbyMap/PataButton@960",
            "UILuaPata/FightButton@990", "UISelectActor/ActorList/Mercenary@1020", "UISelectActor/ActorList/Table/Cell0(Clone)/Item0@1040",
            "UIMessageBox/EnterButton@1055", "UISelectActor/ActorList/Table/Cell0/Item0@1070", "UISelectActor/GotoButton@1090",
            "UIPlayerControl/PauseButton@1290", "UIGameMenu/Again@1320", "UIAnylizeData/BackButton@1380",
            "UILobbyMap/GodRoadButton@1450", "UILuaGodRoad/FightButton@1480", "UISelectActor/ActorList/Mercenary@1520",
            "UISelectActor/ActorList/Table/Cell0(Clone)/Item0@1540", "UIMessageBox/EnterButton@1555", "UILobbyMenu/HomeButton@1570",
            "UILobbyMap/GuildButton@1590", page + "ManageButton@1640", "UILuaMemberManager/RemoveButton@1650",
            "UILobbyMap/GodRoadButton@1670", "UILuaGodRoad/FightButton@1700", "UISelectActor/GotoButton@1730" };
        var sven = new List<string> { "UILobbyMap/GuildButton@220", "UIGuildList/SearchInput=103@240",
            "UIGuildList/SearchButton@250", "UIGuildList/ApplyButton@270", "--key Escape@530", "UILobbyMap/GuildButton@540", page + "MembersButton@560",
            page + "GainRedPacketButton@565", page + "GainRedPacketButton@569", page + "GainRedPacketButton@573",
            page + "OutputRankingButton@575",
            page + "MercenaryButton@580", "UILobbyMap/OpenUIMail@590", "UILobbyMap/PataButton@620", "UILuaPata/FightButton@650",
            "UISelectActor/ActorList/Mercenary@680", "UISelectActor/ActorList/Table/Cell0(Clone)/Item0@700", "UIMessageBox/EnterButton@715",
            "UILobbyMap/GuildButton@1300", page + "MercenariesButton@1320", "UIGuildMercenary/BackButton@1330",
            page + "QuitButton@1420", "UIMessageBox/CenterButton@1440", "UILobbyMap/GuildButton@1450",
            "UIGuildList/SearchInput=101@1470", "UIGuildList/SearchButton@1480", "UIGuildList/ApplyButton@1500" };
        var rheaLog = new StringBuilder();
        using (Process child = Child(HostOptions(data, httpPort, "rhea", 1780, rhea), rheaLog))
        {
            bool Created() { lock (rheaLog) return rheaLog.ToString().Contains("sendMessage : CreateGuild"); }
            for (int wait = 0; wait < 1200 && !Created(); wait++) Thread.Sleep(100);
            var tips = new List<string>();
            string log = WatchingTips(tips, () => InProcess(HostOptions(data, httpPort, "sven", 1520, sven)));
            Assert.True(child.WaitForExit(120000));
            child.WaitForExit();
            Assert.True(child.ExitCode == 0, rheaLog.ToString());

            Assert.Contains("GameServer: SearchGuild id=103 found=1", log);
            Assert.Contains("GameServer: UserGuildApply guild=103 result=2", log);
            Assert.Contains("GameServer: GuildApplyList guild=103 applicants=3", log);
            Assert.Contains("GameServer: ApproveApply sven result=True members=2", log);
            Assert.Contains("GameServer: ShowGuildPage guild=103 members=2", log);
            Assert.Equal(3, log.Split('\n').Count(line => line.Contains("GameServer: GuildMemberList guild=103 members=2 (rhea, sven)")));
            // The guild mail in both boxes: sven's shows it.
            Assert.Contains("GameServer: SendGuildMail guild=103 to=2 title=Star Guild", log);
            Assert.Contains("GameServer: guild mail to rhea: 5 mails", log);
            Assert.Contains("GameServer: guild mail to sven: 5 mails", log);
            Assert.Contains("GameServer: ShowMail 6 mails", log);
            Assert.Equal("Star Guild", NGlobal.MGame.MailPackage.MailDataById(5).m_title);
            Assert.Equal("rhea", NGlobal.MGame.MailPackage.MailDataById(5).m_senderName);
            // The lent card: refused to its owner, hired by the other member, called back.
            Assert.Contains("GameServer: SendMercenary card=4 lent=1", log);
            Assert.Contains("GameServer: ShowGuildMercenary index=3 mercenaries=1 hired=False", log);
            Assert.Contains("GameServer: EmployMercenary refused with error " + (int)ErrorCode.MERCENARY_CANNOT_EMPLOY, log);
            Assert.Contains("GameServer: EmployMercenary card=4 owner=sven mode=DEMONTOWER_MER", log);
            // Her tower fight: her three cards and his (a fourth hero); her god road's hire goes with his call-back.
            Assert.Matches("GameServer: team \\d+ = 1;2;3;4;", log);
            Assert.Contains("GameServer: DemonTowerStart layer=1 level=34001 cards=4", log);
            Assert.Contains("Hero 3 of EAS_Attack", rheaLog.ToString());
            Assert.Contains("GameServer: EmployMercenary card=4 owner=sven mode=GODROAD_MER", log);
            Assert.Contains("GameServer: BackMercenary card=4 employGold=0 lent=0", log);
            string back = log.Substring(log.IndexOf("GameServer: BackMercenary card=4 employGold=0 lent=0"));
            Assert.Contains("GameServer: ShowGuildMercenary index=2 mercenaries=0 hired=False", back);
            Assert.Contains("GameServer: GodRoadStart layer=1 cards=3", back);
            // Removed while logged in: the next tap clears the guild, and another guild takes him.
            Assert.Contains("GameServer: RemoveGuildMember user=10002 result=True members=1", log);
            Assert.Contains("GameServer: QuitGuild refused with error " + (int)ErrorCode.GUILD_MEMBER_NOT_EXIST, log);
            Assert.Contains("GameServer: UserGuildApply guild=101 result=1", log);
            Assert.Equal(101, NGlobal.MGame.playerInfo.GuildId);

            // Sven takes a share of each of rhea's two red packets; his third tap is refused (fail code 1) with its tip.
            Assert.Contains("GameServer: SendGuildRedPacket id=2 diamonds=30", log);
            Assert.Contains("GameServer: GainGuildRedPacket id=1 share=10", log);
            Assert.Contains("GameServer: GainGuildRedPacket id=2 share=10", log);
            Assert.True(NGlobal.MGame.GuildPackage.IsMyselfGetAward(2));
            Assert.Contains("GameServer: GainGuildRedPacket id=1 fail=1", log);
            Assert.Contains("You have already taken a share of this red packet.", tips);
            // Sven's page opens on the level rhea published, which his output ranking asks for.
            Assert.Contains("GameServer: PublishGuildLevel guild=103 level=90101", log);
            Assert.Contains("GameServer: ShowOutputRanking level=90101", log);
        }
    }

    // A login removed from its guild while logged out is out of it at its next login. Set up on the stand-in: rhea
    // creates "Star Guild" (103, anyone may join), sven joins it and lends his first card, and logs no more. Rhea's
    // login finds his card among the guild's mercenaries, removes him, and the card has left them. Sven's next login
    // has no guild: its guild button opens the guild list, and he joins guild 101, whose mercenaries do not hold his
    // card (the removal called it back), and lends it there.
    [Fact]
    public void GuildMemberRemovedWhileLoggedOutIsOutAtItsNextLogin()
    {
        const string page = "UILuaMainGuildMember/";
        string data = DataFolder();
        int port = FreePort(), httpPort = FreePort();
        NextPlayer(first =>
        {
            Player Login(string name) => Player.ForRequest(first, "Login", LoginRequest.CreateBuilder().SetXdId(name).Build().ToByteArray(), null);
            Player rhea = Login("rhea"), sven = Login("sven");
            rhea.Login("rhea");
            sven.Login("sven");
            rhea.CreateGuild(CreateGuildRequest.CreateBuilder().SetName("Star Guild").SetGuildApplyType(GuildApplyType.ALL_JOIN).Build());
            sven.UserGuildApply(103);
            sven.SendMercenary(4);
        });
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data);
        string log = InProcess(HostOptions(data, httpPort, "rhea", 185, new[] { "UILobbyMap/GuildButton@130",
            page + "MercenariesButton@145", page + "ManageButton@155", "UILuaMemberManager/RemoveButton@165", page + "MercenariesButton@175" }));
        string removed = log.Substring(log.IndexOf("GameServer: RemoveGuildMember user=10002 result=True members=1"));
        Assert.Contains("GameServer: ShowGuildMercenary index=1 mercenaries=1", log);
        Assert.Contains("GameServer: ShowGuildMercenary index=1 mercenaries=0", removed);
        Assert.Equal("0", Label("UIGuildMercenary/GuildMercenaries"));

        log = InProcess(HostOptions(data, httpPort, "sven", 195, new[] { "UILobbyMap/GuildButton@130",
            "UIGuildList/SearchInput=101@145", "UIGuildList/SearchButton@150", "UIGuildList/ApplyButton@160",
            page + "MercenariesButton@175", page + "MercenaryButton@185" }));
        Assert.DoesNotContain("ShowGuildPage guild=103", log);
        Assert.Contains("GameServer: UserGuildApply guild=101 result=1", log);
        Assert.Equal(101, NGlobal.MGame.playerInfo.GuildId);
        Assert.Equal("1", Label("UIGuildMercenary/GuildMercenaries"));
        Assert.Contains("GameServer: SendMercenary card=4 lent=1", log);
    }

    // A create tap with no name shows the game's tip and sends nothing.
    [Fact]
    public void EmptyGuildNameShowsATipAndSendsNothing()
    {
        string log = Played(Tip, 300, "UILobbyMap/GuildButton@220", "UIGuildList/CreateButton@240",
            "UILuaCreateGuild/CreateButton@260");
        Assert.DoesNotContain("sendMessage : CreateGuild", log);
    }

    // A search by ID finds the open stand-in guild, an application joins it at once, and its page
    // shows it; quitting leaves it with its two members. Before, the guild's war is entered and left by the
    // war map's quit menu (OK): the lobby opens again, and its guild button the guild's page.
    [Fact]
    public void SearchedGuildIsJoinedAndLeft()
    {
        const string page = "UILuaMainGuildMember/";
        var taps = new List<string>(s_warTaps) { "UIGuildMapPanel/QuitButton@350", "UIGuildMapPanel/QuitMenu/OkButton@355",
            "UILobbyMap/GuildButton@370", page + "QuitButton@400" };
        string log = Played(null, 420, taps.ToArray());
        Assert.Contains("GameServer: SearchGuild id=101 found=1", log);
        Assert.Contains("GameServer: UserGuildApply guild=101 result=1", log);
        Assert.Contains("GameServer: GuildBattleEnterGame guild=101", log);
        string back = log.Substring(log.IndexOf("clicked UI Root/Camera/Panels/UIGuildMapPanel/QuitMenu/OkButton"));
        Assert.Contains("clicked UI Root/Camera/Panels/UILobbyMap/GuildButton", back);
        Assert.Contains("GameServer: ShowGuildPage guild=101 members=3", back);
        Assert.Contains("GameServer: QuitGuild guild=101 members left=2", back);
        Assert.Null(NContainerGuildFight.Instance);
    }

    // A member of guild 101 whose guild page is not loaded since the login takes a hero stone's way to the guild
    // war's exchange (-15): the way fetches the guild's page first, then opens the exchange of that type (2).
    [Fact]
    public void GuildWarExchangeWayWaitsForTheGuildsPage()
    {
        string items = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NSysItemInfos.bytes"));
        NextPlayer(player =>
        {
            player.UserGuildApply(101);
            lock (typeof(Player).GetField("m_lock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(player))
            {
                var stuff = (List<StuffInfo>)typeof(Player).GetField("m_stuff", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(player);
                int stones = stuff.FindIndex(item => item.ItemId == 31004);
                stuff[stones] = stuff[stones].ToBuilder().SetCount(5).Build();
            }
        });
        string log = PlayedIn(DataFolder(("NSysItemInfos", items.Replace("@1004@@0@0@0@0@0@0@0@-5;-12", "@1004@@0@0@0@0@0@0@0@-15"))), null, 300,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card3@240", "UIGetHeroWay/Ways/Table/Cell0@260");
        Assert.Contains("GameServer: ShowGuildPage guild=101", log);
        Assert.Equal("2 x 21001 -> 1 x 880010", Label("UILuaExchangeOfAwakeTicketPanel/Offer"));
    }

    // In the open stand-in guild, a gold donation to its leader, a second one without the gold for it
    // (the game's gold dialog, nothing sent), the bag's four guild timbers to the guild buff (its first step
    // and that step's 100 gold), the day's welfare, a red packet sent (100 gold to its sender) and a share of
    // it gained, a card lent as a mercenary; a second buff donation, the timbers gone, is refused. The quick
    // donation buys the exp to the next step with diamonds (one a 5 exp); the lent card is called back from the
    // mercenaries' panel; the red-packet ranking lists the player's share, the output ranking the leader's boss fight;
    // the day's donation to the guild's exp (its first step, 600 gold) raises it. With the mercenaries open from
    // level 1 (MercenaryRequestLevel), the tower's hero selection offers the leader's lent card, which the player hires.
    [Fact]
    public void GuildEconomyFromTheGuildPage()
    {
        const string page = "UILuaMainGuildMember/";
        string config = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "config.bytes"));
        string data = DataFolder(("config", config.Replace("MercenaryRequestLevel:10", "MercenaryRequestLevel:1")));
        string log = PlayedIn(data, null, 660, "UILobbyMap/GuildButton@220", "UIGuildList/SearchInput=101@240",
            "UIGuildList/SearchButton@250", "UIGuildList/ApplyButton@270", page + "DonateButton@300", "UILobbyMap/PataButton@310",
            "UILuaPata/FightButton@340", "UISelectActor/ActorList/Mercenary@370", "UISelectActor/ActorList/Table/Cell0(Clone)/Item0@390",
            "UIMessageBox/EnterButton@405", "UILobbyMap/GuildButton@420",
            page + "DonateButton@440", page + "BuffButton@460", "UIGuildBuff/DonateButton@480", page + "WelfareButton@500",
            page + "RedPacketButton@520", page + "GainRedPacketButton@540", page + "MercenaryButton@560",
            "UIGuildBuff/DonateButton@580", "UIGuildBuff/QuickDonateButton@590", page + "MercenariesButton@600",
            "UIGuildMercenary/BackButton@610", page + "RedPacketRankingButton@620", page + "OutputRankingButton@630",
            page + "DonateExpButton@640", "UIGuildDonationExp/DonateButton@650");
        Assert.Contains("GameServer: Donate 600 gold to Greymane gold=400 guildExp=130", log);
        Assert.Single(log.Split('\n'), line => line.Contains("sendMessage : Donate"));
        Assert.True(NViewContainerBase.Instance.IsMessageOpen());
        Assert.Contains("GameServer: GuildDonateBuff exp+100 donateExp=100 buffExp=100 steps=1 buffStep=1 gold=500", log);
        Assert.Contains("GameServer: SendGuildRedPacket id=1 diamonds=30 rmb=80 gold=800", log);
        Assert.Contains("GameServer: GuildDonateBuff refused with error 55", log);
        Assert.Equal(0, NGlobal.MGame.StuffInfoPackage.ItemCount(880090));
        Assert.Equal("600", Label(page + "LeaderDonatedGold"));
        Assert.Contains("GameServer: GuildQuickDonateBuff exp+400 rmb=10 donateExp=500 steps=2 buffStep=", log);
        Assert.Equal("500", Label("UIGuildBuff/BuffExp"));
        Assert.Equal("500", Label("UIGuildBuff/DonateExp"));
        Assert.Equal("1", Label("UIGuildBuff/Rewards"));
        Assert.Equal("1100", Label("UIGuildBuff/Gold"));
        Assert.Equal("10", Label("UIGuildBuff/Rmb"));
        Assert.Equal("0", Label("UIGuildMercenary/Mine"));
        Assert.Equal("2", Label("UIGuildMercenary/GuildMercenaries"));
        Assert.Contains("GameServer: BackMercenary card=1 employGold=0 lent=0", log);
        Assert.Equal("alice 10", Label("UIGainRedBagRankingList/First"));
        Assert.Equal("Greymane 100%", Label("UIOutputRankingList/First"));
        Assert.Contains("GameServer: GetBeDonate gold+0 gold=1000", log);
        Assert.Contains("GameServer: GuildDonateExp step=1 guildExp=140 gold=500 rmb=10", log);
        Assert.Equal("140", Label("UIGuildDonationExp/GuildExp"));
        Assert.Equal("1", Label("UIGuildDonationExp/Donations"));
        Assert.Equal("800", Label(page + "Gold"));
        Assert.Equal("1", Label(page + "RedPackets"));
        Assert.Equal("90", Label(page + "Rmb"));
        Assert.Equal("1", Label(page + "Mercenaries"));
        Assert.Contains("GameServer: EmployMercenary card=20001 owner=Greymane mode=DEMONTOWER_MER gold=400", log);
    }

    // In the stand-in guild the player joined as a normal member, the leader's calls are refused: a role
    // change, a removal and the dismissal answer false and leave the guild as it was, an approval and a
    // guild mail are refused.
    [Fact]
    public void GuildMemberWhoIsNotLeaderIsRefusedTheLeadersCalls()
    {
        Player player = new Player(FreePort(), DataFolder());
        player.UserGuildApply(101);
        Assert.False(player.UpdateGuildRole(UpdateGuildRoleRequest.CreateBuilder().SetMemberUserId(20002).SetGuildRole(GuildRole.Normal).Build()).Result);
        Assert.False(player.RemoveGuildMember(20002).Result);
        Assert.False(player.GuildDismiss().Result);
        Assert.Equal(3, player.GuildMemberList().GuildMemberCount);
        Assert.Equal(GuildRole.Elder, player.GuildMemberList().GuildMemberList.Single(m => m.UserId == 20002).GuildRole);
        Assert.Equal(101, player.GuildDismiss().PlayerInfo.GuildId);
        Assert.Equal((int)ErrorCode.GUILD_NOT_HAVE_RIGHT, Assert.Throws<RpcRefused>(() => player.ApproveApply(ApproveApplyRequest.CreateBuilder().SetUserId(20004).SetResult(true).Build())).Code);
        Assert.Equal((int)ErrorCode.GUILD_NOT_HAVE_RIGHT, Assert.Throws<RpcRefused>(() => player.SendGuildMail(SendGuildMailRequest.CreateBuilder().SetTitle("t").SetContent("c").Build())).Code);
    }

    // A guild's mercenary is hired once for each mode: with no guild it is refused; in the guild a second
    // hire for the tower and a card the guild does not offer are refused with the game's code.
    [Fact]
    public void GuildMercenaryIsHiredOncePerModeAndOnlyFromTheGuild()
    {
        Player player = new Player(FreePort(), DataFolder());
        EmployMercenaryRequest Hire(GuildMercenaryIndex mode, int card) =>
            EmployMercenaryRequest.CreateBuilder().SetFunctionId(mode).SetOwnedCardId(card).SetOwnedCardUserId(card).Build();
        Assert.Throws<RpcRefused>(() => player.EmployMercenary(Hire(GuildMercenaryIndex.GMI_TYPE_PVE_DEMONTOWER, 20001)));
        player.UserGuildApply(101);
        Assert.True(player.EmployMercenary(Hire(GuildMercenaryIndex.GMI_TYPE_PVE_DEMONTOWER, 20001)).Info.IsMercenary);
        Assert.Equal((int)ErrorCode.MERCENARY_CANNOT_EMPLOY, Assert.Throws<RpcRefused>(() => player.EmployMercenary(Hire(GuildMercenaryIndex.GMI_TYPE_PVE_DEMONTOWER, 20001))).Code);
        Assert.Equal((int)ErrorCode.MERCENARY_CANNOT_EMPLOY, Assert.Throws<RpcRefused>(() => player.EmployMercenary(Hire(GuildMercenaryIndex.GMI_TYPE_GODROAD, 20002))).Code);
        Assert.Equal("Greymane", player.EmployMercenary(Hire(GuildMercenaryIndex.GMI_TYPE_GODROAD, 20001)).Info.OwnerName);
    }

    // A new guild (rank 1) may not publish the level its rank 2 opens; its level is published once a day
    // and its tries bought up to guild_buy_level_max_count; its boss is not fought before a level is published.
    // A normal member of the stand-in guild publishes none.
    [Fact]
    public void GuildLevelIsPublishedOnlyWhenTheGuildsRankOpensIt()
    {
        Player member = new Player(FreePort(), DataFolder());
        member.UserGuildApply(101);
        Assert.Equal((int)ErrorCode.GUILD_NOT_HAVE_RIGHT, Assert.Throws<RpcRefused>(() => member.PublishGuildLevel(90101)).Code);
        Player leader = new Player(FreePort(), DataFolder());
        leader.CreateGuild(CreateGuildRequest.CreateBuilder().SetName("Night Owls").Build());
        Assert.Equal((int)ErrorCode.LEVEL_RANK_LIMITED, Assert.Throws<RpcRefused>(() => leader.PublishGuildLevel(90102)).Code);
        Assert.Equal((int)ErrorCode.GUILD_LEVEL_NOT_PUBLISH, Assert.Throws<RpcRefused>(() => leader.BuyGuildLevel()).Code);
        Assert.Equal((int)ErrorCode.GUILD_LEVEL_NOT_PUBLISH, Assert.Throws<RpcRefused>(() => leader.GuildPveStart(0)).Code);
        Assert.Equal(90101, leader.PublishGuildLevel(90101).PublishLevelData.LevelId);
        Assert.Equal((int)ErrorCode.GUILD_LEVEL_HAD_PUBLISH, Assert.Throws<RpcRefused>(() => leader.PublishGuildLevel(90101)).Code);
        leader.BuyGuildLevel();
        BuyGuildLevelResponse second = leader.BuyGuildLevel();
        Assert.Equal(2, second.PublishLevelData.DailyBuyCount);
        Assert.Equal(40, second.CommonRes.PlayerInfo.Rmb);
        Assert.Equal((int)ErrorCode.NOT_BUY_MORE, Assert.Throws<RpcRefused>(() => leader.BuyGuildLevel()).Code);
    }

    private static GuildDonateBuffRequest BuffDonation(int itemId, int count)
    {
        return GuildDonateBuffRequest.CreateBuilder().AddItemInfos(CommonItem.CreateBuilder().SetStuffItemId(itemId).SetStuffItemCount(count)).Build();
    }

    // The server stand-in's buff donation refuses an item with no guild buff exp and more items than the bag
    // holds, taking none; the bag's own are taken and the first step's reward paid. A donation to the guild's exp
    // without the gold for it is refused with the game's gold code.
    [Fact]
    public void BuffDonationTakesOnlyItemsTheBagHolds()
    {
        Player player = new Player(FreePort(), DataFolder());
        player.UserGuildApply(101);
        Assert.Equal(55, Assert.Throws<RpcRefused>(() => player.GuildDonateBuff(BuffDonation(880071, 1))).Code);
        Assert.Equal(55, Assert.Throws<RpcRefused>(() => player.GuildDonateBuff(BuffDonation(880090, 5))).Code);
        GuildDonateBuffResponse donated = player.GuildDonateBuff(BuffDonation(880090, 4));
        Assert.Equal(0, donated.CommonRes.OwnedStuffInfoList.Single(stuff => stuff.ItemId == 880090).Count);
        Assert.Equal(new[] { 1 }, donated.GainRewardStepsList);
        Assert.Equal(1100, donated.CommonRes.PlayerInfo.Gold);
        Assert.Equal(100, donated.MyGuildBuffInfo.DonateExp);
        player.Donate(DonateRequest.CreateBuilder().SetUserId(20001).SetType(DonateType.DONATE_GOLD).Build());
        Assert.Equal(11, Assert.Throws<RpcRefused>(() => player.GuildDonateExp(1)).Code);
    }

    private static string TipText()
    {
        var tips = (Component)typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(NViewContainerBase.Instance);
        return tips.GetComponentsInChildren<UILabel>(true)[0].text;
    }

    private static bool TipShown()
    {
        var tips = (Component)typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(NViewContainerBase.Instance);
        return tips.gameObject.activeSelf;
    }

    // The server stand-in refuses the army's orders it cannot follow (code 1): a recall with no army
    // garrisoned, a garrison away from the army's fort, a speed-up with no march; support for a fort the guild
    // does not hold is not granted, and the war does not end before a guild reaches the win score. An army of a hero
    // the player does not hold is not set.
    [Fact]
    public void GuildWarRefusesOrdersTheArmyCannotFollow()
    {
        Player player = new Player(FreePort(), DataFolder());
        player.UserGuildApply(101);
        player.GuildBattleSignUp(1);
        player.GuildBattleEnterGame();
        Assert.Equal(1, Assert.Throws<RpcRefused>(() => player.GuildBattleRecall(
            GuildBattleRecallRequest.CreateBuilder().SetPointId(1).SetArmyId(1).Build())).Code);
        Assert.Equal(1, Assert.Throws<RpcRefused>(() => player.GuildBattleArrange(
            GuildBattleArrangeRequest.CreateBuilder().SetPointId(2).SetArmyId(1).Build())).Code);
        Assert.Equal(1, Assert.Throws<RpcRefused>(() => player.GuildBattleUseSpeedUpItem(880100)).Code);
        Assert.False(player.GuildBattleRequestSupport(3).IsSuccess);
        Assert.False(player.GuildBattleEnd().IsFinish);
        Assert.False(player.GuildBattleSetBattleArmy(GuildBattleSetBattleArmyRequest.CreateBuilder().AddArmyInfo(GuildBattleOneArmyInfo.CreateBuilder()
            .SetNumber(1).SetAllHeroInfo(GuildBattleOneArmyAllHeroInfo.CreateBuilder().AddHeroInfo(GuildBattleOneArmyHeroInfo.CreateBuilder().SetHeroId(9999)))).Build()).IsSuccess);
    }

    // With chat open, the world room's history (six lines, five kept) reaches the lobby's chat; an
    // empty line is not sent; the guild's room, without a guild, gets a tip and the chat stays in the world
    // room; a line sent to the world room comes back into the brief chat. Once the player joins guild 101, its
    // page's chat sign-in enters the guild's room, and a line sent there shows in the chat's guild room.
    // Another player's lines from the chat SDK (OnMessageReceived) follow in their rooms.
    [Fact]
    public void ChatLineSentToTheWorldRoomShowsInTheChat()
    {
        string log = Played(null, 370, "UILuaBriefChat/OpenChatButton@220", "UILuaChat/SendButton@240",
            "UILuaChat/GuildButton@245", "UILuaChat/LineInput=Hello world@250", "UILuaChat/SendButton@260",
            "UILobbyMap/GuildButton@270", "UIGuildList/SearchInput=101@280", "UIGuildList/SearchButton@290",
            "UIGuildList/ApplyButton@300", "UILuaBriefChat/OpenChatButton@330", "UILuaChat/GuildButton@340",
            "UILuaChat/LineInput=Hello guild@350", "UILuaChat/SendButton@360");
        Assert.Contains("###remove old msg , content = ", log);
        Assert.Equal(2, log.Split('\n').Count(line => line.Contains("sendMessage : ChatLog")));
        Assert.Equal("Join a guild to chat in its room.", TipText());
        Assert.Contains("GameServer: ChatLog room=mock_leancloud_world_room alice: Hello world", log);
        Assert.Equal("alice: Hello world", Label("UILuaBriefChat/LastLine"));
        Assert.Contains("Mock leancloud enterConversation success in Editor, conversationId = guild_room_101", log);
        Assert.Contains("GameServer: ChatLog room=guild_room_101 alice: Hello guild", log);
        Assert.Equal("alice: Hello guild", Label("UILuaChat/LastLine"));

        // Runs in one test process share the chat's lines, so the count is compared with itself.
        int lines = int.Parse(Label("UILuaChat/LineCount"));
        NGlobal.MGame.ManagerLeanCloud.OnMessageReceived("{\"conversationId\":\"guild_room_101\",\"msgId\":\"m8\","
            + "\"msgType\":3,\"userId\":\"20002\",\"vipLevel\":\"1\",\"nickName\":\"Greymane\",\"headIcon\":\"c001\","
            + "\"content\":\"Welcome\",\"headBorder\":\"b1\",\"level\":\"5\"}");
        Assert.Equal((lines + 1).ToString(), Label("UILuaChat/LineCount"));
        Assert.Equal("Greymane: Welcome", Label("UILuaChat/LastLine"));
        NGlobal.MGame.ManagerLeanCloud.OnMessageReceived("{\"conversationId\":\"mock_leancloud_world_room\",\"msgId\":\"m7\","
            + "\"msgType\":1,\"userId\":\"10086\",\"vipLevel\":\"1\",\"nickName\":\"bob\",\"headIcon\":\"c001\","
            + "\"content\":\"Hi alice\",\"headBorder\":\"b1\",\"level\":\"5\"}");
        Assert.Equal((lines + 1).ToString(), Label("UILuaChat/LineCount"));
        Assert.Equal("bob: Hi alice", Label("UILuaBriefChat/LastLine"));
        Assert.Equal(5, NGlobal.MGame.ManagerLeanCloud.GetAllNewMsgInOneRoom(1).Count);
    }

    // Two logins: finn (here) joins guild 101 and sends a line to its room while elsa (a child process) is
    // in the world room only: it reaches no one. Elsa's world line shows in finn's brief chat; she joins the guild
    // too, and her line in its room shows in finn's chat, open on the guild's room. No one gets their own line back.
    [Fact]
    public void ChatLinesReachTheOtherPlayersInTheRoom()
    {
        int port = FreePort(), httpPort = FreePort();
        string data = DataFolder(), chat = "--pref ChatUrl=http://127.0.0.1:" + httpPort + "/chat";
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data);
        var elsa = new List<string> { chat, "UILuaBriefChat/OpenChatButton@220", "UILuaChat/LineInput=Hi from elsa@230",
            "UILuaChat/SendButton@240", "UILobbyMap/GuildButton@600", "UIGuildList/SearchInput=101@610", "UIGuildList/SearchButton@620",
            "UIGuildList/ApplyButton@640", "UILuaBriefChat/OpenChatButton@670", "UILuaChat/GuildButton@680",
            "UILuaChat/LineInput=Hello from elsa@690", "UILuaChat/SendButton@700" };
        var finn = new List<string> { chat, "UILobbyMap/GuildButton@220", "UIGuildList/SearchInput=101@230", "UIGuildList/SearchButton@240",
            "UIGuildList/ApplyButton@260", "UILuaBriefChat/OpenChatButton@290", "UILuaChat/GuildButton@300",
            "UILuaChat/LineInput=Hello guild@310", "UILuaChat/SendButton@320" };
        var elsaLog = new System.Text.StringBuilder();
        using (System.Diagnostics.Process child = Child(HostOptions(data, httpPort, "elsa", 730, elsa), elsaLog))
        {
            string log = InProcess(HostOptions(data, httpPort, "finn", 900, finn));
            Assert.True(child.WaitForExit(120000));
            child.WaitForExit();
            Assert.True(child.ExitCode == 0, elsaLog.ToString());

            Assert.Matches("GameServer: chat line in guild_room_101 from chat_\\d+ to no one", log);
            Assert.Matches("GameServer: chat line in mock_leancloud_world_room from chat_\\d+ to chat_\\d+", log);
            Assert.Equal("elsa: Hi from elsa", Label("UILuaBriefChat/LastLine"));
            Assert.Equal("elsa: Hello from elsa", Label("UILuaChat/LastLine"));
            Assert.Equal(2, log.Split('\n').Count(line => line.Contains("NLeanCloudApp: OnMessageReceived")));
            Assert.DoesNotContain("NLeanCloudApp: ", elsaLog.ToString());
        }
    }

    private static readonly string[] s_bossTaps = { "UILobbyMap/GuildButton@220", "UIGuildList/SearchInput=101@240",
        "UIGuildList/SearchButton@250", "UIGuildList/ApplyButton@270", "UILuaMainGuildMember/BossButton@300" };

    // The player leads a guild at rank 2 (a gold donation to its exp reaching rank 1's EXP, 10 in the test's
    // data), whose page offers a row for each level its ranks opened (NSysGuildRank LEVEL_OPEN: 90101, 90102); the
    // 90102 row is chosen and published. The page, opened again, chooses the published level; a tap on another row
    // shows a tip and leaves it chosen, and its output ranking is asked for. The boss (240 HP in the test's data): the
    // guild-boss team of three heroes fights it on that level, client and server; the HP it loses is synced each turn,
    // and the win clears the level (one play today).
    [Fact]
    public void GuildBossFoughtFromTheGuildPage()
    {
        const string page = "UILuaMainGuildMember/";
        const string cell = "UISelectActor/ActorList/Table/Cell0/";
        string ranks = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NSysGuildRank.bytes"));
        string monsters = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NSysMonsterInfos.bytes"));
        string data = DataFolder(("NSysGuildRank", ranks.Replace("\n1@1@100@", "\n1@1@10@")),
            ("NSysMonsterInfos", monsters.Replace("\n2003@GuildBoss2003@300@", "\n2003@GuildBoss2003@240@")));
        NextPlayer(player =>
        {
            player.CreateGuild(CreateGuildRequest.CreateBuilder().SetName("Night Owls").Build());
            player.GuildDonateExp(1);
        });
        string log = PlayedIn(data, null, 1560, "UILobbyMap/GuildButton@220", page + "Level1@240", page + "PublishButton@250",
            "--key Escape@270", "UILobbyMap/GuildButton@280", page + "Level0@300", page + "OutputRankingButton@310", page + "BossButton@330",
            cell + "Item0@370", cell + "Item1@380", cell + "Item2@390", "UISelectActor/GotoButton@430", "UIPlayerControl/AutoAttack@530");
        Assert.Contains("GameServer: GuildLevel guild=103 levels=2 published=0", log);
        Assert.Contains("GameServer: PublishGuildLevel guild=103 level=90102", log);
        string reopened = log.Substring(log.IndexOf("GameServer: GuildLevel guild=103 levels=2 published=90102"));
        Assert.Contains("GameServer: ShowOutputRanking level=90102", reopened);
        Assert.Equal(90102, NGlobal.MGame.SelectLevelID);
        Assert.DoesNotContain("UILuaMainGuildMember.lua", log);
        Assert.Contains("GameServer: GuildPveStart level=90102 cards=3 bossHp=240/240", log);
        Assert.Contains("GameServer: SyncGuildPveBlood damage=140 bossHp=100/240", log);
        Assert.Contains("Level end: EBR_Win", log);
        Assert.Contains("GameServer: GuildPveLevelClear level=90102 bossHp=0 plays=1", log);
        Assert.Equal("battle", ((AudioClip)typeof(NManagerAudio).GetField("m_pBGMClip", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(NGlobal.MAudio)).name);
    }

    // The hero selection's start with no hero picked for the guild-boss team shows the game's tip
    // and sends nothing.
    [Fact]
    public void GuildBossWithoutHeroesShowsATip()
    {
        var taps = new List<string>(s_bossTaps) { "UISelectActor/GotoButton@340" };
        string log = Played(Tip, 400, taps.ToArray());
        Assert.DoesNotContain("sendMessage : UpdatePlayerTeam", log);
        Assert.DoesNotContain("sendMessage : GuildPveStart", log);
    }

    // Two logins in guild 101 fight its boss at once (2000 HP in the test's data): dana (here) starts her fight once
    // cole's (a child process) has started; a sync of hers after one of his shows his name and the damage he dealt since.
    [Fact]
    public void GuildBossFightShowsAnotherMembersDamage()
    {
        string monsters = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NSysMonsterInfos.bytes"));
        string data = DataFolder(("NSysMonsterInfos", monsters.Replace("\n2003@GuildBoss2003@300@", "\n2003@GuildBoss2003@2000@")));
        int port = FreePort(), httpPort = FreePort();
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data);
        const string cell = "UISelectActor/ActorList/Table/Cell0/", shown = "UIGuilderDamageShow/Group/Damage0/";
        var taps = new List<string>(s_bossTaps) { cell + "Item0@340", cell + "Item1@350", cell + "Item2@360",
            "UISelectActor/GotoButton@400", "UIPlayerControl/AutoAttack@500" };
        var coleLog = new StringBuilder();
        using (Process child = Child(HostOptions(data, httpPort, "cole", 1500, taps), coleLog))
        {
            bool Started() { lock (coleLog) return coleLog.ToString().Contains("sendMessage : GuildPveStart"); }
            for (int wait = 0; wait < 1200 && !Started(); wait++) Thread.Sleep(100);
            var damages = new List<string>();
            WatchingTips(damages, () => InProcess(HostOptions(data, httpPort, "dana", 1050, taps)),
                () => Label(shown + "Name") + " " + Label(shown + "Value"));
            Assert.True(child.WaitForExit(120000));
            child.WaitForExit();
            Assert.True(child.ExitCode == 0, coleLog.ToString());
            Assert.Contains(damages, d => System.Text.RegularExpressions.Regex.IsMatch(d, "^Damage by cole [1-9]\\d*$"));
        }
    }

    private static readonly string[] s_warTaps = { "UILobbyMap/GuildButton@220", "UIGuildList/SearchInput=101@240",
        "UIGuildList/SearchButton@250", "UIGuildList/ApplyButton@270", "UILuaMainGuildMember/WarButton@300",
        "UIGuildWarPanel/SignUpButton@320", "UIGuildWarPanel/EnterButton@340" };

    // The game's managers outlive a run in this process: each war run reads its own settings mask.
    private static void ForgetSettings()
    {
        if (NGlobal.MGame != null)
            typeof(NManagerGame).GetField("m_setValue", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(NGlobal.MGame, -1);
    }

    private const string Forts = "UIGuildMapPanel/Map/FortRoot/Forts/";
    private const string FortInfo = "UILuaGuildBattleFortInfo/";
    private const string TeamEdit = "UILuaGuildWarTeamEditPanel/";

    // The open stand-in guild signs up for the war and enters it against the other: the war's map shows
    // its three forts by the map table's names, each guild's army at its born fort. The first entry opens the team
    // edit, where the player's first and third heroes make the army (event 2, the player enters); the fort panel
    // shows the fort's full info. On the fort panel the army
    // garrisons its own fort (event 3, no fort taken), calls the guild to it and is recalled (event 4). It
    // marches along the road to the middle fort (event 5); when it arrives, the other guild's army marches there
    // a second later (event 6, pushed). The second march, on to the last fort (event 7), is sped up by the war's
    // speed-up item, one of the bag's two (event 8, there at once); the other army answers (event 9); both end
    // there, the map's MyFort following the player's. The ranking puts the other guild first. The other army's
    // player is looked at, and the news shows the guilds' scores; the army fights the other guild's army garrisoned
    // at its fort, wins and takes the fort (event 10), whose 800 points reach the win score: the server confirms
    // the war's end and the map shows the result. Three seconds later the war's report comes, the result panel shows
    // both guilds' reports and the MVP, and the polling stops. The war's top panel, open from the entry, shows the
    // time left and the fight's bonuses (the winner's 50, the loser's 10). An event id that skips one is not applied
    // and the events after the last applied are fetched again. The war's battle music plays with the settings' music
    // on, the other army in sight.
    [Fact]
    public void GuildWarArmyMovesFortToFort()
    {
        var taps = new List<string>(s_warTaps) { TeamEdit + "Hero1@344", TeamEdit + "Hero2@345", TeamEdit + "Hero3@346",
            TeamEdit + "Hero2@347", TeamEdit + "SaveButton@348", "UIGuildMapPanel/FortInfoButton@350", FortInfo + "ArrangeButton@360",
            FortInfo + "SupportButton@370", FortInfo + "RecallButton@380", Forts + "2@390", "UIGuildMapPanel/ChatInput=To the bridge@400",
            "UIGuildMapPanel/GuildChatButton@405", "UIGuildMapPanel/ChatInput=Good fight@410", "UIGuildMapPanel/BattleChatButton@415", Forts + "3@560",
            "UIGuildMapPanel/SpeedUpButton@570", "UIGuildMapPanel/RankingButton@730", FortInfo + "PlayerButton@740",
            "UIGuildMapPanel/NewsButton@745", FortInfo + "FightButton@750" };
        ForgetSettings();
        string log = Played(null, 865, taps.ToArray());
        Assert.Contains("GameServer: GuildBattleSignUp guild=101 time=1 state=1", log);
        Assert.Contains("GameServer: GuildBattleEnterGame guild=101 enemy=102 points=3 players=1 lastEvent=1", log);
        Assert.Contains("Mock leancloud enterConversation success in Editor, conversationId = guild_battle_room_101\n", log);
        Assert.Contains("Mock leancloud enterConversation success in Editor, conversationId = guild_battle_room_101_102", log);
        Assert.Equal("alice: To the bridge", Label("UIGuildMapPanel/GuildChat"));
        Assert.Equal("alice: Good fight", Label("UIGuildMapPanel/BattleChat"));
        Assert.Equal("Heroes: 1001, 1003", Label(TeamEdit + "Heroes"));
        Assert.Contains("GameServer: GuildBattleSetBattleArmy army=1 heroes=1001,1003 fight=300 event=2", log);
        Assert.Equal("Army 1: strength 300", Label(TeamEdit + "Army"));
        Assert.Contains("GameServer: GuildBattleGetOnePointFullInfo point=1 occupant=alice garrisons=0", log);
        Assert.Equal("West Camp", Label(Forts + "1/NameLabel"));
        Assert.Equal("Stone Bridge", Label(Forts + "2/NameLabel"));
        Assert.Equal("East Keep", Label(Forts + "3/NameLabel"));
        Assert.Equal("townbattle", NContainerGuildFight.Instance.musicSource.clip.name);
        Assert.Contains("GameServer: GuildBattleArrange point=1 army=1 event=3 taken=False score=200", log);
        Assert.Contains("GameServer: GuildBattleRequestSupport point=1 guild=101 members=3 success=True", log);
        var tips = (Component)typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(NViewContainerBase.Instance);
        Assert.Equal("Your guild has been called to West Camp.", tips.GetComponentsInChildren<UILabel>(true)[0].text);
        Assert.Contains("GameServer: GuildBattleRecall point=1 army=1 event=4", log);
        Assert.Contains("recive eventId :4 m_eventid:3", log);
        Assert.Contains("GameServer: GuildBattleMoveArmy 1->2 event=5 arrives in 2 s", log);
        Assert.Contains("GameServer: guild war event 6: Elmwood moves 3->2", log);
        Assert.Contains("recive eventId :6 m_eventid:5", log);
        // On event 6 the markers are set again: the player's army, there already, is placed at its march's end.
        Assert.Contains("NEED TIME 2  1", log);
        Assert.Contains("GameServer: GuildBattleMoveArmy 2->3 event=7 arrives in 2 s", log);
        Assert.Contains("GameServer: GuildBattleUseSpeedUpItem item=880100 event=8 arrived at 3 left=1", log);
        Assert.Equal(1, NGlobal.MGame.StuffInfoPackage.ItemCount(880100));
        Assert.Contains("GameServer: guild war event 9: Elmwood moves 2->3", log);
        Assert.Contains("recive eventId :9 m_eventid:8", log);
        Assert.Equal("Elmwood 2>3", Label("UIGuildMapPanel/LastMove"));
        Assert.Equal("3", Label("UIGuildMapPanel/MyFort"));

        NUIFortRoot map = GameObject.Find(Panels + "UIGuildMapPanel/Map/FortRoot").GetComponent<NUIFortRoot>();
        Vector3 last = map.GetFortItemById(3).transform.position;
        foreach (NUIGuildBus army in new[] { map.GetMyBus(), map.GetBusById(20003, 2) })
        {
            Assert.Equal(3, army.GetBusInfo().GetFortId());
            Assert.False(army.GetBusInfo().IsMoving());
            Assert.Equal(last, army.transform.position);
        }

        Assert.Contains("GameServer: GuildBattleScoreRanking guild=101 first=Silver Oaks rank=2", log);
        Assert.Equal("Silver Oaks", Label("UIGuildFightScorePanel/FirstGuild"));
        Assert.Equal("2", Label("UIGuildFightScorePanel/MyRanking"));
        Assert.Equal("200", Label("UIGuildFightScorePanel/MyScore"));

        Assert.Equal("Elmwood", Label(FortInfo + "Player"));
        Assert.Equal("Army 1: strength 150", Label(FortInfo + "PlayerArmies"));
        Assert.Equal("Iron Wolves 200 : 300 Silver Oaks", Label("UIGuildMapPanel/News"));
        Assert.Contains("GameServer: GuildBattleFight point=3 army=1 defender=Elmwood event=10 win=True remain=150 score=1000 myScore=50", log);
        Assert.Equal("You won the fight. Strength left: 150", Label(FortInfo + "FightResult"));
        Assert.Equal("+50", Label("UIGuildFightScorePanel/MyBonus"));
        Assert.Equal("+10", Label("UIGuildFightScorePanel/EnemyBonus"));
        Assert.Matches(@"^Time left: 00:5\d:\d\d$", Label("UIGuildFightScorePanel/Time"));
        Assert.Equal("East Keep", Label(FortInfo + "FortName"));
        Assert.Equal("alice", Label(FortInfo + "Occupant"));
        Assert.Equal("alice: army 1", Label(FortInfo + "Garrisons"));
        Assert.Equal("Army 1: strength 150", Label(FortInfo + "Garrison"));
        Assert.Contains("GameServer: GuildBattleEnd guild=101 finished=True score=1000:300", log);
        Assert.Equal("Iron Wolves won the war 1000 : 300.", Label("UIGuildMapPanel/Result"));
        Assert.Single(log.Split('\n'), line => line.Contains("GetGuildBattleReport polling=True report=True finished=True score=1000:300 mvp=alice 50"));
        Assert.Equal(-1f, (float)typeof(NContainerGuildFight).GetField("m_getReporttime", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(NContainerGuildFight.Instance));
        Assert.Equal("Iron Wolves: 1000 points, 2 forts, 1 kills", Label("UIGuildResult/MyGuild"));
        Assert.Equal("Silver Oaks: 300 points, 0 forts, 0 kills", Label("UIGuildResult/EnemyGuild"));
        Assert.Equal("Iron Wolves won the war 1000 : 300.", Label("UIGuildResult/Winner"));
        Assert.Equal("alice 50", Label("UIGuildResult/Mine"));
        Assert.Equal("MVP: alice (50 points)", Label("UIGuildResult/Mvp"));
        Assert.DoesNotContain("guild war event 11", log);

        TextWriter console = Console.Out;
        var refetch = new StringWriter();
        Console.SetOut(refetch);
        try
        {
            Assert.False(NContainerGuildFight.Instance.CheckAndSetEventId(12));
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("sendGameMessage : GetGuildBattleCurrentEvent", refetch.ToString());
        NGlobal.MGame.ManagerLeanCloud.OnGuildBattleMsgReceived("{\"conversationId\":\"guild_battle_room_101_102\",\"msgId\":\"w1\","
            + "\"msgType\":2,\"senderZoneId\":\"2\",\"senderUserId\":\"20003\",\"senderGuildId\":\"102\",\"senderUserName\":\"Elmwood\",\"content\":\"Well fought\"}");
        Assert.Equal("Elmwood: Well fought", Label("UIGuildMapPanel/BattleChat"));
        Assert.False(NContainerGuildFight.Instance.CheckAndSetEventId(10));
        Assert.True(NContainerGuildFight.Instance.CheckAndSetEventId(11));
    }

    // The army marches to the middle fort, where the other guild's army comes into its sight, then on to the last
    // fort at once by the speed-up item, before the other army answers: out of sight, the war's music is the normal one.
    [Fact]
    public void GuildWarMusicIsTheNormalOneOnceTheOtherArmyIsOutOfSight()
    {
        var taps = new List<string>(s_warTaps) { TeamEdit + "Hero1@344", TeamEdit + "SaveButton@348", Forts + "2@390",
            Forts + "3@560", "UIGuildMapPanel/SpeedUpButton@570" };
        ForgetSettings();
        string log = Played(null, 620, taps.ToArray());
        Assert.Contains("GameServer: guild war event 4: Elmwood moves 3->2", log);
        Assert.Contains("arrived at 3", log);
        Assert.DoesNotContain("Elmwood moves 2->3", log);
        NUIFortRoot map = GameObject.Find(Panels + "UIGuildMapPanel/Map/FortRoot").GetComponent<NUIFortRoot>();
        Assert.False(map.GetBusById(20003, 2).IsChildVisible());
        Assert.Equal("arena_normal", NContainerGuildFight.Instance.musicSource.clip.name);
    }

    // The speed-up with the army not marching, and a recall from a fort where it holds no garrison, show
    // their tips and send nothing. With the settings' music off (Jp_Bgm) the war's music does not play. The war
    // lasts five seconds (--war-seconds); the app goes to the background past its end and back: the war is entered
    // again, the top panel's time left, the war's, has run out, and the war's report comes at the first poll: the
    // result panel shows the other guild, ahead on points, as the winner. A march after the end is refused
    // (GUILD_BATTLE_CANNOT_EXECUTE_OPERATION); a tap on a fort no road joins to the army's fort shows the game's tip
    // and sends no move. The map's quit button shows its quit menu, whose cancel hides it again.
    [Fact]
    public void GuildWarMoveWithoutARoadShowsATip()
    {
        var taps = new List<string>(s_warTaps) { "server --war-seconds 5", "--pref set=" + (0xFFFE3 & ~0x8000), TeamEdit + "Hero1@344",
            TeamEdit + "SaveButton@348", "UIGuildMapPanel/SpeedUpButton@350", "UIGuildMapPanel/FortInfoButton@352", FortInfo + "RecallButton@354",
            "--pause 370:6", Forts + "2@480", Forts + "3@485", "UIGuildMapPanel/QuitButton@490", "UIGuildMapPanel/QuitMenu/CancelButton@495" };
        ForgetSettings();
        string log = Played(null, 510, taps.ToArray());
        string back = log.Substring(log.IndexOf("Player: to the background"));
        Assert.Contains("AnySDKAnalytics.stopSession", back);
        Assert.Contains("GuildBattleReEnterGameReq", back);
        Assert.Contains("GameServer: GuildBattleEnterGame", back);
        Assert.Contains("AnySDKAnalytics.startSession", back);
        Assert.DoesNotContain("exception caught in callback", back);
        // The time left is the war's on the way back: it has run out, and the report is polled at once.
        Assert.Contains("GameServer: GetGuildBattleReport polling=True report=True finished=True score=200:300", back);
        Assert.DoesNotContain("report=False", log);
        Assert.Equal("Silver Oaks won the war 200 : 300.", Label("UIGuildResult/Winner"));
        Assert.Contains("GameServer: GuildBattleMoveArmy refused with error 1155", back);
        Assert.Single(log.Split('\n'), line => line.Contains("sendGameMessage : GuildBattleMoveArmy"));
        Assert.Contains("clicked UI Root/Camera/Panels/" + FortInfo + "RecallButton", log);
        Assert.DoesNotContain("sendGameMessage : GuildBattleUseSpeedUpItem", log);
        Assert.DoesNotContain("sendGameMessage : GuildBattleRecall", log);
        Assert.True(TipShown());
        var tips = (Component)typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(NViewContainerBase.Instance);
        Assert.Equal("No road leads there from your army's fort.", tips.GetComponentInChildren<UILabel>().text);
        Assert.Null(NContainerGuildFight.Instance.musicSource.clip);
        Assert.Contains("clicked UI Root/Camera/Panels/UIGuildMapPanel/QuitMenu/CancelButton", log);
        Assert.Null(GameObject.Find(Panels + "UIGuildMapPanel/QuitMenu"));
    }

    // Two logins in guild 101 (joined on the stand-in): rhea (a child process) signs the guild up, enters, sets her
    // army and marches to the other guild's born fort, where she wins the fight that ends the war. Sven (here) taps the
    // sign-up too (the guild has one: state 3), enters the same war, sets his army of his own first two heroes and
    // marches; her moves and fight reach him as the war's pushes, the fort turns his guild's, and both get the same
    // end and report.
    [Fact]
    public void GuildWarIsFoughtByTwoMembersOfOneGuild()
    {
        const string page = "UILuaMainGuildMember/";
        string data = DataFolder();
        int port = FreePort(), httpPort = FreePort();
        NextPlayer(first =>
        {
            foreach (string name in new[] { "rhea", "sven" })
            {
                Player player = Player.ForRequest(first, "Login", LoginRequest.CreateBuilder().SetXdId(name).Build().ToByteArray(), null);
                player.Login(name);
                player.UserGuildApply(101);
            }
        });
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data);
        var rhea = new List<string> { "UILobbyMap/GuildButton@130", page + "WarButton@150", "UIGuildWarPanel/SignUpButton@170",
            "UIGuildWarPanel/EnterButton@190", TeamEdit + "Hero1@194", TeamEdit + "Hero2@195", TeamEdit + "SaveButton@198",
            Forts + "2@400", "UIGuildMapPanel/SpeedUpButton@405", Forts + "3@420", "UIGuildMapPanel/SpeedUpButton@425",
            "UIGuildMapPanel/FortInfoButton@440", FortInfo + "FightButton@450" };
        var sven = new List<string> { "UILobbyMap/GuildButton@130", page + "WarButton@150", "UIGuildWarPanel/SignUpButton@250",
            "UIGuildWarPanel/EnterButton@260", TeamEdit + "Hero1@264", TeamEdit + "Hero2@265", TeamEdit + "SaveButton@268", Forts + "2@280" };
        var rheaLog = new StringBuilder();
        using (Process child = Child(HostOptions(data, httpPort, "rhea", 580, rhea), rheaLog))
        {
            ForgetSettings();
            string log = InProcess(HostOptions(data, httpPort, "sven", 640, sven));
            Assert.True(child.WaitForExit(120000));
            child.WaitForExit();
            Assert.True(child.ExitCode == 0, rheaLog.ToString());

            Assert.Contains("GameServer: GuildBattleSignUp guild=101 time=1 state=1", log);
            Assert.Contains("GameServer: GuildBattleSignUp guild=101 time=1 state=3", log);
            Assert.Contains("GameServer: GuildBattleEnterGame guild=101 enemy=102 points=3 players=2 lastEvent=2", log);
            Assert.Contains("GameServer: GuildBattleSetBattleArmy army=1 heroes=1001,1002 fight=300 event=3", log);
            Assert.Contains("GameServer: GuildBattleMoveArmy 1->2 event=4", log);
            Assert.Contains("recive eventId :4 m_eventid:3", rheaLog.ToString());
            // Her marches, speed-ups and fight came to him as pushes, each applied in turn.
            for (int e = 6; e <= 10; e++) Assert.Contains("recive eventId :" + e + " m_eventid:" + (e - 1), log);
            NUIFortRoot map = GameObject.Find(Panels + "UIGuildMapPanel/Map/FortRoot").GetComponent<NUIFortRoot>();
            Assert.Equal(2, map.GetMyBus().GetBusInfo().GetFortId());
            Assert.Equal(3, map.GetBusById(10001, 1).GetBusInfo().GetFortId());
            Assert.Equal("rhea", NGlobal.MGame.BattlePointPackage.GetPointInfoById(3).OccupyUserName);
            Assert.Equal(2, log.Split('\n').Count(line => line.Contains("GameServer: GetGuildBattleReport polling=True report=True finished=True score=1000:300 mvp=rhea 50")));
            Assert.Equal("Iron Wolves: 1000 points, 2 forts, 1 kills", Label("UIGuildResult/MyGuild"));
            Assert.Equal("Iron Wolves won the war 1000 : 300.", Label("UIGuildResult/Winner"));
            Assert.Equal("sven 0", Label("UIGuildResult/Mine"));
            Assert.Equal("MVP: rhea (50 points)", Label("UIGuildResult/Mvp"));
        }
    }
}
