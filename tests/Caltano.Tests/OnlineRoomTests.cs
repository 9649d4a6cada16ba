using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;
using static PlayerRun;

// The online versus rooms, with two players against one server stand-in: one player is a child
// process of the host (the game keeps static state, so one in-process game at a time), the other runs
// in this process.
public class OnlineRoomTests
{
    // Each player summons its fourth hero (its stones are enough), goes back to the lobby and opens the
    // online panel's versus mode.
    private static readonly string[] s_toVersus = { "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card0@240",
        "UIMessageBox/EnterButton@260", "UIGetNewActor/CloseButton@280", "UILobbyMenu/HomeButton@300",
        "UILobbyMap/OnLineButton@320", "UIOnLine/PvpButton@340" };

    private static int StartServer(string data, out int httpPort)
    {
        int port = FreePort();
        int http = httpPort = FreePort();
        PlayerRun.StartServer("--port", port.ToString(), "--http-port", http.ToString(), "--data", data);
        return port;
    }

    // The config table with a versus fight of the given seconds.
    private static (string, string) FightSeconds(int seconds)
    {
        string config = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "config.bytes"));
        return ("config", System.Text.RegularExpressions.Regex.Replace(config, "MPVP_Time:\\d+", "MPVP_Time:" + seconds));
    }

    // A player with three heroes taps the versus mode: the game's tip, and the mode's create and enter
    // buttons do not come up.
    [Fact]
    public void TheVersusModeNeedsFourHeroes()
    {
        string data = DataFolder();
        int httpPort;
        StartServer(data, out httpPort);
        string log = InProcess(HostOptions(data, httpPort, "alice", 320, new[] { "UILobbyMap/OnLineButton@240", "UIOnLine/PvpButton@280" }));

        Assert.Contains("HTTP /myip", log);
        Assert.Equal("The versus mode needs four heroes.", GameObject.Find(Panels + "UITips/Bubble/Label").GetComponent<UILabel>().text);
        Assert.Equal(0f, GameObject.Find(Panels + "UIOnLine/PvpMode").GetComponent<TweenAlpha>().value);
        Assert.DoesNotContain("MPVPRoom", log);
    }

    // A player with four heroes: the room-number input's OK with no number sends nothing; a room that
    // does not exist is refused by the server (800, the tip says so); a room it creates, its leave button dismisses, and
    // the online panel is back.
    [Fact]
    public void AMissingRoomIsRefusedAndTheOwnerDismissesItsRoom()
    {
        string data = DataFolder();
        int httpPort;
        StartServer(data, out httpPort);
        var taps = new List<string>(s_toVersus) { "UIOnLine/PvpMode/EnterButton@360", "UIOnLine/InputPanel/OkButton@380",
            "--type " + Panels + "UIOnLine/InputPanel/Input=99999999@400", "UIOnLine/InputPanel/OkButton@420",
            "UIOnLine/InputPanel/CancelButton@460", "UIOnLine/PvpMode/CreateButton@480", "UILuaOnLinePVP/LeaveButton@520" };
        string log = InProcess(HostOptions(data, httpPort, "carol", 560, taps));

        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "sendGameMessage : EnterMPVPRoom"));
        Assert.Contains("GameServer: EnterMPVPRoom refused with error 800", log);
        Assert.Equal("This room does not exist.", ((NUITips)typeof(NViewContainerBase).GetField("m_tips", System.Reflection.BindingFlags.NonPublic
            | System.Reflection.BindingFlags.Instance).GetValue(NViewContainerBase.Instance)).m_adaptive.m_label.text);
        Assert.Contains("GameServer: CreateMPVPRoom room=12345678 owner=carol", log);
        Assert.Contains("GameServer: DismissMPVPRoom room=12345678", log);
        Assert.NotNull(GameObject.Find(Panels + "UIOnLine"));
        Assert.Null(GameObject.Find(Panels + "UILuaOnLinePVP"));
    }

    // Alice (a child process) creates room 12345678, Bob (here) types its number and enters; Alice sees
    // him (her start needs the guest), both take four heroes, Alice readies the fight and both load it.
    // Its time (5 s here) runs out on Alice's side, the attack side: her client, the host, reports the
    // loss, the server pushes it to Bob, and Bob's fight ends as a win.
    [Fact]
    public void TwoPlayersFightInAVersusRoom()
    {
        string aliceData = DataFolder(FightSeconds(5)), bobData = DataFolder(FightSeconds(5));
        int httpPort;
        StartServer(aliceData, out httpPort);
        // The start button shows once the guest is in, the pick buttons once the hero choice is open: the
        // taps wait for them.
        var alice = new List<string>(s_toVersus) { "UIOnLine/PvpMode/CreateButton@360", "UILuaOnLinePVP/StartButton@400",
            "UILuaOnLinePVP/PickButton@420" };
        var bob = new List<string>(s_toVersus) { "UIOnLine/PvpMode/EnterButton@360",
            "--type " + Panels + "UIOnLine/InputPanel/Input=12345678@380", "UIOnLine/InputPanel/OkButton@440",
            "UILuaOnLinePVP/PickButton@460" };

        var aliceLog = new System.Text.StringBuilder();
        using (Process child = Child(HostOptions(aliceData, httpPort, "alice", 1050, alice), aliceLog))
        {
            Thread.Sleep(2000);
            string log = InProcess(HostOptions(bobData, httpPort, "bob", 1000, bob));
            Assert.True(child.WaitForExit(120000));
            child.WaitForExit();

            Assert.True(child.ExitCode == 0, aliceLog.ToString());
            Assert.Contains("GameServer: CreateMPVPRoom room=12345678 owner=alice", log);
            Assert.Contains("GameServer: EnterMPVPRoom room=12345678 owner=alice guest=bob", log);
            Assert.Contains("GameServer: push #EnterMPVPRoomResponse to user 10001", log);
            Assert.Contains("GameServer: StartMPVPSelectActor room=12345678", log);
            Assert.Contains("GameServer: ReadyMPVP room=12345678 owner=1001,1002,1003,1004 guest=1001,1002,1003,1004", log);
            Assert.Contains("entered=2", log);
            Assert.Contains("Level_Id=300010", log);
            Assert.Contains("Level_Id=300010", aliceLog.ToString());
            Assert.Contains("GameServer: MPVPLevelEnd room=12345678 clear=false", log);
            Assert.Contains("GameServer: push #MPVPLevelEndResponse to user 10002", log);
            Assert.Contains("Level end: EBR_Lose", aliceLog.ToString());
            Assert.Contains("Level end: EBR_Win", log);
        }
    }
}
