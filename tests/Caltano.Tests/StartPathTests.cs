using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

public class StartPathTests
{
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static string ResourcesFolder()
    {
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "001_Caltano", "Resources")))
            dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, "001_Caltano", "Resources");
    }

    private static int Run(string assembly, params string[] args)
    {
        MethodInfo main = Assembly.Load(assembly).GetType("Program")
            .GetMethod("Main", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
        return (int)main.Invoke(null, new object[] { args });
    }

    // A data folder whose Resources are the game's, but for the given table files' texts.
    private static string DataFolder(params (string Table, string Text)[] tables)
    {
        string data = Path.Combine(Path.GetTempPath(), "caltano-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data);
        if (tables.Length == 0)
        {
            Directory.CreateSymbolicLink(Path.Combine(data, "Resources"), ResourcesFolder());
            return data;
        }
        foreach (string file in Directory.GetFiles(ResourcesFolder(), "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(data, "Resources", Path.GetRelativePath(ResourcesFolder(), file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        foreach (var table in tables)
            File.WriteAllText(Path.Combine(data, "Resources", "Text", table.Table + ".bytes"), table.Text);
        return data;
    }

    // A person's guest login with a typed name, from NGlobal's start, against the server stand-in,
    // then the given taps; the run succeeds once the condition holds, or when its frames run out.
    private static int GuestLogin(string data, string name, string until, int frames, params string[] taps)
    {
        int port = FreePort(), httpPort = FreePort();
        var server = new Thread(() => Run("GameServer", "--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data));
        server.IsBackground = true;
        server.Start();
        Thread.Sleep(500);
        var args = new List<string> { "--scene", "SMain", "--frames", frames.ToString(), "--data", data,
            "--pref", "ServerListUrl=http://127.0.0.1:" + httpPort + "/",
            "--click", Panels + "UILoginUI/GuestButton@150",
            "--type", Panels + "UILoginGame/NameInput=" + name + "@250",
            "--click", Panels + "UILoginGame/LoginButton@300" };
        foreach (string tap in taps)
            args.AddRange(new[] { "--click", Panels + tap });
        if (until != null)
            args.AddRange(new[] { "--until", until });
        return Run("Player", args.ToArray());
    }

    private const string Panels = "UI Root/Camera/Panels/";

    [Fact]
    public void GuestLoginReachesTheLobby()
    {
        Assert.Equal(0, GuestLogin(DataFolder(), "alice", "NContainerLobby.Instance.LoadFinish", 1500));
    }

    [Fact]
    public void EmptyNameIsRefusedWithTheGameTip()
    {
        Assert.Equal(0, GuestLogin(DataFolder(), "", "NViewContainerBase.Instance.m_tips.gameObject.activeSelf", 1500));
    }

    private static readonly string[] s_levelTaps = { "UILobbyMap/LevelMapButton@420",
        "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@480", "UILevelInfo/StartButton@540",
        "UISelectActor/GotoButton@620", "UIPlayerControl/AutoAttack@700" };

    // The chapter map's first level, started from the hero selection and played by the auto button;
    // the run's log (the game's and the server stand-in's).
    private static string PlayFirstLevel(string data, int frames)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            Assert.Equal(0, GuestLogin(data, "alice", null, frames, s_levelTaps));
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    // The level's heroes beat its monsters on the fifth turn, the last two turns with their A skills,
    // and the server gets the win.
    [Fact]
    public void FirstLevelPlaysToAWinThatTheServerReceives()
    {
        string output = PlayFirstLevel(DataFolder(), 2800);
        Assert.Contains("Hero 0 casts its A skill 10011", output);
        Assert.Contains("Turn 5 of phase 1", output);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: LevelEnd level=10101 clear=true clearCount=1 totalCount=5", output);
    }

    // Monsters that hit a hundred times harder kill the team: the level is lost, and so reported.
    [Fact]
    public void FirstLevelIsLostWhenTheMonstersKillTheTeam()
    {
        string monsters = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NSysMonsterInfos.bytes"))
            .Replace("2001@Monster2001@200@10@20@", "2001@Monster2001@200@10@2000@")
            .Replace("2002@Monster2002@260@10@25@", "2002@Monster2002@260@10@2500@");
        string output = PlayFirstLevel(DataFolder(("NSysMonsterInfos", monsters)), 1600);
        Assert.Contains("Level end: EBR_Lose", output);
        Assert.DoesNotContain("Level end: EBR_Win", output);
        Assert.Contains("GameServer: LevelEnd level=10101 clear=false", output);
    }
}
