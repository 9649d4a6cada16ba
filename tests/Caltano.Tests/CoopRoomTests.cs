using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static PlayerRun;

// The online co-op rooms, from the lobby's online panel (its team mode); the two-player run has
// one player as a child process of the host (the game keeps static state), the other in this process.
public class CoopRoomTests
{
    // The level table with level 10101's hearts for a co-op guest above any player's.
    private static (string, string) GuestHearts(int hearts)
    {
        string maps = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NMapInfos.bytes"));
        return ("NMapInfos", Regex.Replace(maps, "^(10101@.*@)\\d+$", "${1}" + hearts, RegexOptions.Multiline));
    }

    // The team mode's enter button lists the open rooms: none yet, the list's tip; a refresh with none shows
    // it again. Then dora (the stand-in's own player) opens a room on level 10101: the refresh button shows it at
    // once, before the list asks again by itself 3 s on (the owner, the level, the hearts its guest needs); its
    // tap with fewer hearts than that shows the game's "Not enough hearts." box and sends no request (no team,
    // no entering).
    [Fact]
    public void TheRoomListShowsARoomThatNeedsMoreHearts()
    {
        string data = DataFolder(GuestHearts(99));
        TextWriter console = Console.Out;
        var run = new StringWriter();
        TextWriter synced = TextWriter.Synchronized(run);
        // Dora's room opens once the list has come empty twice (its opening and the refresh).
        NextPlayer(player =>
        {
            DateTime end = DateTime.Now.AddMinutes(5);
            while (DateTime.Now < end)
            {
                lock (synced) if (Regex.Matches(run.ToString(), "RoomGameList rooms=0").Count >= 2) break;
                System.Threading.Thread.Sleep(5);
            }
            player.OpenCoopRoom(10101);
        });
        Console.SetOut(synced);
        int code;
        try
        {
            code = GuestLogin(data, "alice", null, 340, "UILobbyMap/OnLineButton@220", "UIOnLine/BecomeButton@240",
                "UIOnLine/BecomeMode/EnterButton@260", "UIOnLineSelectRoom/RefreshButton@270",
                "UIOnLineSelectRoom/RefreshButton@310", "UIOnLineSelectRoom/Content/Grid/SelectRoomItem100@311");
        }
        finally
        {
            Console.SetOut(console);
        }
        string log = run.ToString();
        Assert.True(code == 0, "the player run ended with " + code + ":\n" + log);

        Assert.Matches("GameServer: RoomGameList rooms=0\n(.*\n)*?GameServer: RoomGameList rooms=0\n(.*\n)*?"
            + "GameServer: co-op room 12345678 level=10101 owner=dora\n(.*\n)*?GameServer: RoomGameList rooms=1\n", log);
        // The row shows from the refresh's answer: the list has not asked by itself yet.
        Assert.Equal(3, Regex.Matches(log, "GameServer: RoomGameList rooms=").Count);
        string item = Panels + "UIOnLineSelectRoom/Content/Grid/SelectRoomItem100/";
        Assert.Equal("dora", GameObject.Find(item + "OwnerName").GetComponent<UILabel>().text);
        Assert.Equal("99", GameObject.Find(item + "NeedHeart").GetComponent<UILabel>().text);
        Assert.Null(GameObject.Find(Panels + "UIOnLineSelectRoom/TipLabel"));
        Assert.Equal("Not enough hearts.", GameObject.Find(Panels + "UIMessageBox/ScrollView/Content").GetComponent<UILabel>().text);
        Assert.DoesNotContain("PlayerTeam", log.Substring(log.IndexOf("RoomGameList rooms=1")));
        Assert.DoesNotContain("EnterRoom", log);
    }

    // Alice enters dora's room from the list: the hero choice takes the co-op team (two heroes, the team
    // asked and sent under the one index), EnterRoom adds her, and the room panel shows both members'
    // first heroes with their names; the start button is the owner's only.
    [Fact]
    public void APlayerEntersARoomFromTheList()
    {
        string log = Logged(DataFolder(), "alice", null, 400, "server --coop-room 10101", "UILobbyMap/OnLineButton@220",
            "UIOnLine/BecomeButton@240", "UIOnLine/BecomeMode/EnterButton@260",
            "UIOnLineSelectRoom/Content/Grid/SelectRoomItem100@300", "UISelectActor/GotoButton@340");

        Assert.Contains("GameServer: EnterRoom room=12345678 owner=dora guest=alice members=2", log);
        Assert.Equal("dora", GameObject.Find(Panels + "UIOnLineTeam/Pos0/Card/Name").GetComponent<UILabel>().text);
        Assert.Equal("alice", GameObject.Find(Panels + "UIOnLineTeam/Pos1/Card/Name").GetComponent<UILabel>().text);
        Assert.Null(GameObject.Find(Panels + "UIOnLineTeam/StartButton"));
    }

