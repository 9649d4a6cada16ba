using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static PlayerRun;

// J28: the online co-op rooms, from the lobby's online panel (its team mode).
public class CoopRoomTests
{
    // The level table with level 10101's hearts for a co-op guest above any player's.
    private static (string, string) GuestHearts(int hearts)
    {
        string maps = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NMapInfos.bytes"));
        return ("NMapInfos", Regex.Replace(maps, "^(10101@.*@)\\d+$", "${1}" + hearts, RegexOptions.Multiline));
    }

    // The server stand-in has dora's room on level 10101: the team mode's enter button lists it (the
    // owner, the level, the hearts its guest needs); its tap with fewer hearts than that shows the
    // game's "Not enough hearts." box and sends no request (no team, no entering).
    [Fact]
    public void TheRoomListShowsARoomThatNeedsMoreHearts()
    {
        string data = DataFolder(GuestHearts(99));
        string log = Logged(data, "alice", null, 360, "server --coop-room 10101", "UILobbyMap/OnLineButton@220",
            "UIOnLine/BecomeButton@240", "UIOnLine/BecomeMode/EnterButton@260",
            "UIOnLineSelectRoom/Content/Grid/SelectRoomItem100@300");

        Assert.Contains("GameServer: co-op room 12345678 level=10101 owner=dora", log);
        Assert.Contains("GameServer: RoomGameList rooms=1", log);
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

    // Alice creates a room from the team mode: the level choice lists the co-op levels (10101, the one
    // with a guest's hearts), its row asks for the co-op team as the owner, and the hero choice creates
    // the room on that level; the room panel shows her alone with her start button, not enabled yet.
    [Fact]
    public void APlayerCreatesARoom()
    {
        string log = Logged(DataFolder(), "alice", null, 400, "UILobbyMap/OnLineButton@220", "UIOnLine/BecomeButton@240",
            "UIOnLine/BecomeMode/CreateButton@260", "UIOnLineBecomeLevel/Level0@300", "UISelectActor/GotoButton@340");

        Assert.Contains("GameServer: CreateRoom room=12345678 level=10101 owner=alice", log);
        Assert.Equal("alice", GameObject.Find(Panels + "UIOnLineTeam/Pos0/Card/Name").GetComponent<UILabel>().text);
        Assert.Null(GameObject.Find(Panels + "UIOnLineTeam/Pos1"));
        Assert.False(GameObject.Find(Panels + "UIOnLineTeam/StartButton").GetComponent<UIButton>().isEnabled);
    }
}
