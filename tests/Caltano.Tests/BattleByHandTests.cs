using Xunit;
using static PlayerRun;

// Level 10101 from the lobby without the auto button: a person's drag shoots the hero, and the
// pause menu's give up ends the level as lost.
public class BattleByHandTests
{
    private static readonly string[] s_toTheLevel = { "UILobbyMap/LevelMapButton@220",
        "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@280", "UILevelInfo/StartButton@340",
        "UISelectActor/GotoButton@420" };

    private static string[] Taps(params string[] more)
    {
        var taps = new System.Collections.Generic.List<string>(s_toTheLevel);
        taps.AddRange(more);
        return taps.ToArray();
    }

    // The first hero's turn takes a drag (the level's start lock is off by then; drags before the turn
    // are refused); its release shoots the hero and the turn passes to the next hero. On the first
    // hero's next turn (turn 4, its anger full) a tap on its item in the hero bar arms its A skill,
    // which the next shot casts.
    [Fact]
    public void ADragShootsTheHeroAndTheTurnPasses()
    {
        var taps = new System.Collections.Generic.List<string>();
        for (int frame = 560; frame <= 1520; frame += 60) taps.Add("--drag 640,200:620,360@" + frame);
        taps.Add("UIPlayerControl/Grid/PlayerItem(Clone)@1610");
        for (int frame = 1620; frame <= 1680; frame += 20) taps.Add("--drag 640,200:620,360@" + frame);
        string output = Logged(DataFolder(), "alice", null, 1700, Taps(taps.ToArray()));
        Assert.Contains("Turn 1 of phase 1: hero 0 attacks", output);
        Assert.Contains("Hand shot: dragged (-20, 160)", output);
        Assert.Contains("Turn 2 of phase 1: hero 1 attacks", output);
        int turn4 = output.IndexOf("Turn 4 of phase 1: hero 0 attacks");
        Assert.True(turn4 > 0 && output.IndexOf("Hero 0 casts its A skill 10011") > turn4, output);
        Assert.DoesNotContain("casts its A skill", output.Substring(0, turn4));
    }

    // The pause menu opens on the hero's turn; continue closes it, and give up ends the level as lost.
    [Fact]
    public void GivingUpFromThePauseMenuLosesTheLevel()
    {
        string output = Logged(DataFolder(), "alice", null, 850, Taps("UIPlayerControl/PauseButton@700",
            "UIGameMenu/Continue@730", "UIPlayerControl/PauseButton@760", "UIGameMenu/GiveUp@790"));
        Assert.Contains("Level end: EBR_Lose", output);
        Assert.Contains("GameServer: LevelEnd level=10101 clear=false", output);
    }
}
