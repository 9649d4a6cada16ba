using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static PlayerRun;

// Leaving a co-op room, a member's closed connection and a room's time-out.
public class CoopLeaveTests
{
    // From the lobby into dora's room (the server's --coop-room 10101) from the room list.
    private static readonly string[] s_toRoom = { "UILobbyMap/OnLineButton@220", "UIOnLine/BecomeButton@240",
        "UIOnLine/BecomeMode/EnterButton@260", "UIOnLineSelectRoom/Content/Grid/SelectRoomItem100@300",
        "UISelectActor/GotoButton@340" };

    private static string Text(string path)
    {
        // The label keeps its text once its box is closed.
        return GameObject.Find("UI Root/Camera/Panels").transform.Find(path).GetComponent<UILabel>().text;
    }

    // Alice leaves dora's room with its leave button: the server takes her out (dora's room stays), and
    // she is back at the room list with the game's "left" box.
    [Fact]
    public void AGuestLeavesTheRoom()
    {
        var taps = new List<string> { "server --coop-room 10101" };
        taps.AddRange(s_toRoom);
        taps.Add("UIOnLineTeam/LeaveButton@380");
        string log = Logged(DataFolder(), "alice", null, 420, taps.ToArray());

        Assert.Contains("GameServer: ExitRoom room=12345678 user=alice members=1", log);
        Assert.Null(GameObject.Find(Panels + "UIOnLineTeam"));
        Assert.NotNull(GameObject.Find(Panels + "UIOnLineSelectRoom/Content/Grid/SelectRoomItem100"));
        Assert.Equal("You have left the room.", GameObject.Find(Panels + "UIMessageBox/ScrollView/Content").GetComponent<UILabel>().text);
    }

    // Bob (a child process) and Alice (here) enter dora's room; once both are in, Bob's game ends: his
    // game connection closes, and Alice's room drops him (#ClientCloseConnectData). With no change for
    // 4 s (--room-timeout 4) the room times out: its owner dora is timed out (#TimeOutPushData), Alice's
    // client shows the closed room's box, and its OK takes her back to the room list, now empty.
    [Fact]
    public void AMembersConnectionClosesAndTheRoomTimesOut()
    {
        string data = DataFolder();
        int port = FreePort(), httpPort = FreePort();
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data,
            "--coop-room", "10101", "--room-timeout", "4");
        // The box's OK waits for the box.
        var alice = new List<string>(s_toRoom) { "UIMessageBox/CenterButton@460" };

        TextWriter console = Console.Out;
        var log = new StringWriter();
        TextWriter synced = TextWriter.Synchronized(log);
        using (Process bob = Child(HostOptions(data, httpPort, "bob", 3000, s_toRoom), new StringBuilder()))
        {
            Thread.Sleep(2000);
            Console.SetOut(synced);
            try
            {
                Task.Run(() =>
                {
                    while (!bob.HasExited)
                    {
                        string text;
                        lock (synced) text = log.ToString();
                        if (text.Contains("guest=alice") && text.Contains("guest=bob")) bob.Kill();
                        Thread.Sleep(100);
                    }
                });
                int code = Run("Player", HostOptions(data, httpPort, "alice", 580, alice).ToArray());
                Assert.True(code == 0, "the player run ended with " + code + ":\n" + log);
            }
            finally
            {
                Console.SetOut(console);
                if (!bob.HasExited) bob.Kill();
            }
        }
        string run = log.ToString();

        // The server's lines are written from its own threads: a line of Alice's run may come between them.
        Assert.Matches("GameServer: game connection of bob closed, room=12345678 members=2\n(.*\n)*?GameServer: push #ClientCloseConnectData to user \\d+\n", run);
        Assert.Contains("CheckUserInfoList! player exit", run);
        Assert.Matches("GameServer: co-op room 12345678 timed out, owner=dora\n(.*\n)*?GameServer: push #TimeOutPushData to user \\d+\n", run);
        Assert.Contains("CheckUserInfoList! roomer exit", run);
        Assert.True(run.IndexOf("player exit") < run.IndexOf("timed out"));
        Assert.Equal("The room has been closed.", Text("UIMessageBox/ScrollView/Content"));
        Assert.Null(GameObject.Find(Panels + "UIMessageBox"));
        Assert.Null(GameObject.Find(Panels + "UIOnLineTeam"));
        Assert.Equal("No room is open.", GameObject.Find(Panels + "UIOnLineSelectRoom/TipLabel").GetComponent<UILabel>().text);
    }
}