    // Alice creates a room from the team mode: the level choice's row of 10101 opens its level info, whose
    // start (online) asks for the co-op team as the owner. With a hero taken out of it
    // the hero choice shows the game's tip and creates nothing; with the hero back it creates the room on
    // that level, and the room panel shows her alone with her start button, not enabled yet.
    [Fact]
    public void APlayerCreatesARoom()
    {
        const string hero = "UISelectActor/ActorList/Table/Cell0/Item0";
        string log = Logged(DataFolder(), "alice", null, 420, "UILobbyMap/OnLineButton@220", "UIOnLine/BecomeButton@240",
            "UIOnLine/BecomeMode/CreateButton@260", "UIOnLineBecomeLevel/Level0@300", "UILevelInfo/StartButton@301", hero + "@330", "UISelectActor/GotoButton@340",
            hero + "@370", "UISelectActor/GotoButton@380");

        object tips = typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(NViewContainerBase.Instance);
        Assert.Equal("Pick 2 heroes for the team.", ((NUITips)tips).m_adaptive.m_label.text);
        Assert.Single(Regex.Matches(log, "sendGameMessage : CreateRoom"));
        Assert.True(log.IndexOf("sendGameMessage : CreateRoom") > log.IndexOf("clicked " + Panels + hero, log.IndexOf("clicked " + Panels + hero) + 1));
        Assert.Contains("GameServer: CreateRoom room=12345678 level=10101 owner=alice", log);
        Assert.Equal("alice", GameObject.Find(Panels + "UIOnLineTeam/Pos0/Card/Name").GetComponent<UILabel>().text);
        Assert.Null(GameObject.Find(Panels + "UIOnLineTeam/Pos1"));
        Assert.False(GameObject.Find(Panels + "UIOnLineTeam/StartButton").GetComponent<UIButton>().isEnabled);
    }

    // The level choice has a row per co-op level: 10101 and the daily 640101 (NMapInfos TYPE 64, DAILY_FREE_COUNT 3).
    // The daily one's row opens its level info under LT_Daily, whose PlayCount shows the day's tries left.
    [Fact]
    public void TheCoopsDailyLevelInfoShowsTheDaysTriesLeft()
    {
        Logged(DataFolder(), "alice", null, 330, "UILobbyMap/OnLineButton@220", "UIOnLine/BecomeButton@240",
            "UIOnLine/BecomeMode/CreateButton@260", "UIOnLineBecomeLevel/Level1@300");

        Assert.Equal(com.norbelio.common.proto.client.LevelType.LT_Daily, NGlobal.MGame.SelectLevelType);
        UILabel playCount = GameObject.Find(Panels + "UILevelInfo/PlayCount").GetComponent<UILabel>();
        Assert.True(playCount.enabled);
        Assert.Equal("Tries left today: 3/3", playCount.text);
    }

    // Level 10101's phase (the daily 640101's too) with one monster of 1 blood, where the first hero's shot up the field meets it.
    private static string OneMonsterData()
    {
        string text = Path.Combine(ResourcesFolder(), "Text");
        string monsters = Regex.Replace(File.ReadAllText(Path.Combine(text, "NSysMonsterInfos.bytes")), "^(2001@[^@]*)@\\d+@\\d+@",
            "${1}@1@0@", RegexOptions.Multiline);
        string phases = Regex.Replace(File.ReadAllText(Path.Combine(text, "NSysPhaseInfos.bytes")), "^1010101@.*$",
            "1010101@Level10101_Phase1@1@1@-2,2@2001@1@180@1@0@1@0.6@1@2901;2901;2901;2901", RegexOptions.Multiline);
        return DataFolder(("NSysMonsterInfos", monsters), ("NSysPhaseInfos", phases));
    }

