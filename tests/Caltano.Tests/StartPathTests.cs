using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;
using static PlayerRun;

public class StartPathTests
{
    // The start asks its addresses of the stand-in only (the notice too, PlayerPrefs NoticeUrl), its
    // tables load without the VIP table's error and the texts shown on the way are all there. The stand-in's
    // index gains a bundle after the update gate: the login's check downloads it (UIDownload), and the login
    // goes on as without a download, the player's data first, so the lobby opens with the player's heroes.
    [Fact]
    public void GuestLoginReachesTheLobby()
    {
        TextWriter errors = Console.Error;
        var errorLog = new StringWriter();
        Console.SetError(TextWriter.Synchronized(errorLog));
        string data = DataFolder();
        string log;
        try
        {
            log = Logged(data, "alice", "NContainerLobby.Instance.LoadFinish", 1300, "server --new-bundle Text/NFunctionList");
        }
        finally
        {
            Console.SetError(errors);
        }
        Assert.Contains("GameServer: HTTP /notice.txt", log);
        Assert.Contains("downCount : 1", log);
        Assert.Contains("GameServer: HTTP /res/999999/Android/Text/NFunctionList.assetbundle", log);
        Assert.True(File.Exists(Path.Combine(data, "persistent", "Text", "NFunctionList.assetbundle")));
        Assert.Contains("GameServer: CommonUserData from user", log);
        Assert.Equal(3, NGlobal.MGame.CardInfoPackage.GetOwnedCards().Count);
        Assert.DoesNotContain("VipFunction table error", errorLog.ToString());
        Assert.DoesNotContain("is not find", errorLog.ToString());
        Assert.DoesNotContain("Not allowed same key", errorLog.ToString());
    }

    // A bundle the index lists but the stand-in cannot serve (its data has no such table): three tries, then
    // the download's dialog 462 (its button goes back to the login); the login goes no further.
    [Fact]
    public void ABundleThatFailsToDownloadShowsItsDialog()
    {
        string log = Logged(DataFolder(), "alice", null, 200, "server --new-bundle Text/NoSuchTable");
        Assert.Equal(3, log.Split("GameServer: HTTP /res/999999/Android/Text/NoSuchTable.assetbundle").Length - 1);
        Assert.True(UnityEngine.GameObject.Find(Panels + "UIMessageBox").activeSelf);
        Assert.Equal("Download failed. Please try again.",
            UnityEngine.GameObject.Find(Panels + "UIMessageBox/ScrollView/Content").GetComponent<UILabel>().text);
        Assert.DoesNotContain("CommonUserData", log);
    }

    [Fact]
    public void EmptyNameIsRefusedWithTheGameTip()
    {
        Assert.Equal(0, GuestLogin(DataFolder(), "", "NViewContainerBase.Instance.m_tips.gameObject.activeSelf", 1300));
    }

    private static readonly string[] s_levelTaps = { "UILobbyMap/LevelMapButton@220",
        "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@280", "UILevelInfo/StartButton@340",
        "UISelectActor/GotoButton@420", "UIPlayerControl/AutoAttack@500" };

    // The chapter map's first level, started from the hero selection and played by the auto button;
    // the run's log (the game's and the server stand-in's).
    private static string PlayFirstLevel(string data, int frames)
    {
        return Logged(data, "alice", null, frames, s_levelTaps);
    }

    // The level's heroes beat its monsters on the fifth turn, the last two turns with their A skills,
    // and the server gets the win.
    [Fact]
    public void FirstLevelPlaysToAWinThatTheServerReceives()
    {
        string output = PlayFirstLevel(DataFolder(), 2600);
        Assert.Contains("Hero 0 casts its A skill 10011", output);
        Assert.Contains("Turn 5 of phase 1", output);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: LevelEnd level=10101 clear=true clearCount=1 totalCount=5", output);
        // The win plays its sound (a row of NAudioInfos.bytes).
        Assert.Contains(NGlobal.MAudio.m_pGames, sound => sound.Clip != null && sound.Clip.name == "battlewin");
    }

    // A hero taunted by the farther monster while its anger is not full is aimed by the auto battle at
    // that monster, not at the nearest (the heroes' AI, NAIInfos' s10).
    [Fact]
    public void TauntedHeroIsAimedAtItsTaunter()
    {
        Logged(DataFolder(), "alice", null, 600, s_levelTaps[0], s_levelTaps[1], s_levelTaps[2], s_levelTaps[3]);
        NActorHero hero = (NActorHero)NGlobal.MPhase.ActorGroup.AttackList[0];
        UnityEngine.Vector2 from = hero.transform.position.ToV2();
        NActor taunter = NGlobal.MPhase.ActorGroup.DefenceList
            .OrderBy(monster => UnityEngine.Vector2.Distance(from, monster.transform.position.ToV2())).Last();
        hero.TauntActor = taunter;
        Assert.True(hero.AngerValue < 1f);
        UnityEngine.Vector2 dir = NGlobal.MAI.DoAI(hero);
        UnityEngine.Vector2 toTaunter = (taunter.transform.position.ToV2() - from).normalized;
        Assert.Equal(toTaunter.x, dir.x, 3);
        Assert.Equal(toTaunter.y, dir.y, 3);
    }

    // Monsters that hit a hundred times harder kill the team: the level is lost, and so reported.
    [Fact]
    public void FirstLevelIsLostWhenTheMonstersKillTheTeam()
    {
        string monsters = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NSysMonsterInfos.bytes"))
            .Replace("2001@Monster2001@200@10@20@", "2001@Monster2001@200@10@2000@")
            .Replace("2002@Monster2002@260@10@25@", "2002@Monster2002@260@10@2500@");
        string output = PlayFirstLevel(DataFolder(("NSysMonsterInfos", monsters)), 1400);
        Assert.Contains("Level end: EBR_Lose", output);
        Assert.DoesNotContain("Level end: EBR_Win", output);
        Assert.Contains("GameServer: LevelEnd level=10101 clear=false", output);
    }
}
