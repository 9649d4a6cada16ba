using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using static PlayerRun;

// The PvE modes from the lobby beside the story levels' fights: mop-up, demon tower, practice, become,
// god road, cloister, jungling. After a run the scene stays as it was, so its labels can be read.
public class PvEModesTests
{
    private static string Label(string path)
    {
        GameObject label = GameObject.Find(Panels + path);
        Assert.True(label != null, "no object at " + path);
        return label.GetComponent<UILabel>().text;
    }

    // The text of the game's tip bubble.
    private static string Tip()
    {
        object tips = typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(NViewContainerBase.Instance);
        return ((NUITips)tips).m_adaptive.m_label.text;
    }

    private const string TipShown = "NViewContainerBase.Instance.m_tips.gameObject.activeSelf";

    private static readonly string[] s_levelInfoTaps = { "UILobbyMap/LevelMapButton@420",
        "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@480" };

    private static string[] Taps(string[] first, params string[] more)
    {
        string[] taps = new string[first.Length + more.Length];
        first.CopyTo(taps, 0);
        more.CopyTo(taps, first.Length);
        return taps;
    }

    // J20: the cleared first level mopped up once: the server spends a ticket and the hearts, the raids
    // panel shows the clear's experience and gold, and the client's level counts the day's play.
    [Fact]
    public void MopUpOfAClearedLevelShowsItsRewards()
    {
        string output = Logged(DataFolder(), "alice", null, 640, Taps(s_levelInfoTaps, "UILevelInfo/MopUpOneButton@540"));
        Assert.Contains("GameServer: LevelMopUp level=10101 times=1 tickets=4 dailyCount=1 gold=1100", output);
        Assert.Equal("Sweep 1", Label("UIRaidsPanel/Scroll/Raid0/Title"));
        Assert.Equal("20", Label("UIRaidsPanel/Scroll/Raid0/Exp"));
        Assert.Equal("100", Label("UIRaidsPanel/Scroll/Raid0/Gold"));
        Assert.Equal(1, NGlobal.MGame.LevelDataByLevelId(10101).DailyCount);
        Assert.Equal(4, NGlobal.MGame.StuffInfoPackage.SDCount());
    }

    // J20: the mop-up that uses every try left finds none on a level with no daily tries: the game's
    // tip, and no request.
    [Fact]
    public void MopUpWithNoTriesLeftShowsTheTipAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", TipShown, 640, Taps(s_levelInfoTaps, "UILevelInfo/MopUpThreeButton@540"));
        Assert.Equal("No tries left today.", Tip());
        Assert.DoesNotContain("LevelMopUp", output);
    }
}