    // Alice (a child process) creates a room on the daily level 640101 (10101's phase) from its level info;
    // Bob (here) enters it from the list. Alice kicks him out (his card, the confirm box): Bob is told and
    // back at the list, and enters again. Once
    // Bob is in, Alice starts: both load the level with the room's four heroes (Alice's and Bob's, in
    // turn). On her turn Alice sends a quick-chat line, which Bob's comment layer shows, and shoots;
    // her shot reaches Bob's fight, both fights end as won, and both ends reach the server (Alice's,
    // the host's, goes to Bob as #EndRoomGameResponse).
    [Fact]
    public void TwoPlayersFightInACoopRoom()
    {
        string data = OneMonsterData();
        int port = FreePort(), httpPort = FreePort();
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data);
        // Alice's kick waits for Bob's card, her start for his slot again (the room drops the slot within
        // its second's poll), her chat line and shots for her turn's banner. Bob's OK waits for the kick's
        // box, and he enters again.
        var alice = new List<string> { "UILobbyMap/OnLineButton@220", "UIOnLine/BecomeButton@240",
            "UIOnLine/BecomeMode/CreateButton@260", "UIOnLineBecomeLevel/Level1@300", "UILevelInfo/StartButton@301",
            "UISelectActor/GotoButton@340",
            "UIOnLineTeam/Pos1/Card@380", "UIMessageBox/EnterButton@381", "UIOnLineTeam/Pos1@440",
            "UIOnLineTeam/StartButton@441", "UIStageType/MyTurn@660",
            "UIPlayerControl/BarrageButton@661", "UIBarrageSelect/Barrage/Item0@662" };
        for (int frame = 700; frame <= 880; frame += 30) alice.Add("--drag 640,200:648,360@" + frame);
        var bob = new List<string> { "UILobbyMap/OnLineButton@220", "UIOnLine/BecomeButton@240",
            "UIOnLine/BecomeMode/EnterButton@260", "UIOnLineSelectRoom/Content/Grid/SelectRoomItem100@300",
            "UISelectActor/GotoButton@340", "UIMessageBox/CenterButton@360",
            "UIOnLineSelectRoom/Content/Grid/SelectRoomItem100@361", "UISelectActor/GotoButton@400" };

        var aliceLog = new StringBuilder();
        using (Process child = Child(HostOptions(data, httpPort, "alice", 1060, alice), aliceLog))
        {
            string log = InProcess(HostOptions(data, httpPort, "bob", 1110, bob));
            Assert.True(child.WaitForExit(120000));
            child.WaitForExit();
            Assert.True(child.ExitCode == 0, aliceLog.ToString());

            string server = log.ToString();
            Assert.Contains("GameServer: CreateRoom room=12345678 level=640101 owner=alice", server);
            Assert.Contains("GameServer: EnterRoom room=12345678 owner=alice guest=bob members=2", server);
            Assert.Contains("GameServer: MPVEKickOut room=12345678 user=bob members=1", server);
            Assert.Matches("GameServer: push #MPVEKickOutResponse to user \\d+", server);
            // Bob's OK on the kick's box (his host waits for the box) comes after the push.
            Assert.True(server.IndexOf("clicked " + Panels + "UIMessageBox/CenterButton") > server.IndexOf("push #MPVEKickOutResponse"));
            Assert.Equal(2, Regex.Matches(server, "EnterRoom room=12345678 owner=alice guest=bob members=2").Count);
            // The user ids go by the order of the logins, and the fight entries by the loads, which the two
            // processes race for.
            Assert.Contains("GameServer: StartRoomGame room=12345678 members=2", server);
            Assert.Matches("GameServer: push #StartRoomGamePush to user \\d+", server);
            Assert.Matches("GameServer: MPVEEnter room=12345678 user=\\w+ entered=2", server);
            // Bob, kicked and in again, begins turn 1: the room list's refresh left in flight at his
            // second entry sets no new refresh, whose reply would take the fight's #GameData.
            Assert.Contains("Turn 1 of phase 1: hero 0 attacks", server);
            Assert.Matches("GameServer: GamePush type=EGDT_Barrage from user \\d+", server);
            Assert.Matches("GameServer: GamePush type=EGDT_Attack from user \\d+", server);
            Assert.Contains("GameServer: MPVELevelEnd room=12345678 user=alice clear=true", server);
            Assert.Matches("GameServer: push #EndRoomGameResponse to user \\d+", server);
            Assert.Contains("Hand shot: dragged (8, 160)", aliceLog.ToString());
            Assert.Contains("Level end: EBR_Win", aliceLog.ToString());
            Assert.Contains("Level end: EBR_Win", server);
            Assert.Contains("GameServer: MPVELevelEnd room=12345678 user=bob clear=true", server);
            Assert.Equal("Well played!", GameObject.Find(Panels + "UIBarrage/Item0").GetComponent<UILabel>().text);
        }
    }
}
