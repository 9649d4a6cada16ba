using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;
using UnityEngine;
using Xunit;
using static PlayerRun;

// The lobby home (player bar, bottom menu, red dots), the function gates and the view stack, the
// server's error codes, the urgent notice and the channel login, each from NGlobal's start.
public class LobbyHomeTests
{
    private static readonly string[] s_guestLogin = { "--click", Panels + "UILoginUI/GuestButton@100",
        "--type", Panels + "UILoginGame/NameInput=alice@101", "--click", Panels + "UILoginGame/LoginButton@102" };

    // A run of the host against a server stand-in started with the given options; during (if any) runs
    // beside it with the stand-in's RPC and HTTP ports. The run's log (the game's and the stand-in's).
    private static string Run(string data, string[] serverOptions, Action<int, int> during, params string[] playerOptions)
    {
        int port = FreePort(), httpPort = FreePort();
        var serverArgs = new List<string> { "--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data };
        serverArgs.AddRange(serverOptions);
        StartServer(serverArgs.ToArray());
        var args = new List<string> { "--scene", "SMain", "--data", data,
            "--pref", "ServerListUrl=http://127.0.0.1:" + httpPort + "/", "--pref", "MyIpUrl=http://127.0.0.1:" + httpPort + "/myip",
            "--pref", "NoticeUrl=http://127.0.0.1:" + httpPort + "/notice.txt" };
        foreach (string option in playerOptions)
            args.Add(option.Replace("HTTP_PORT", httpPort.ToString()));
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            Thread beside = null;
            if (during != null)
            {
                beside = new Thread(() => during(port, httpPort));
                beside.IsBackground = true;
                beside.Start();
            }
            int code = PlayerRun.Run("Player", args.ToArray());
            Assert.True(code == 0, "the player run ended with " + code + ":\n" + log);
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    // A guest login to the lobby, then the given options (taps, keys, --frames, --until).
    private static string Lobby(string data, Action<int, int> during, params string[] options)
    {
        var all = new List<string>(s_guestLogin);
        all.AddRange(options);
        return Run(data, new string[0], during, all.ToArray());
    }

    // Runs the action once the lobby of this run has loaded.
    private static Action<int, int> OnceInLobby(Action<int, int> action)
    {
        NViewContainerBase before = NViewContainerBase.Instance;
        return (port, httpPort) =>
        {
            while (true)
            {
                NContainerLobby lobby = NViewContainerBase.Instance as NContainerLobby;
                if (lobby != null && lobby != before && lobby.LoadFinish) break;
                Thread.Sleep(20);
            }
            action(port, httpPort);
        };
    }

    // The object at a path under the panels, active or not (null if none).
    private static GameObject Child(string path)
    {
        Transform child = GameObject.Find(Panels.TrimEnd('/')).transform.Find(path);
        return child != null ? child.gameObject : null;
    }

    private static T At<T>(string path) where T : Component
    {
        GameObject target = Child(path);
        Assert.True(target != null, "no object at " + path);
        return target.GetComponent<T>();
    }

    private static string Text(string path)
    {
        return At<UILabel>(path).text;
    }

    private static string Top()
    {
        return NViewContainerBase.Instance.TopViewName();
    }

    // A data folder with the game's Resources and the given prefab texts added (a panel stand-in).
    private static string DataWith(params (string Path, string Text)[] files)
    {
        string data = DataFolder(("NPlayerRankInfos", File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NPlayerRankInfos.bytes"))));
        foreach (var file in files)
            File.WriteAllText(Path.Combine(data, "Resources", file.Path), file.Text);
        return data;
    }

    // The player bar shows the player as the server sent it; a menu tab opens its panel (a bare
    // panel stands in for the items' one) and the home button closes it again, as it does the daily
    // tasks' panel. The map's grid button unfolds the shortcut grid, and the event button shows tip 98.
    // Six hearts short, the next due 20 s after the server starts: after a while in the background the
    // bar shows the heart come back (_updateHeart), also after the home button.
    [Fact]
    public void PlayerBarShowsTheServersPlayerAndTheMenuOpensATabAndGoesHome()
    {
        string data = DataWith(("UI/Lobby/UIStuffPackage.prefab.txt", "GameObject \"UIStuffPackage\"\n  Component UIPanel\n  Component NViewBase\n"));
        NextPlayer(player => typeof(Player).GetField("m_heartFullTime", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(player, Player.NowSeconds() + 5 * 360 + 20));
        Lobby(data, null, "--frames", "340", "--pause", "230:20", "--click", Panels + "UILobbyMenu/StuffTab@240",
            "--click", Panels + "UILobbyMenu/HomeButton@280", "--click", Panels + "UILobbyMenu/MessionDayTab@290",
            "--click", Panels + "UILobbyMenu/HomeButton@310", "--click", Panels + "UILobbyMap/GridVerticallyButton@320",
            "--click", Panels + "UILobbyMap/TempEventButton@325");
        Assert.Equal("alice", Text("UILobbyPlayer/Name"));
        Assert.Equal("1", Text("UILobbyPlayer/Level"));
        Assert.Equal("0/100", Text("UILobbyPlayer/Exp"));
        Assert.Equal("1000", Text("UILobbyPlayer/GoldButton/Gold"));
        Assert.Equal("100", Text("UILobbyPlayer/RmbButton/Rmb"));
        Assert.Equal("55 / 60", Text("UILobbyPlayer/HeartButton/Heart"));
        Assert.Equal("0", Text("UILobbyPlayer/Vip"));
        // The tab's panel was made and opened, and home closed it.
        GameObject stuff = Child("UIStuffPackage");
        Assert.NotNull(stuff);
        Assert.False(stuff.activeSelf);
        Assert.True(NViewContainerBase.Instance is NContainerLobby);
        Assert.Equal("PHomePage", Top());
        Assert.False(Child("UIMessionDay").activeSelf);
        Assert.True(Child("UILobbyMap/GridVertically").activeSelf);
        Assert.Equal("This event is coming soon.", Text("UITips/Bubble/Label"));
    }

    // A function above the player's level (talents at 10 here) shows its tip and opens nothing;
    // the back key (Lua CanKeyBackPanel) closes the chapter map and returns to the home page. Then the app
    // goes to the background past the server's day end (a day of 10 s here) and past the chat's
    // reconnection minutes (0 here): back in the lobby, the chat signs in again (GetLeanCloudChatInfo)
    // and the day's end shows dialog 473, whose button goes back to SLogin.
    [Fact]
    public void ALockedTabShowsItsTipAndTheBackKeyReturnsHome()
    {
        string table = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NFunctionList.bytes")) + "9@25@10@0\n";
        string config = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "config.bytes"))
            .Replace("chat_leancloud_reconnection_minute:5", "chat_leancloud_reconnection_minute:0");
        string data = DataFolder(("NFunctionList", table), ("config", config));
        var options = new List<string>(s_guestLogin) { "--frames", "360", "--click", Panels + "UILobbyMenu/TalentTab@240",
            "--click", Panels + "UILobbyMap/LevelMapButton@280", "--key", "Escape@320", "--pause", "340:4" };
        string log = Run(data, new[] { "--day-seconds", "10" }, null, options.ToArray());
        Assert.Equal("Talents open at a higher player level.", Text("UITips/Bubble/Label"));
        Assert.Null(Child("UILuaTalent"));
        Assert.False(Child("UILevelMap").activeSelf);
        Assert.Equal("PHomePage", Top());
        string back = log.Substring(log.IndexOf("Player: to the background"));
        Assert.Contains("leancloud overtime in background, so just reconnection", back);
        Assert.Contains("GetLeanCloudChatInfo", back);
        Assert.Equal("A new day has begun. Please log in again.", Text("UIMessageBox/ScrollView/Content"));
        Assert.True(Child("UIMessageBox").activeSelf);
    }

    // A mail sent in the lobby reaches the client as #SocketSyncPointPush and sets the mail
    // package's flag; one sent before the login lights the map's mail dot through the login's sync point.
    [Fact]
    public void NewMailSetsTheFlagByItsPushAndLightsTheMailDot()
    {
        Action<int, int> sendMail = (port, httpPort) =>
        {
            using (var http = new HttpClient())
                http.GetStringAsync("http://127.0.0.1:" + httpPort + "/mail").Wait();
        };
        // The stand-in's mailbox holds unread mails, so the login already sets the flag: it is cleared
        // in the lobby just before the new mail is sent, and the push sets it again.
        string log = Lobby(DataFolder(), OnceInLobby((port, httpPort) =>
        {
            NGlobal.MGame.MailPackage.sync_isNewMail = false;
            sendMail(port, httpPort);
        }), "--frames", "300");
        Assert.Contains("GameServer: push #SocketSyncPointPush", log);
        Assert.True(NGlobal.MGame.MailPackage.sync_isNewMail);

        Run(DataFolder(), new string[0], sendMail,
            new List<string>(s_guestLogin) { "--frames", "400", "--until", "NContainerLobby.Instance.LoadFinish" }.ToArray());
        Assert.True(Child("UILobbyMap/OpenUIMail/Point").activeSelf);
        Assert.False(Child("UILobbyMap/CompetitionPoint/Point").activeSelf);
    }

    // A server under maintenance refuses the login with 100000, and the message box shows its text.
    [Fact]
    public void ARefusedRequestShowsItsErrorText()
    {
        string log = Run(DataFolder(), new[] { "--maintenance" }, null, new List<string>(s_guestLogin)
            { "--frames", "300", "--until", "NViewContainerBase.Instance._message.gameObject.activeSelf" }.ToArray());
        Assert.Contains("GameServer: Login refused with error 100000", log);
        Assert.Equal("The server is under maintenance.", Text("UIMessageBox/ScrollView/Content"));
    }

    // The account logs in again elsewhere; the lobby's next request is refused as kicked (99999)
    // and the game goes back to SLogin.
    [Fact]
    public void AKickedSessionGoesBackToLogin()
    {
        string log = Lobby(DataFolder(), OnceInLobby((port, httpPort) =>
        {
            using (var client = new TcpClient("127.0.0.1", port))
            using (Stream stream = client.GetStream())
            {
                MessageHeaderRequest header = MessageHeaderRequest.CreateBuilder().SetName("Login").Build();
                LoginRequest login = LoginRequest.CreateBuilder().SetXdId("alice").Build();
                Frames.Write(stream, new[] { header.ToByteArray(), login.ToByteArray() });
                Frames.Read(stream);
            }
        }), "--frames", "420", "--click", Panels + "UILobbyMap/LevelMapButton@220",
            "--click", Panels + "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@280",
            "--click", Panels + "UILevelInfo/StartButton@340");
        Assert.Contains("refused with error 99999", log);
        Assert.True(NViewContainerBase.Instance is NContainerLogin);
    }

    // A notice set on the stand-in stops the start with its dialog; confirming it reopens SUpdate,
    // which asks for the notice again, and the server list is never asked for.
    [Fact]
    public void AnUrgentNoticeStopsTheStart()
    {
        string log = Run(DataFolder(), new[] { "--notice", "The servers restart at 10:00." }, null,
            "--frames", "200",
            "--click", Panels + "UIMessageBox/CenterButton@100");
        Assert.Equal("The servers restart at 10:00.", Text("UIMessageBox/ScrollView/Content"));
        Assert.True(Child("UIMessageBox").activeSelf);
        Assert.Equal(2, log.Split("HTTP /notice.txt").Length - 1);
        Assert.DoesNotContain("queryList", log);
    }

    // The channel login through Facebook, not signed in on this device: the game's tip, and the
    // login panel stays. The channel's guest login then asks the stand-in (PlayerPrefs OauthLoginUrl)
    // and goes on to the login and the lobby. There the settings' binding signs in with Facebook,
    // which fails: the guest is not bound to itself.
    [Fact]
    public void TheChannelLoginFailsWithItsTip()
    {
        try
        {
            string log = Run(DataFolder(), new string[0], null, "--frames", "520", "--pref", "OauthLoginUrl=http://127.0.0.1:HTTP_PORT",
                "--click", Panels + "UILoginUI/LoginButton@150", "--click", Panels + "UILoginChannel/FacebookButton@200",
                "--click", Panels + "UILoginUI/LoginButton@260", "--click", Panels + "UILoginChannel/GuestButton@300",
                "--type", Panels + "UILoginGame/NameInput=bob@310", "--click", Panels + "UILoginGame/LoginButton@320",
                "--click", Panels + "UILobbyPlayer/OpenPlayerInfoPanel@490", "--click", Panels + "UIPlayerInfoPanel/SettingButton@500",
                "--click", Panels + "UIPlayerSetting/BindButton@510");
            Assert.Contains("result : code=201&msg=Login Error", log);
            Assert.Contains("GameServer: HTTP /login/guest/guestlogin?guest=", log);
            Assert.True(NViewContainerBase.Instance is NContainerLobby);
            // Facebook's button and the binding each sign in.
            Assert.Contains("Player: clicked " + Panels + "UIPlayerSetting/BindButton", log);
            Assert.Equal(2, log.Split("FB.LogInWithReadPermissions").Length - 1);
            Assert.DoesNotContain("BindingAccount", log);
            Assert.DoesNotContain("BindingFBAccount", log);
        }
        finally
        {
            // The channel and its user are statics of the process; a later run starts as a new app, signed out.
            typeof(NManagerChannel).GetField("_channelImpl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            foreach (string name in new[] { "m_uid", "m_ext" })
                typeof(NSoutheastSDKChannel).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, string.Empty);
            typeof(NSoutheastSDKChannel).GetField("m_isLogin", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }
    }
}
