using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;
using static PlayerRun;

// The player's profile and settings, and the game's services (analytics, push, platform), from the lobby.
public class ProfileServicesTests
{
    // A guest login as "alice" with the inputs (PlayerRun.GuestLogin's taps); the run's log. The game's
    // managers outlive a run in this process: each run reads its own settings mask.
    private static string Played(string data, int frames, params string[] inputs)
    {
        ForgetSettings();
        return Logged(data, "alice", null, frames, inputs);
    }

    private static void ForgetSettings()
    {
        if (NGlobal.MGame != null)
            typeof(NManagerGame).GetField("m_setValue", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(NGlobal.MGame, -1);
    }

    private static int Count(string log, string text)
    {
        int count = 0;
        for (int at = log.IndexOf(text); at >= 0; at = log.IndexOf(text, at + 1)) count++;
        return count;
    }

    private static string PlayedWatchingTips(List<string> tips, string data, int frames, params string[] inputs)
    {
        return WatchingTips(tips, () => Played(data, frames, inputs));
    }

    private const string Name = "UIPlayerInfoPanel/ChangeNamePanel/";

    // The head opens the profile. An empty name is stopped by the client; a name with a banned word
    // (filterkey.bytes) is refused by the server; a random name (randomname_English.bytes) is taken
    // and costs the diamonds. The default frame is set at the server; a hero's picture
    // (UILuaChangeIcon) too; the ladder's first place's frame, the player at rank 20, shows the game's tip
    // and sends nothing. Then the player becomes the ladder's first (the stand-in's rank, set by the test).
    // A new login keeps the new name, picture and frame, which its profile shows with the level, ID and the
    // heroes' level cap; a name typed there and the rename closed sends nothing; the default frame again gives
    // the game's tip "already", the ladder's frame is now taken; the VIP frames, without VIP (VIP 11 the same),
    // show the game's tips and send nothing; its chat shows the chat's history once.
    [Fact]
    public void ProfileRenamesAndSetsTheFrame()
    {
        NextPlayer(player =>
        {
            DateTime end = DateTime.Now.AddMinutes(5);
            while (player.PlayerInfo().Iconkuang != "c2bgk1" && DateTime.Now < end) Thread.Sleep(10);
            player.LadderRank(1);
        });
        var tips = new List<string>();
        string log = PlayedWatchingTips(tips, DataFolder(), 670,
            "UILobbyPlayer/OpenPlayerInfoPanel@220", "UIPlayerInfoPanel/ChangeNameButton@230",
            Name + "EnterButton@240",
            Name + "NameInput=damnfool@250", Name + "EnterButton@260", "UIMessageBox/EnterButton@270",
            Name + "RandomButton@300", Name + "EnterButton@310", "UIMessageBox/EnterButton@320",
            "UIPlayerInfoPanel/ChangeKuangButton@360", "UIChangeIconBg/PvpButton@365", "UIChangeIconBg/DefaultButton@370",
            "UIPlayerInfoPanel/ChangeIconButton@400", "UILuaChangeIcon/Icons/Icon1@410",
            "--open SLogin@420", "UILoginUI/GuestButton@430", "UILoginGame/NameInput=alice@431", "UILoginGame/LoginButton@432",
            "UILobbyPlayer/OpenPlayerInfoPanel@600", "UIPlayerInfoPanel/ChangeNameButton@603", Name + "NameInput=bob@604",
            Name + "CloseButton@606", "UIPlayerInfoPanel/ChangeKuangButton@610", "UIChangeIconBg/Vip11Button@613",
            "UIChangeIconBg/DefaultButton@616", "UIPlayerInfoPanel/ChangeKuangButton@619", "UIChangeIconBg/PvpButton@622",
            "UIPlayerInfoPanel/ChangeKuangButton@632", "UIChangeIconBg/VipButton@635",
            "UILuaBriefChat/OpenChatButton@645");
        Assert.Equal(2, Count(log, "GameServer: UpdateNickName '"));
        Assert.Contains("GameServer: UpdateNickName 'damnfool' -> UPDATE_NICK_NAME_ERRORCODE_STRING, name alice", log);
        string name = NGlobal.MGame.NickName;
        Assert.Matches("^(Brave|Swift|Quiet)(Ann|Bob|Kai)$", name);
        Assert.Contains("GameServer: UpdateNickName '" + name + "' -> UPDATE_NICK_NAME_ERRORCODE_SUCCESS", log);
        Assert.Equal(0, NGlobal.MGame.playerInfo.Rmb);
        Assert.Equal(1, Count(log, "GameServer: UpdateUserIcon icon=1001 kuang=c2bgk1"));
        // The refused frames sent nothing: the default frame, the picture and the ladder's frame.
        Assert.Equal(3, Count(log, "sendMessage : UpdateUserIcon"));
        Assert.Equal(1, Count(log, "GameServer: UpdateUserIcon icon=1002 kuang=c2bgk4"));
        Assert.Equal("c2bgk4", NGlobal.MGame.IconKuang);
        Assert.Equal(1, NGlobal.MGame.playerInfo.CompetitionMaxRanking);
        // From the first login's ladder frame on: its tip, the default frame's and the picture's, then the new login's.
        const string Ladder = "Only the ladder's first place can use this frame.", Changed = "Your avatar has been changed.";
        Assert.Equal(new[] { Ladder, Changed, "This frame needs VIP level 11.", "You are already using this frame.", Changed,
            "This frame needs VIP level 1." }, tips.GetRange(tips.IndexOf(Ladder), tips.Count - tips.IndexOf(Ladder)));
        Assert.Equal("This frame needs VIP level 1.", LastTip());
        Assert.Equal(2, Count(log, "GameServer: Login from user"));
        // The new login's lobby finds no brief chat of the earlier lobby open: no Lua error.
        Assert.DoesNotContain(".lua:", log);
        // Its chat shows the world room's history once, its six lines as they come (the first lobby read the five
        // the C# list kept), not after the earlier login's.
        Assert.Equal("6", UnityEngine.GameObject.Find(Panels + "UILuaChat/LineCount").GetComponent<UILabel>().text);
        Assert.Equal("1002", NGlobal.MGame.IconName);
        Assert.Equal(1, Count(log, "GameServer: UpdateUserIcon icon=1002 kuang=c2bgk1"));
        Func<string, UnityEngine.GameObject> profile = path =>
            UnityEngine.GameObject.Find(Panels.TrimEnd('/')).transform.Find("UIPlayerInfoPanel/" + path).gameObject;
        Assert.Equal(name, profile("Name").GetComponent<UILabel>().text);
        Assert.Equal("1", profile("Level").GetComponent<UILabel>().text);
        Assert.Equal(NGlobal.MGame.playerInfo.UserId.ToString(), profile("UserId").GetComponent<UILabel>().text);
        Assert.Equal("10", profile("CardMaxLevel").GetComponent<UILabel>().text);
        Assert.Equal("1002", profile("Icon").GetComponent<UITexture>().mainTexture.name);
        Assert.Equal("c2bgk4", profile("IconKuang").GetComponent<UISprite>().spriteName);
        Assert.False(profile("ChangeNamePanel").activeSelf);
    }

    // Music and sound off and a push on in the settings save the mask (PlayerPrefs "set") at once, and the
    // UI sounds stop; the account binding, Facebook not signing in, sends nothing; a short gift code is
    // stopped by the client, a wrong one refused by the server, a known one redeemed, which closes the
    // settings and shows its diamonds on the bar: the mask goes to the server and the push tags are set
    // from it (bits 0-8, t_<lang>_<bit>).
    // Then the language list sets German and its texts are loaded, and the random name takes a German
    // one (randomname_German.bytes). A restart with German logs in, its sounds still off, and shows
    // German tips; with the Facebook stand-in signing in (the test's own setting), the binding checks
    // that account, binds it and logs in with it, still the same player.
    [Fact]
    public void SettingsSaveMusicOffRedeemAGiftCodeAndSetTheLanguage()
    {
        string data = DataFolder();
        const string Code = "UIPlayerSetting/InputPanel/";
        try
        {
            string log = Played(data, 420,
                "UILobbyPlayer/OpenPlayerInfoPanel@260", "UIPlayerInfoPanel/SettingButton@270",
                "UIPlayerSetting/MusicButton@280", "UIPlayerSetting/SoundButton@281", "UIPlayerSetting/GuildFightPushButton@282",
                "UIPlayerSetting/BindButton@285", "UIPlayerSetting/RewardButton@290",
                Code + "CodeInput=ABC@300", Code + "EnterButton@305",
                Code + "CodeInput=WRONGCODE1@310", Code + "EnterButton@315",
                Code + "CodeInput=WELCOME001@340", Code + "EnterButton@345",
                "UIPlayerInfoPanel/SettingButton@370", "UIPlayerSetting/LanguageButton@380",
                "UILuaChangeLanguage/German@390", "UIPlayerInfoPanel/ChangeNameButton@400", Name + "RandomButton@410");
            string prefs = File.ReadAllText(Path.Combine(data, "PlayerPrefs.txt"));
            // The default mask 0xFFFFF less the three pushes it turns off (bits 2-4), music and sound (bits
            // 15, 16), the guild fight's push (bit 4) on again.
            Assert.Contains("i\tset\t" + 0xE7FF3, prefs);
            Assert.Contains("GameServer: Setting " + 0xE7FF3, log);
            Assert.Contains("setTagsAndAlias(\"t_10_1,t_10_2,t_10_16,t_10_32,t_10_64,t_10_128,t_10_256\", \"u_1_10001\")", log);
            Assert.False(NManagerSoundEffect.Instance.OpenSound);
            Assert.DoesNotContain("ActivationCode 'ABC'", log);
            Assert.Contains("Player: clicked " + Panels + "UIPlayerSetting/BindButton", log);
            Assert.DoesNotContain("BindingAccount", log);
            Assert.Contains("GameServer: ActivationCode 'WRONGCODE1' -> refused", log);
            Assert.Contains("GameServer: ActivationCode 'WELCOME001' -> redeemed", log);
            Assert.Contains("GameServer: GetPlayerInfo rmb=150", log);
            Assert.Equal("150", UnityEngine.GameObject.Find(Panels + "UILobbyPlayer/RmbButton/Rmb").GetComponent<UILabel>().text);
            Assert.Contains("i\tLanguage\t15", prefs);
            Assert.Equal("An", NManagerLanguage.TextByKeyAndValue(533));
            Assert.Matches("^(Tapfer|Flink|Still)(Anna|Bernd|Kai)$", UnityEngine.GameObject.Find(Panels + Name + "NameInput").GetComponent<UIInput>().value);

            Facebook.Unity.FB.SignsInAs("fb-42", "token");
            log = Played(data, 300, "UILobbyPlayer/OpenPlayerInfoPanel@220", "UIPlayerInfoPanel/SettingButton@230",
                "UIPlayerSetting/BindButton@235",
                "UIPlayerSetting/RewardButton@260", Code + "CodeInput=ABC@270", Code + "EnterButton@275");
            Assert.Contains("Language : German", log);
            Assert.False(NManagerSoundEffect.Instance.OpenSound);
            Assert.Contains("GameServer: CheckBindingAccount account=fb-42 guest=", log);
            Assert.Contains("GameServer: HTTP /login/facebook/facebooklogin?accessToken=token", log);
            Assert.Contains("GameServer: BindingFBAccount account=fb-42 result=True, name alice", log);
            Assert.Equal(2, Count(log, "GameServer: Login from user"));
            Assert.Equal("alice", NGlobal.MGame.NickName);
            Assert.Equal("Ein Geschenkcode hat 10 Zeichen; dieser ist zu kurz.", LastTip());
        }
        finally
        {
            // So that a later run in this process reads its own mask, and starts signed out.
            ForgetSettings();
            SignOutOfFacebook();
        }
    }

    // The binding's sign-in check sends the Facebook token as the server reads it: a token with '+', '/'
    // and '=' comes back whole in the check's answer, the channel's Ext.
    [Fact]
    public void TheBindingSendsTheFacebookTokenWhole()
    {
        try
        {
            Facebook.Unity.FB.SignsInAs("fb-7", "EAAG+x/y=");
            string log = Played(DataFolder(), 300, "UILobbyPlayer/OpenPlayerInfoPanel@220", "UIPlayerInfoPanel/SettingButton@230",
                "UIPlayerSetting/BindButton@235");
            Assert.Contains("GameServer: BindingFBAccount account=fb-7 result=True", log);
            Assert.Equal("fb-EAAG+x/y=", NManagerChannel.Instance.Ext);
        }
        finally
        {
            SignOutOfFacebook();
        }
    }

    private static void SignOutOfFacebook()
    {
        Facebook.Unity.FB.SignsInAs(null, null);
        Facebook.Unity.FB.LogOut();
        foreach (string field in new[] { "m_uid", "m_ext" })
            typeof(NSoutheastSDKChannel).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, string.Empty);
        typeof(NSoutheastSDKChannel).GetField("m_isLogin", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
    }

    // The services on the way from login to a level: Bugly starts; the analytics stand-ins get the
    // account, the level's start and a lobby event with their values; the push tags and the
    // achievements reach the Android stand-in; the lobby's help button opens the FAQ, the rankings'
    // game center button the phone's achievement view; the hero
    // selection's start button plays its sound and the level its map's BGM.
    [Fact]
    public void ServicesReportLoginLevelStartFaqAndPlayTheLevelMusic()
    {
        string log = Played(DataFolder(), 520,
            "UILobbyMap/OpenHelpAndSupport@210", "UILobbyMap/OpenUIRankingList@212",
            "UILuaRankingList/GameCenterButton@216", "UILuaRankingList/CloseButton@220", "UILobbyMap/LevelMapButton@230",
            "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@280", "UILevelInfo/StartButton@340",
            "UISelectActor/GotoButton@420");
        Assert.Contains("BuglyAgent.InitWithAppId", log);
        Assert.Contains("AnySDKAnalytics.setAccount Account_Id=999999@&Account_Name=alice&Account_Type=0&Account_Level=1", log);
        Assert.Contains("AndroidJava: com.norbelio.game.NAnalytics.Instance.setUser(\"999999@\", \"alice\", 1, 1, \"\")", log);
        Assert.Contains("AndroidJava: com.unity3d.player.UnityPlayer.currentActivity.setTagsAndAlias(\"t_10_1,t_10_2,t_10_32,t_10_64,t_10_128,t_10_256\", \"u_1_10001\")", log);
        Assert.Contains("AndroidJava: com.unity3d.player.UnityPlayer.currentActivity.AddAchievementById(\"ACHIEVEMENT_ID_TEAM_LEVEL\", 1.25)", log);
        Assert.Contains("HelpshiftSdk.showFAQs", log);
        Assert.Contains("AndroidJava: com.unity3d.player.UnityPlayer.currentActivity.OpenAchievementView()", log);
        Assert.Contains("AnySDKAnalytics.logEvent LevelMap level=1 userId=10001 id=1_10001", log);
        Assert.Contains("AnySDKAnalytics.startLevel Level_Id=10101&Seq_Num=10101", log);
        Assert.Contains("AndroidJava: com.norbelio.game.NAnalytics.Instance.levelStart(\"10101\", \"10101\")", log);
        Assert.Equal("battle", NGlobal.MAudio.m_pBGM.clip.name);
        // The hero selection's start button played its UI sound last.
        var sounds = (UnityEngine.AudioSource)typeof(NGUITools).GetField("mSoundSource", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Assert.Equal("gobattle", sounds.clip.name);
    }

    // The lobby plays its BGM while the settings' music bit (Jp_Bgm) is on, and sets no clip when off;
    // the level's audio reads the same bit (MUSIC): with it off the level's BGM is not played either.
    // Turned on in the lobby, the lobby's BGM plays.
    [Fact]
    public void LobbyMusicFollowsTheMusicBit()
    {
        Played(DataFolder(), 300, "--until NContainerLobby.Instance.LoadFinish");
        Assert.Equal("lobby", NContainerLobby.Instance.musicSource.clip.name);
        // The second run's lobby, kept once loaded: the run goes on to the level.
        NContainerLobby before = NContainerLobby.Instance, lobby = null;
        var watch = new Thread(() =>
        {
            while (lobby == null)
            {
                NContainerLobby now = NContainerLobby.Instance;
                if (now != null && now != before && now.LoadFinish) lobby = now;
                Thread.Sleep(20);
            }
        });
        watch.IsBackground = true;
        watch.Start();
        Played(DataFolder(), 520, "--pref set=" + (0xFFFE3 & ~0x8000), "UILobbyMap/LevelMapButton@230",
            "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@280", "UILevelInfo/StartButton@340",
            "UISelectActor/GotoButton@420");
        Assert.Null(lobby.musicSource.clip);
        Assert.Null(NGlobal.MAudio.m_pBGM.clip);
        // Off at login, the music turned on in the lobby's settings (off and on again by mistake) plays the lobby's BGM.
        string log = Played(DataFolder(), 300, "--pref set=" + (0xFFFE3 & ~0x8000), "UILobbyPlayer/OpenPlayerInfoPanel@260",
            "UIPlayerInfoPanel/SettingButton@270", "UIPlayerSetting/MusicButton@280", "UIPlayerSetting/MusicButton@281",
            "UIPlayerSetting/MusicButton@282", "UIPlayerSetting/BackButton@285");
        Assert.Contains("GameServer: Setting " + 0xFFFE3, log);
        Assert.Equal("lobby", NContainerLobby.Instance.musicSource.clip.name);
    }

    // The server's day (one second long here) ends while the player is in the lobby: the timer
    // worker's next pass, a minute on, finds it passed and shows dialog 473, whose button goes back
    // to SLogin. The day's wish at the well counts no more after the day's end: logged in again, the
    // well shows none made today, and the next wish is the day's first.
    [Fact]
    public void TheDaysEndInTheLobbyLeadsBackToTheLogin()
    {
        string log = Played(DataFolder(), 2220, "server --day-seconds 1", "UILobbyMap/OpenWishingWellPanel@220",
            "UILuaWishingWell/ExchangeButton@250", "UIMessageBox/CenterButton@2060", "UILoginUI/GuestButton@2070",
            "UILoginGame/NameInput=alice@2071", "UILoginGame/LoginButton@2072", "UILobbyMap/OpenWishingWellPanel@2160");
        Assert.Contains("GameServer: the day ends in 1 s", log);
        Assert.Contains("Player: clicked " + Panels + "UIMessageBox/CenterButton", log);
        Assert.DoesNotContain("Player: no object at", log);
        Assert.Contains("GameServer: UseWishingWell CAT_CONTESTSTONE wish 1 for 10 diamonds", log);
        Assert.Equal("Exchanges today: 0, next for 10 diamonds",
            UnityEngine.GameObject.Find(Panels + "UILuaWishingWell/Info").GetComponent<UILabel>().text);
        Assert.Contains("the daily counts start again", log);
    }

    // The lobby's limited-time activity button (synced at login, ending at the player's day's end: here a day
    // of 8 s) shows its countdown label (NUICommonCountdown, the end time from Lua GetCountdownTime): a while after the lobby opens
    // it shows the seconds still left at the server's clock, not those of its start.
    [Fact]
    public void TheLimitedActivityButtonCountsDownToItsEnd()
    {
        Played(DataFolder(), 300, "server --day-seconds 8");
        string label = UnityEngine.GameObject.Find(Panels + "UILobbyMap/TimerGetHero/OpenTimerGetSupperHeroPanel/Countdown").GetComponent<UILabel>().text;
        int end = ((com.norbelio.common.proto.client.OperLimitTimeActivityInfo)NGlobal.MGame.ActivityPackage.GetOperLimitTimeActivityInfo()[0]).EndTime;
        int left = end - NGlobal.MGame.ServerTime();
        Assert.Matches("^Ends in 00:00:0[1-7]$", label);
        Assert.InRange(int.Parse(label.Substring(label.Length - 2)), left - 1, left + 1);
    }

    // The first ladder fight, back in the lobby, asks once for the push opt-in (OpenPush): its
    // confirm sets the push tags again, and the prompt seen goes to the server (SetPushState, bit 3:
    // FirstPlayPvp). Asked again, the prompt already seen opens nothing and sends nothing.
    [Fact]
    public void TheFirstLadderFightAsksOnceForPushNotifications()
    {
        string log = Played(DataFolder(), 950, "UILobbyMap/PVPButton@220",
            "UIPVPPanel/Content1/Competitors/Opponent2/FightButton@260", "UIAnylizeData/BackButton@840",
            "UIProfit/CloseButton@900", "UIMessageBox/EnterButton@910");
        Assert.Contains("GameServer: SetPushState '8'", log);
        Assert.Contains("Player: clicked " + Panels + "UIMessageBox/EnterButton", log);
        Assert.Equal(2, Count(log, "setTagsAndAlias(\"t_10_1,"));

        TextWriter console = Console.Out;
        var again = new StringWriter();
        Console.SetOut(again);
        try
        {
            NToLuaInterface.OpenManagerPush(EFirstPushState.FirstPlayPvp);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.DoesNotContain("SetPushState", again.ToString());
    }

    // The developers' login (NContainerIpHost / NUIIpHost), loaded over the started game as in the
    // editor: the server list of Config/EditorLoginConfig.txt (beside the data folder) shows the
    // entry of PlayerPrefs HostAndPort, the stand-in, and fills address, port and zone from it. A zone
    // that is not a number stops the login before anything is sent; a name and enter log in to the lobby.
    [Fact]
    public void TheIpHostSceneLogsInToAServerOfItsList()
    {
        string root = Path.Combine(Path.GetTempPath(), "caltano-iphost-" + Guid.NewGuid().ToString("N"));
        string data = Path.Combine(root, "data");
        Directory.CreateDirectory(data);
        Directory.CreateSymbolicLink(Path.Combine(data, "Resources"), ResourcesFolder());
        int port = FreePort(), httpPort = FreePort();
        Directory.CreateDirectory(Path.Combine(root, "Config"));
        File.WriteAllText(Path.Combine(root, "Config", "EditorLoginConfig.txt"), "Local@127.0.0.1@" + port + "@7\n");
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data);
        // Read once per process by the game: this run's address.
        typeof(NPersistence).GetField("_hostandprot", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "127.0.0.1:" + port);
        const string Host = "UI Root/Camera/IpHost/";
        string Opened(int frames, params string[] inputs)
        {
            var args = new List<string> { "--scene", "SMain", "--frames", frames.ToString(), "--data", data,
                "--pref", "ServerListUrl=http://127.0.0.1:" + httpPort + "/", "--pref", "MyIpUrl=http://127.0.0.1:" + httpPort + "/myip",
                "--pref", "NoticeUrl=http://127.0.0.1:" + httpPort + "/notice.txt", "--pref", "HostAndPort=127.0.0.1:" + port,
                "--open", "SIpHost@150" };
            args.AddRange(inputs);
            TextWriter console = Console.Out, errors = Console.Error;
            var log = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(log));
            Console.SetError(TextWriter.Synchronized(log));
            try
            {
                int code = Run("Player", args.ToArray());
                Assert.True(code == 0, "the player run ended with " + code + ":\n" + log);
            }
            finally
            {
                Console.SetOut(console);
                Console.SetError(errors);
            }
            return log.ToString();
        }
        string Field(string name) => UnityEngine.GameObject.Find(Host + name).GetComponent<UIInput>().value;

        Opened(160);
        Assert.Equal("Local", UnityEngine.GameObject.Find(Host + "ServerList/Label").GetComponent<UILabel>().text);
        Assert.Equal("127.0.0.1", Field("IpInput"));
        Assert.Equal(port.ToString(), Field("PortInput"));
        Assert.Equal("7", Field("ZoneIdInput"));

        string text = Opened(400, "--type", Host + "ZoneIdInput=x7@200", "--click", Host + "EnterButton@205",
            "--type", Host + "ZoneIdInput=7@210", "--type", Host + "NameInput=bob@210", "--click", Host + "EnterButton@215",
            "--until", "NContainerLobby.Instance.LoadFinish");
        string refused = text.Substring(0, text.IndexOf("Player: typed '7'"));
        Assert.Contains("Player: clicked " + Host + "EnterButton", refused);
        Assert.DoesNotContain("sendMessage : Login", refused);
        Assert.Equal(1, Count(text, "GameServer: Login from"));
        Assert.Contains("host : 127.0.0.1, port : " + port, text);
        Assert.Equal("bob", NGlobal.MGame.NickName);
        Assert.Equal(7, NGlobal.MGame.GamePackage.ZoneID);
    }

    // The Excel-XML clean-up (a developer tool): numbered tags fold into one name, a line holding an
    // empty value is blanked, and a "ditto" bolt row joins the bolt before it.
    [Fact]
    public void ExcelCleanUpFoldsTagsBlanksEmptiesAndJoinsDittoRows()
    {
        string file = Path.Combine(Path.GetTempPath(), "caltano-" + Guid.NewGuid().ToString("N") + ".xml");
        File.WriteAllText(file, "<Orb2>x</Orb2>\n<Actions/>\n\t</Bolt>\r\n\t<Bolt>\r\n\t\t<BoltName>ditto</BoltName>\n");
        NManagerExcel.ProcessData(file);
        Assert.Equal("<Orb>x</Orb>\n\n\n\n", File.ReadAllText(file));
    }

    // A new player (no intro data at login) is sent into the dream battle before the lobby: level
    // 300000 as a guide game with the four preset heroes, waiting for the first hero's shot (a drag,
    // offered a few times around the turn's start). Its end completes the dream step (50), sent with
    // the next request, and goes on to the lobby, where the level map's first visit completes intro
    // 3 (NIntroInfos) and sends UpdateUserGuide. A returning player whose intro data holds both goes
    // to the lobby and sends nothing.
    [Fact]
    public void ANewPlayerPlaysTheDreamBattleAndAReturningOneSkipsWhatIsDone()
    {
        string log = Played(DataFolder(), 840, "server --user-guide ",
            "--drag 640,200:620,360@340", "--drag 640,200:620,360@400", "--drag 640,200:620,360@460",
            "UILobbyMap/LevelMapButton@800");
        Assert.Contains("AnySDKAnalytics.startLevel Level_Id=300000", log);
        Assert.Contains("Turn 1 of phase 1: hero 0 attacks", log);
        Assert.Contains("Hand shot: dragged (-20, 160)", log);
        Assert.Contains("Level end: EBR_Win", log);
        Assert.Contains("GameServer: user guide '50,,' with ", log);
        Assert.Contains("GameServer: UpdateUserGuide '3,,50,,'", log);
        Assert.NotNull(NContainerLobby.Instance);

        log = Played(DataFolder(), 260, "server --user-guide 50,3,", "UILobbyMap/LevelMapButton@220");
        Assert.Contains("Player: clicked " + Panels + "UILobbyMap/LevelMapButton", log);
        Assert.DoesNotContain("Level_Id=300000", log);
        Assert.DoesNotContain("UpdateUserGuide", log);
    }

    // NDebugTest's "Lua" menu (a developer tool) runs Game.TestModel again and then TestModel with
    // the function name of its inspector: a global function runs, an unknown name is a Lua error.
    [Fact]
    public void TheLuaTestMenuRunsTheNamedFunction()
    {
        Played(DataFolder(), 120);
        MethodInfo menu = typeof(NDebugTest).GetMethod("Lua", BindingFlags.NonPublic | BindingFlags.Instance);
        var test = new UnityEngine.GameObject("DebugTest").AddComponent<NDebugTest>();
        // Lua errors are logged on the error stream.
        TextWriter errors = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        try
        {
            test.LuaFunctionName = "GameInit";
            menu.Invoke(test, null);
            test.LuaFunctionName = "NoSuchTest";
            menu.Invoke(test, null);
        }
        finally
        {
            Console.SetError(errors);
        }
        Assert.Equal(1, Count(log.ToString(), "TestModel: no function"));
        Assert.Contains("TestModel: no function NoSuchTest", log.ToString());
    }

    // The guild map's CSV export (a developer tool, NUIFortRoot's "GuildMapExportToCSV" menu): one
    // line per road under the road list, its forts by their names and its length, into GuildMap.csv
    // of the data folder; a file already there is left as it is.
    [Fact]
    public void TheGuildMapExportsItsRoadsOnceAsCsv()
    {
        string data = DataFolder();
        UnityEngine.PlayerLoop.Init(data);
        var root = new UnityEngine.GameObject("FortRoot").AddComponent<NUIFortRoot>();
        root.fortList = new UnityEngine.GameObject("Forts");
        root.roadList = new UnityEngine.GameObject("Roads");
        var forts = new UnityEngine.Transform[2];
        for (int i = 0; i < 2; i++)
        {
            var fort = new UnityEngine.GameObject(i == 0 ? "3" : "7");
            fort.AddComponent<NUIFortItem>();
            fort.transform.parent = root.fortList.transform;
            forts[i] = fort.transform;
        }
        var road = new UnityEngine.GameObject("Road-3-7").AddComponent<NUIFortRoad>();
        road.transform.parent = root.roadList.transform;
        road.Length = 12.5f;
        road.DrawRoad(forts[0], forts[1]);
        MethodInfo export = typeof(NUIFortRoot).GetMethod("ExportToCSV", BindingFlags.NonPublic | BindingFlags.Instance);
        export.Invoke(root, null);
        road.Length = 20f;
        export.Invoke(root, null);
        Assert.Equal("ROAD_ID, POINT_ID_1, POINT_ID_2, DISTANCE\n1, 3, 7, 12.5\n",
            File.ReadAllText(Path.Combine(data, "GuildMap.csv")).Replace("\r\n", "\n"));
    }

    // The client overrides of a developer's NModClient ("Change" menu): version, server list address,
    // channel, zone, language and device type, each where the game reads it. Its values are put back
    // through the same menu.
    [Fact]
    public void TheModClientOverridesServerChannelZoneLanguageAndDevice()
    {
        UnityEngine.PlayerLoop.Init(DataFolder());
        MethodInfo change = typeof(NModClient).GetMethod("Change", BindingFlags.NonPublic | BindingFlags.Instance);
        var mod = new UnityEngine.GameObject("ModClient").AddComponent<NModClient>();
        var game = new NManagerGame();
        var package = new NDataGamePackage();
        var saved = (NGameConfig.Version, (string)typeof(NGameConfig).GetField("m_serverIpConfig", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null),
            NManagerPlatform.PlatformImpl.ChannelId(), package.ZoneID, NGameConfig.Language, game.DeviceType);
        mod.Version = "9.9.9";
        mod.ServerUrl = "http://127.0.0.1:1";
        mod.ChannelId = "500034";
        mod.ServerId = 7;
        mod.Language = ESystemLanguage.German;
        mod.DeviceType = com.norbelio.common.proto.client.EDeviceType.iOS;
        change.Invoke(mod, null);
        try
        {
            Assert.Equal("9.9.9", NGameConfig.Version);
            Assert.Equal("http://127.0.0.1:1/serverlist/api/queryList", NGameConfig.ServerInfoUrl);
            Assert.Equal("500034", NManagerPlatform.PlatformImpl.ChannelId());
            Assert.Equal(7, package.ZoneID);
            Assert.Equal(ESystemLanguage.German, NGameConfig.Language);
            Assert.Equal(com.norbelio.common.proto.client.EDeviceType.iOS, game.DeviceType);
        }
        finally
        {
            (mod.Version, mod.ServerUrl, mod.ChannelId, mod.ServerId, mod.Language, mod.DeviceType) = saved;
            change.Invoke(mod, null);
        }
    }
}
