using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using com.norbelio.common.proto.client;
using Xunit;
using static PlayerRun;

// The hero and inventory jobs from the lobby, played by the host against the server stand-in.
public class HeroesTests
{
    private const string CardInfo = "UICardInfo/";
    private const string AddExpHero = "UIAddExp/Heroes/Table/Cell0/Hero0@";

    // The text of the game's last tip bubble.
    private static string TipText()
    {
        object tips = typeof(NViewContainerBase).GetField("m_tips", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .GetValue(NViewContainerBase.Instance);
        return ((UnityEngine.Component)tips).GetComponentsInChildren<UILabel>(true)[0].text;
    }

    // The texts of the game's message box, when it shows.
    private static string MessageText()
    {
        object box = typeof(NViewContainerBase).GetField("_message", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .GetValue(NViewContainerBase.Instance);
        UnityEngine.GameObject go = ((UnityEngine.Component)box).gameObject;
        if (!go.activeSelf) return string.Empty;
        string text = string.Empty;
        foreach (UILabel label in go.GetComponentsInChildren<UILabel>(true)) text += label.text + "\n";
        return text;
    }

    private static int Count(string log, string text)
    {
        return Regex.Matches(log, Regex.Escape(text)).Count;
    }

    // The card tab, hero 1001's card, five exp potions on it (a sixth tap finds none and shows the
    // tip), five skill ups (A, F, J, P, A) that go out as one SkillUp when the card info closes, a potion
    // bought (BuyExpConsumeItem, NToLuaInterface.RequestBuyItem) for its RMB_VALUE, 60 of the 100 diamonds, a
    // second refused for the diamonds (the top-up dialog), a star
    // up with its result panel, and a second star up that lacks stones and shows the tip.
    [Fact]
    public void CardGrowsByExpSkillsAndStarFromTheCardPackage()
    {
        string log = Logged(DataFolder(), "alice", null, 690,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@240",
            CardInfo + "AddExpButton@260", AddExpHero + "280", AddExpHero + "300", AddExpHero + "320",
            AddExpHero + "340", AddExpHero + "360", AddExpHero + "380", "UIAddExp/ReturnButton@400",
            CardInfo + "SkillA@430", CardInfo + "SkillF@435", CardInfo + "SkillJ@440", CardInfo + "SkillP@445",
            CardInfo + "SkillA@450", CardInfo + "BuyExpButton@460", CardInfo + "BuyExpButton@465", CardInfo + "StarUpButton@470", "UIStarUp/NextButton@500",
            "UIStarUp/NextButton@510", CardInfo + "StarUpButton@530", CardInfo + "ReturnButton@550");

        Assert.Contains("GameServer: UseConsumeItem item=880010 count=5 card=1 left=0", log);
        Assert.Equal(1, Count(log, "GameServer: UseConsumeItem item="));
        Assert.Contains("GameServer: BuyExpConsumeItem item=880010 count=1 held=1 rmb=40", log);
        Assert.Contains("GameServer: BuyExpConsumeItem refused with error 2", log);
        Assert.Contains("Not enough diamonds. Top up now?", MessageText());
        Assert.Equal(1, NGlobal.MGame.StuffInfoPackage.ItemCount(880010));
        Assert.Contains("GameServer: SkillUp card=1 count=5 skills=3,2,2,2", log);
        Assert.Equal(1, Count(log, "GameServer: SkillUp card="));
        Assert.Contains("GameServer: StarUp card=1 star=2 stones left=5", log);
        Assert.Equal(1, Count(log, "GameServer: StarUp card="));

        OwnedCardInfo card = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1001);
        Assert.Equal(4, card.Level);
        Assert.Equal(750, card.Exp);
        Assert.Equal(2, card.Star);
        Assert.Equal(3, card.Skill1Level);
        Assert.Equal("Not enough items.", TipText());
    }

    // The hero selection opened once (the level's team of the three heroes), then the card package's first
    // card, hero 1004, whose stones are enough to summon it: the dialog asks for its gold, the confirm sends
    // CallCard, and the new hero's panel shows its model and texts. The selection opened again in the same session
    // (its team kept from the first) lists the new hero and opens the fourth slot: the hero picked, the start sends
    // the four. The same player logs in again to the lobby with hero 1004's weapons (NSysWeaponActorConfig), takes
    // the new hero's picture as the avatar (its own tile, the fourth), and the new hero's card opens its weapon (its
    // item's row in NSysItemInfos).
    [Fact]
    public void HeroIsSummonedFromItsStones()
    {
        string data = DataFolder();
        int port = FreePort(), httpPort = FreePort();
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data);
        string log = InProcess(HostOptions(data, httpPort, "alice", 560,
            new[] { "UILobbyMap/LevelMapButton@220", "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@250", "UILevelInfo/StartButton@280",
                "UILobbyMenu/CardTab@310", "UICardPackage/Cards/Table/Cell0/Card0@330", "UIMessageBox/EnterButton@350",
                "UIGetNewActor/CloseButton@370", "UILobbyMenu/HomeButton@390", "UILobbyMap/LevelMapButton@400",
                "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@420", "UILevelInfo/StartButton@440",
                "UISelectActor/ActorList/Table/Cell0(Clone)/Item3@470", "UISelectActor/GotoButton@490" }));

        Assert.Contains("GameServer: CallCard actor=1004 card=4 gold=500", log);
        Assert.NotNull(NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1004));
        Assert.Null(NGlobal.MActor.CardInfoPackage.GetWantedCardInfo(1004));
        Assert.Equal(1, Count(log, "GameServer: PlayerTeam from user"));
        Assert.Contains("GameServer: LevelStart level=10101 cards=4", log);
        foreach (string key in new[] { "529", "2602", "11004" }) Assert.DoesNotContain("TextByKeyAndValue : " + key + " is not find", log);
        foreach (string table in new[] { "NSysActorStarConfig", "NSysExtraPropertyInfo", "NSysExtraPropertyConfig", "NSysItemConfigs",
            "NSysWeaponQualityProperty", "NSysWeaponRankProperty", "NSysWeaponRankSolution", "NSysWeaponStarProperty" })
            Assert.DoesNotContain("Load CSV Error Path : Text/" + table + ".bytes", log);

        log = InProcess(HostOptions(data, httpPort, "alice", 330,
            new[] { "UILobbyPlayer/OpenPlayerInfoPanel@220", "UIPlayerInfoPanel/ChangeIconButton@230", "UILuaChangeIcon/Icons/Icon3@240",
                "UILobbyMenu/CardTab@250", "UICardPackage/Cards/Table/Cell0/Card3@270", CardInfo + "WeaponButton@290" }));
        Assert.Contains("GameServer: UpdateUserIcon icon=1004 ", log);
        Assert.Equal("1004", NGlobal.MGame.IconName);
        Assert.DoesNotContain("create weaponItem failed", log);
        Assert.DoesNotContain("NEquipDataInfo CheckData Error", log);
        Assert.NotNull(NGlobal.MGame.WeaponPackage.GetWeaponItemByActorIdAndType(1004, WeaponType.SpecialWeapon));
        Assert.Equal("Quality 10", UnityEngine.GameObject.Find(Panels + "UIMainWeapon/Quality").GetComponent<UILabel>().text);
    }

    // A hero with no weapons (hero 1003 has no NSysWeaponActorConfig rows) does not stop the login: the
    // weapon package counts it as not at max star, and the lobby loads.
    [Fact]
    public void HeroWithoutWeaponsLogsInToTheLobby()
    {
        string weapons = string.Join("\n", System.IO.File.ReadAllLines(System.IO.Path.Combine(ResourcesFolder(), "Text", "NSysWeaponActorConfig.bytes"))
            .Where(row => !row.Contains("@1003@")));
        Logged(DataFolder(("NSysWeaponActorConfig", weapons)), "alice", "NContainerLobby.Instance.LoadFinish", 300);

        Assert.NotNull(NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1003));
        Assert.Null(NGlobal.MGame.WeaponPackage.GetWeaponItemByActorIdAndType(1003, WeaponType.SpecialWeapon));
        Assert.Equal(0, NGlobal.MGame.WeaponPackage.GetMaxStarActorCount());
    }

    // Hero 1001 wears no equipment, so its quality up shows the tip and sends nothing; hero 1002
    // wears its six items: QualityUp, the items fly to the card (UICardQualityUp), then the result panel.
    // Hero 1001's first extra property (NToLuaInterface.RequestExtraPropertyLevelUp) rises to its RANK_LIMIT 2
    // for its NSysExtraPropertyConfig stones and gold; a third tap shows the tip, nothing sent.
    [Fact]
    public void QualityRisesOnceAllSixItemsAreWorn()
    {
        string log = Logged(DataFolder(), "alice", null, 570,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@240", CardInfo + "QualityUpButton@260",
            CardInfo + "ExtraPropertyButton@280", CardInfo + "ExtraPropertyButton@300", CardInfo + "ExtraPropertyButton@320",
            CardInfo + "ReturnButton@330", "UICardPackage/Cards/Table/Cell0(Clone)/Card2@350",
            CardInfo + "QualityUpButton@370", "UIQualityUp/NextButton@430");

        Assert.Equal(1, Count(log, "GameServer: QualityUp card="));
        Assert.Contains("GameServer: QualityUp card=2 quality=20", log);
        Assert.Equal(20, NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1002).Quality);
        Assert.Equal(10, NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1001).Quality);
        Assert.True(UnityEngine.GameObject.Find(Panels + "UIQualityUp/Second").activeSelf);
        Assert.Equal(2, Count(log, "GameServer: LevelUpExtraProperty card="));
        Assert.Contains("GameServer: LevelUpExtraProperty card=1 property=1 rank=1 stones left=14 gold=900", log);
        Assert.Contains("GameServer: LevelUpExtraProperty card=1 property=1 rank=2 stones left=12 gold=700", log);
        Assert.Equal(2, NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1001).ExtraProperty1Level);
        Assert.Equal("This property has reached its rank cap.", TipText());
    }

    // The consume tab, the first consumable (ten talent items) used once (the panel's count follows); the stuff tab, the first item (three swords): its sell panel, one more,
    // sell, which leaves one; then the chip tab, the chips and their compose panel: two free chips
    // (CHIP_TYPE 3) compose a sword, and the chips' count follows.
    [Fact]
    public void ItemsAreUsedAndSoldAndChipsComposed()
    {
        string log = Logged(DataFolder(), "alice", null, 560,
            "UILobbyMenu/ConsumeTab@220", "UIConsumePackage/Stuffs/Table/Cell0/Stuff0@240",
            "UIConsumePackage/Info/Stuff/UseButton@260", "UILobbyMenu/StuffTab@280",
            "UIStuffPackage/Info/Stuff/SellButton@300", "UISoldPanel/AddButton@320", "UISoldPanel/SellButton@340",
            "UIStuffPackage/Tabs/ChipTab@360", "UIStuffPackage/Stuffs/Table/Cell0/Stuff0@380",
            "UIStuffPackage/Info/Stuff/ComposeButton@400", "UIComposePanel/ComposeButton@420");

        Assert.Contains("GameServer: UseConsumeItem item=880071 count=1 card=0 left=9", log);
        Assert.Equal(9, NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(880071).Count);
        Assert.Contains("GameServer: SellPlayerItem item=10001 count=2 left=1 gold=1100", log);
        Assert.Equal(1100, NGlobal.MGame.playerInfo.Gold);
        Assert.Contains("GameServer: ComposeChipItem chip=21001 count=2 left=2 item=10001 held=2 gold=1100", log);
        Assert.Equal(2, NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(10001).Count);
        Assert.Equal(2, NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(21001).Count);
        UnityEngine.Transform panels = UnityEngine.GameObject.Find("UI Root/Camera/Panels").transform;
        Assert.Contains("9", panels.Find("UIConsumePackage/Info/Stuff/Have").GetComponent<UILabel>().text);
        Assert.Contains("2", panels.Find("UIStuffPackage/Info/Stuff/Have").GetComponent<UILabel>().text);
        Assert.Equal("Composed successfully.", TipText());
    }

    // The talent tab; one point (100 gold and a talent item), all the points up to the quality's cap
    // of three (two more), one more at the cap, which shows the tip and sends nothing, and the advance to
    // quality 2 (500 gold, five items), back to rank 0; a quick point there (200 gold, the last two items).
    // Another quick point, without the gold, is refused for it (11): the game's text says so.
    [Fact]
    public void TalentPointsAreAddedToTheCapThenTheTalentAdvances()
    {
        string log = Logged(DataFolder(), "alice", null, 460, "UILobbyMenu/TalentTab@220",
            "UILuaTalent/AddPointButton@240", "UILuaTalent/AddAllButton@260", "UILuaTalent/AddPointButton@280",
            "UILuaTalent/AdvanceButton@300", "UILuaTalent/QuickAddPointButton@320", "UILuaTalent/QuickAddPointButton@340");

        Assert.Contains("GameServer: TalentAddPoint talent=890001 rank=1 gold=900", log);
        Assert.Contains("GameServer: TalentAddAllPoint talent=890001 rank=3 gold=700", log);
        Assert.Equal(1, Count(log, "GameServer: TalentAddPoint talent="));
        Assert.Contains("GameServer: TalentAdvanced talent=890001 quality=2 gold=200", log);
        Assert.Contains("GameServer: TalentQuickAddPoint talent=890001 rank=1 gold=0 rmb=100", log);
        Assert.Contains("GameServer: TalentQuickAddPoint refused with error 11", log);
        Assert.Equal("Not enough gold.", UnityEngine.GameObject.Find(Panels + "UIMessageBox/ScrollView/Content").GetComponent<UILabel>().text);
        PlayerTalentInfo0 talent = NGlobal.MGame.TalentPackage.GetPlayerTalentInfoBySysTalentID(890001);
        Assert.Equal(2, talent.Quality);
        Assert.Equal(1, talent.Rank);
        Assert.Null(NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(880071));
        Assert.Equal("Quality 2", UnityEngine.GameObject.Find(Panels + "UILuaTalent/Quality").GetComponent<UILabel>().text);
        Assert.Equal("Not enough items.", TipText());
    }

    // Hero 1001's card, its weapon (UIMainWeapon); a quality up takes two of the three swords and
    // 100 gold and raises the special weapon from quality 10 to 20 (its bonuses: the row of quality 10, Lua
    // PreQuality); the next one asks for two swords
    // again, the weapon package finds one (Lua GetRewardItemCurrentCount): the tip, nothing sent.
    [Fact]
    public void WeaponQualityRisesWhileItsMaterialsAreHeld()
    {
        string log = Logged(DataFolder(), "alice", null, 440,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@240", CardInfo + "WeaponButton@260",
            "UIMainWeapon/QualityUpButton@280", "UIMainWeapon/QualityUpButton@300");

        Assert.Equal(1, Count(log, "GameServer: WeaponQualityUp actor="));
        Assert.DoesNotContain("WeaponQualityUp refused", log);
        Assert.Contains("GameServer: WeaponQualityUp actor=1001 item=40001 quality=10 -> 20 gold=900", log);
        Assert.Equal(20, NGlobal.MGame.WeaponPackage.GetWeaponItemByActorIdAndType(1001, WeaponType.SpecialWeapon).Quality);
        Assert.Equal(1, NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(10001).Count);
        Assert.Equal(900, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal("Quality 20", UnityEngine.GameObject.Find(Panels + "UIMainWeapon/Quality").GetComponent<UILabel>().text);
        Assert.Equal("Bonuses 3", UnityEngine.GameObject.Find(Panels + "UIMainWeapon/Property").GetComponent<UILabel>().text);
        Assert.Equal("Not enough items.", TipText());
    }

    // The VIP daily award gives a second rune 50001 (NSysVipAward); hero 1004 is summoned and takes an exp
    // potion, which puts it first of the heroes. The lobby map's rune button (Lua OpenMainRunePanel); one of the
    // two runes goes into hero 1004's first slot (RunePutActor, NSysRuneOpenSlot); a second put finds no slot
    // that can take a rune: the tip, nothing sent. The other covers it (NToLuaInterface.RequestCoverRune): the
    // first comes back. A quick level up (RequestQuickRuneLevelUpRPC) buys the 100 exp to rank 2 as one rune
    // strength material (880120, 10 diamonds); at the top rank the next shows the tip, nothing sent.
    [Fact]
    public void RuneIsPutOnAHeroWhileASlotCanTakeIt()
    {
        string log = Logged(DataFolder(), "alice", null, 520,
            "UILobbyMap/OpenVipPrivileges@220", "UILuaVIPPanel/DailyAwardButton@240", "UILuaCommonReward/OkButton@260",
            "UILobbyMenu/CardTab@270", "UICardPackage/Cards/Table/Cell0/Card0@280", "UIMessageBox/EnterButton@290",
            "UIGetNewActor/CloseButton@300", "UICardPackage/Cards/Table/Cell0(Clone)/Card3@320", CardInfo + "AddExpButton@335",
            "UIAddExp/Heroes/Table/Cell0(Clone)/Hero1@350", "UIAddExp/ReturnButton@365", "UILobbyMenu/HomeButton@380",
            "UILobbyMap/RuneButton@395", "UILuaMainRune/PutButton@420", "UILuaMainRune/PutButton@440", "UILuaMainRune/CoverButton@455",
            "UILuaMainRune/QuickLevelUpButton@470", "UILuaMainRune/QuickLevelUpButton@485");

        Assert.Contains("GameServer: UseConsumeItem item=880010 count=1 card=4 left=4", log);
        Assert.DoesNotContain("Rune slot info is not filled", log);
        Assert.Equal(2, Count(log, "GameServer: RunePutActor actor="));
        Assert.DoesNotContain("RunePutActor refused", log);
        Assert.Contains("GameServer: RunePutActor actor=1004 slot=10/1 rune=50001 left=1", log);
        Assert.Contains("GameServer: RunePutActor actor=1004 slot=10/1 rune=50001 left=1 covered=50001", log);
        Assert.Equal(1, NGlobal.MGame.StuffInfoPackage.ItemCount(50001));
        Assert.Equal(50001, NGlobal.MGame.RunePackage.GetRuneInfo(1004, 10, 1).ItemId);
        Assert.Equal("Rune 50001", UnityEngine.GameObject.Find(Panels + "UILuaMainRune/Slot").GetComponent<UILabel>().text);
        Assert.Equal(1, Count(log, "GameServer: QuickRuneLevelUp actor="));
        Assert.Contains("GameServer: QuickRuneLevelUp actor=1004 slot=10/1 rune=50001 bought=880120x1 exp=100 rank=2 rmb=90", log);
        Assert.Equal("Rank 2", UnityEngine.GameObject.Find(Panels + "UILuaMainRune/Rank").GetComponent<UILabel>().text);
        Assert.Equal("This rune has reached its top rank.", TipText());
    }

    private static object Field(Player player, string name)
    {
        return typeof(Player).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(player);
    }

    // A player who cleared level 10101 twenty times (20 exp each: level 5 at 400, NPlayerRankInfos; its
    // team's cards level 3, NSysActorRank), hero 1002's weapon (rank 1, its quality's cap 3): a rank up for 100
    // gold (NSysWeaponRankConsume) to rank 2, a quick rank up to the cap, 3; the next shows the tip, nothing sent.
    // Its holy stone takes three exp items (100 exp each; the VIP daily award's, NSysVipAward) for 300 gold to
    // rank 3 (NSysWeaponRankSolution).
    [Fact]
    public void WeaponRankRisesToThePlayersLevel()
    {
        NextPlayer(player =>
        {
            for (int i = 0; i < 20; i++)
                player.LevelEnd(LevelEndRequest.CreateBuilder().SetLevelId(10101).SetLevelClear(true).SetTotalCount(5).Build());
        });
        string log = Logged(DataFolder(), "alice", null, 500,
            "UILobbyMap/OpenVipPrivileges@220", "UILuaVIPPanel/DailyAwardButton@240", "UILuaCommonReward/OkButton@260",
            "UILobbyMenu/CardTab@280", "UICardPackage/Cards/Table/Cell0/Card2@300", CardInfo + "WeaponButton@320",
            "UIMainWeapon/RankUpButton@340", "UIMainWeapon/QuickRankUpButton@360", "UIMainWeapon/RankUpButton@380",
            "UIMainWeapon/StoneRankUpButton@400");

        Assert.Equal(5, NGlobal.MGame.playerInfo.Level);
        Assert.Equal(3, NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1001).Level);
        Assert.Equal(2, Count(log, "GameServer: WeaponRankUp actor="));
        Assert.Contains("GameServer: WeaponRankUp actor=1002 item=40001 rank=2 gold=3400", log);
        Assert.Contains("GameServer: WeaponQuickRankUp actor=1002 item=40001 rank=3 gold=3300", log);
        Assert.Contains("GameServer: WeaponRankUp actor=1002 item=40002 exp=300 rank=3 gold=3000", log);
        Assert.Equal(3, NGlobal.MGame.WeaponPackage.GetWeaponItemByActorIdAndType(1002, WeaponType.SpecialWeapon).Rank);
        Assert.Equal(3, NGlobal.MGame.WeaponPackage.GetWeaponItemByActorIdAndType(1002, WeaponType.HolyStone).Rank);
        Assert.Equal(3000, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal(0, NGlobal.MGame.StuffInfoPackage.ItemCount(880110));
        Assert.Equal("Rank 3", UnityEngine.GameObject.Find(Panels + "UIMainWeapon/Rank").GetComponent<UILabel>().text);
        Assert.Equal("The weapon has reached its rank cap.", TipText());
    }

    // Hero 1001's weapon, a star up for a sword and 100 gold (NSysWeaponStarConsume) to star 1; the
    // next star asks for three swords, the player holds two: the tip, nothing sent.
    [Fact]
    public void WeaponStarRisesWhileItsMaterialsAreHeld()
    {
        string log = Logged(DataFolder(), "alice", null, 440,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@240", CardInfo + "WeaponButton@260",
            "UIMainWeapon/StarUpButton@280", "UIMainWeapon/StarUpButton@300");

        Assert.Equal(1, Count(log, "GameServer: WeaponStarUp actor="));
        Assert.Contains("GameServer: WeaponStarUp actor=1001 item=40001 star=1 gold=900", log);
        Assert.Equal(1, NGlobal.MGame.WeaponPackage.GetWeaponItemByActorIdAndType(1001, WeaponType.SpecialWeapon).Star);
        Assert.Equal(2, NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(10001).Count);
        Assert.Equal("Star 1", UnityEngine.GameObject.Find(Panels + "UIMainWeapon/Star").GetComponent<UILabel>().text);
        Assert.Equal("Not enough items.", TipText());
    }

    // The weapon panel's exchange (Lua OpenExchangeOfAwakeTicketPanel(1)): three of the four sword
    // chips for a sword (NSysItemExchange); the reply replaces the bag; a second exchange lacks chips:
    // the tip, nothing sent.
    [Fact]
    public void TicketExchangeTakesItsCostWhileItIsHeld()
    {
        string log = Logged(DataFolder(), "alice", null, 460,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@240", CardInfo + "WeaponButton@260",
            "UIMainWeapon/ExchangeButton@280", "UILuaExchangeOfAwakeTicketPanel/ExchangeButton@300",
            "UILuaExchangeOfAwakeTicketPanel/ExchangeButton@320");

        Assert.Equal(1, Count(log, "GameServer: ItemExchange type="));
        Assert.Contains("GameServer: ItemExchange type=1 id=1 got=10001 count=4 cost=21001 left=1", log);
        Assert.Equal(4, NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(10001).Count);
        Assert.Equal(1, NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(21001).Count);
        Assert.Equal("Held 1", UnityEngine.GameObject.Find(Panels + "UILuaExchangeOfAwakeTicketPanel/Held").GetComponent<UILabel>().text);
        Assert.Equal("Not enough items.", TipText());
    }

    // The rune put into the first hero's slot levels up with the other held rune as its material
    // (RETURN_EXP 100) to rank 2, its top rank in NSysRuneAttr; a second level up: the tip, nothing sent.
    [Fact]
    public void RuneLevelsUpToItsTopRank()
    {
        string log = Logged(DataFolder(), "alice", null, 440,
            "UILobbyMap/RuneButton@220", "UILuaMainRune/PutButton@250", "UILuaMainRune/LevelUpButton@270",
            "UILuaMainRune/LevelUpButton@300");

        Assert.Equal(1, Count(log, "GameServer: RuneLevelUp actor="));
        Assert.Contains("GameServer: RuneLevelUp actor=1001 slot=10/1 rune=50001 exp=100 rank=2", log);
        Assert.Equal(2, NGlobal.MGame.RunePackage.GetRuneInfo(1001, 10, 1).Rank);
        Assert.Equal(0, NGlobal.MGame.StuffInfoPackage.ItemCount(50002));
        Assert.Equal("Rank 2", UnityEngine.GameObject.Find(Panels + "UILuaMainRune/Rank").GetComponent<UILabel>().text);
        Assert.Equal("This rune has reached its top rank.", TipText());
    }

    // The rune panel's appraisal (Lua OpenCheckupRunePanel(0), quality 20): the one unappraised rune
    // gives rune 50002 (RuneCheckUpResult), shown by UIGetCheckupResult over it; a second appraisal finds
    // none left: the tip, nothing sent.
    [Fact]
    public void UnappraisedRuneIsAppraisedWhileOneIsHeld()
    {
        string log = Logged(DataFolder(), "alice", null, 430,
            "UILobbyMap/RuneButton@220", "UILuaMainRune/CheckupButton@240", "UIRuneCheckup/CheckupButton@260",
            "UIRuneCheckup/CheckupButton@290");

        Assert.Equal(1, Count(log, "GameServer: RuneCheckUpResult item="));
        Assert.Contains("GameServer: RuneCheckUpResult item=50101 num=1 left=0 rune=50002 count=2", log);
        Assert.Equal(2, NGlobal.MGame.StuffInfoPackage.ItemCount(50002));
        Assert.Equal("Runes 50002", UnityEngine.GameObject.Find(Panels + "UIGetCheckupResult/Runes").GetComponent<UILabel>().text);
        Assert.Equal("Unappraised 0", UnityEngine.GameObject.Find(Panels + "UIRuneCheckup/Count").GetComponent<UILabel>().text);
        Assert.Equal("Not enough items.", TipText());
    }

    // Hero 1001's card: its first slot's sword is equipped (UIEquipment, EquipItem); its second slot's
    // item needs hero level 5: the tip, nothing sent; the one-key equip, once its preview names the two swords
    // left (OnePieceEquipItemPre), fills the slots they can (OnePieceEquipItem: 3 and 4).
    [Fact]
    public void ItemsAreEquippedOneByOneAndAtOnce()
    {
        string log = Logged(DataFolder(), "alice", null, 680,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@260", CardInfo + "Equip1@300",
            "UIEquipment/EquipButton@340", "UIEquipment/ReturnButton@380", CardInfo + "Equip2@400",
            "UIEquipment/EquipButton@440", "UIEquipment/ReturnButton@480", CardInfo + "OneKeyEquipButton@520");

        Assert.Contains("GameServer: EquipItem card=1 seq=1 item=10001 left=2", log);
        Assert.Equal(1, Count(log, "GameServer: EquipItem card="));
        Assert.Contains("GameServer: OnePieceEquipItemPre card=1 items=10001x2 gold=0", log);
        Assert.Contains("GameServer: OnePieceEquipItem card=1 seqs=3,4 worn=1,3,4", log);
        Assert.Equal(new[] { 1, 3, 4 }, NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1001).EquipedItemSeq.SeqList);
        Assert.Equal(0, NGlobal.MGame.StuffInfoPackage.ItemCount(10001));
        Assert.Equal("Equips 1 3 4", UnityEngine.GameObject.Find(Panels + "UICardInfo/Equips").GetComponent<UILabel>().text);
        Assert.Equal("Reach hero level 5 to equip this.", TipText());
    }

    // Hero 1001's quick equip while swords are held: the card package says the bag can fill its
    // slots: the tip, nothing sent. Three chips go for a sword (the weapon panel's exchange), the one-key
    // equip wears the four swords, the one chip left composes nothing: the quick equip buys the sixth
    // slot's sword for 20 diamonds (RMB_VALUE).
    [Fact]
    public void QuickEquipBuysWhatTheBagCannotFill()
    {
        string log = Logged(DataFolder(), "alice", null, 540,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@240", CardInfo + "QuickEquipButton@260",
            CardInfo + "WeaponButton@280", "UIMainWeapon/ExchangeButton@300", "UILuaExchangeOfAwakeTicketPanel/ExchangeButton@320",
            "UILuaExchangeOfAwakeTicketPanel/ReturnButton@340", "UIMainWeapon/ReturnButton@360", CardInfo + "OneKeyEquipButton@380",
            CardInfo + "QuickEquipButton@400");

        Assert.Equal(1, Count(log, "GameServer: QuickEquipItem card="));
        Assert.Contains("GameServer: OnePieceEquipItem card=1 seqs=1,3,4,5 worn=1,3,4,5", log);
        Assert.Contains("GameServer: QuickEquipItem card=1 bought=6 worn=1,3,4,5,6 rmb=80", log);
        Assert.Equal(new[] { 1, 3, 4, 5, 6 }, NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1001).EquipedItemSeq.SeqList);
        Assert.Equal(80, NGlobal.MGame.playerInfo.Rmb);
        Assert.Equal("Equips 1 3 4 5 6", UnityEngine.GameObject.Find(Panels + "UICardInfo/Equips").GetComponent<UILabel>().text);
        Assert.Equal("Nothing to buy: the bag can fill the empty slots.", TipText());
    }

    // A player with no diamonds, swords, chips or helms: hero 1001's quick equip would buy five swords;
    // the server refuses with RMB_NOT_ENOUGH and the game shows its top-up dialog; the card is as it was.
    // The helm's slot (no helm, its compose lacks its Dragon Scale) opens the compose part; its material, the
    // scale, opens the scale's compose of two materials, whose quick buy (Lua Panel_QuickItemClick) buys them
    // for their RMB_VALUE (0 diamonds); the part then shows its compose button (nothing left to buy), which
    // makes the scale (ComposeItem), and the part goes back to the helm, made of the scale.
    [Fact]
    public void QuickEquipWithoutTheDiamondsShowsTheTopUpDialog()
    {
        NextPlayer(player =>
        {
            lock (Field(player, "m_lock"))
            {
                typeof(Player).GetField("m_rmb", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(player, 0);
                ((List<StuffInfo>)Field(player, "m_stuff")).RemoveAll(stuff => stuff.ItemId == 10001 || stuff.ItemId == 21001 || stuff.ItemId == 10002);
            }
        });
        string log = Logged(DataFolder(), "alice", null, 420,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@240", CardInfo + "QuickEquipButton@260",
            CardInfo + "Equip2@290", "UIEquipment/RuleButton@320", "UIEquipment/ComposePanel/Stuff0@335",
            "UIEquipment/ComposePanel/QuickBuyButton@350", "UIEquipment/ComposePanel/ComposeButton@370",
            "UIEquipment/ComposePanel/ComposeButton@390");

        Assert.Contains("GameServer: QuickEquipItem refused with error 2", log);
        Assert.DoesNotContain("GameServer: QuickEquipItem card=", log);
        Assert.Empty(NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1001).EquipedItemSeq.SeqList);
        Assert.Contains("Not enough diamonds. Top up now?", MessageText());
        Assert.Contains("GameServer: QuickBuyItem item=30003 bought=30001x1,30002x1 rmb=0", log);
        Assert.Equal(1, Count(log, "GameServer: QuickBuyItem item="));
        Assert.Contains("GameServer: ComposeItem item=30003 held=1 used=30001,30002 gold=900", log);
        Assert.Contains("GameServer: ComposeItem item=10002 held=1 used=30003 gold=800", log);
        Assert.Equal(0, NGlobal.MGame.StuffInfoPackage.ItemCount(30003));
        Assert.Equal(1, NGlobal.MGame.StuffInfoPackage.ItemCount(10002));
        Assert.Equal("Item composed.", TipText());
    }

    // The quick equip's refusal for lack of diamonds changes nothing: the held swords stay in the bag,
    // the slots empty, the diamonds as they were.
    [Fact]
    public void QuickEquipRefusedForDiamondsChangesNothing()
    {
        Player player = new Player(FreePort(), DataFolder());
        typeof(Player).GetField("m_rmb", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(player, 30);

        Assert.Equal((int)ErrorCode.RMB_NOT_ENOUGH, Assert.Throws<RpcRefused>(() => player.QuickEquipItem(1)).Code);
        Assert.Equal(3, player.StuffInfos().OwnedStuffInfoList.First(s => s.ItemId == 10001).Count);
        Assert.Equal(30, player.PlayerInfo().Rmb);
        Assert.Empty(player.CommonUserData(LevelType.NORMAL).CardInfos.OwnedCardInfoList.First(c => c.Id == 1).EquipedItemSeq.SeqList);
    }

    // The compose is refused with the game's codes: without its material (55), and with it but short of
    // the COMPOSE_GOLD (11); the bag stays as it was.
    [Fact]
    public void ComposeIsRefusedWithoutItsMaterialOrGold()
    {
        Player player = new Player(FreePort(), DataFolder());
        Assert.Equal(55, Assert.Throws<RpcRefused>(() => player.ComposeItem(10002)).Code);
        player.QuickBuyItem(10002);
        typeof(Player).GetField("m_gold", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(player, 99);

        Assert.Equal(11, Assert.Throws<RpcRefused>(() => player.ComposeItem(10002)).Code);
        Assert.Equal(1, player.StuffInfos().OwnedStuffInfoList.First(s => s.ItemId == 30003).Count);
        Assert.Equal(3, player.StuffInfos().OwnedStuffInfoList.First(s => s.ItemId == 10002).Count);
    }

    // A VIP 1 player with no skill points, the next due 10 s after the server starts: after a wait the
    // client and the server have both counted it back, and skill A takes it (SkillUp at once, none left); skill
    // J then only shows the tip. The buy button (NEventBuySkillPoint) asks the day's first
    // price (SysPurchaseConfig TYPE 2: 10 diamonds) and BuySkillPoint fills the points to the cap; skill F takes
    // one (SkillUp at once, 9 left); a second purchase costs the second row's 20.
    [Fact]
    public void SkillPointsComeBackAndAreBought()
    {
        NextPlayer(player =>
        {
            lock (Field(player, "m_lock"))
            {
                SetField(player, "m_skillFullTime", Player.NowSeconds() + 9 * 300 + 10);
                SetField(player, "m_vipLevel", 1);
            }
        });
        string log = Logged(DataFolder(), "alice", null, 350,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@240", "--pause 250:10", CardInfo + "SkillA@260",
            CardInfo + "SkillJ@270", CardInfo + "BuySkillPointButton@280", "UIMessageBox/EnterButton@290", CardInfo + "SkillF@310",
            CardInfo + "BuySkillPointButton@320", "UIMessageBox/EnterButton@330");

        Assert.Contains("GameServer: SkillUp card=1 count=1 skills=2,1,1,1 gold=900 points=0", log);
        Assert.DoesNotContain("SkillUp refused", log);
        Assert.Contains("GameServer: BuySkillPoint cost=10 bought=1 points=10 rmb=90", log);
        Assert.Contains("GameServer: SkillUp card=1 count=1 skills=2,2,1,1 gold=800 points=9", log);
        Assert.Contains("GameServer: BuySkillPoint cost=20 bought=2 points=10 rmb=70", log);
        Assert.Equal(2, Count(log, "GameServer: SkillUp card="));
        Assert.Equal(10, NGlobal.MGame.syncSkill.SkillPoint);
        Assert.Equal(70, NGlobal.MGame.playerInfo.Rmb);
        Assert.Equal("Skill points: 10 (full)", UnityEngine.GameObject.Find("UI Root/Camera/Panels/UICardInfo/SkillPoints").GetComponent<UILabel>().text);
        Assert.Equal("No skill points left.", TipText());
    }

    // A VIP 0 player with no skill points: the buy button's confirm shows the VIP dialog (text 246, the
    // VIP table opens the purchase at VIP 1) and nothing is sent.
    [Fact]
    public void SkillPointsAreNotSoldBelowTheirVipLevel()
    {
        NextPlayer(player =>
        {
            lock (Field(player, "m_lock")) SetField(player, "m_skillFullTime", Player.NowSeconds() + 10 * 300);
        });
        string log = Logged(DataFolder(), "alice", null, 300,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card1@240", CardInfo + "BuySkillPointButton@260",
            "UIMessageBox/EnterButton@270");

        Assert.Contains("Buying skill points needs a higher VIP level. Top up now?", MessageText());
        Assert.DoesNotContain("GameServer: BuySkillPoint", log);
        Assert.Equal(0, NGlobal.MGame.syncSkill.SkillPoint);
    }

    // The skill points' price by purchase number has a price for every purchase: the 41st to the 50th cost
    // as the 40th, the 51st the next tier's.
    [Fact]
    public void SkillPointsHaveAPriceForEveryPurchase()
    {
        var game = new NManagerGame();
        Assert.Equal(1000, game.AddSkillPointGold(40));
        Assert.Equal(1000, game.AddSkillPointGold(41));
        Assert.Equal(1000, game.AddSkillPointGold(50));
        Assert.Equal(2000, game.AddSkillPointGold(51));
    }

    private static void SetField(Player player, string name, object value)
    {
        typeof(Player).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(player, value);
    }

    // Exp potions stop at the player level's ACTOR_LEVEL_MAX (here 2), one exp short of the next level,
    // as the client clamps them.
    [Fact]
    public void ExpPotionsStopAtThePlayersActorLevelCap()
    {
        Player player = new Player(FreePort(), DataFolder(("NPlayerRankInfos", "ID@RANK@EXP@HEART_ADD@HEART_MAX@ACTOR_LEVEL_MAX\n1@1@0@10@60@2\n2@2@200@10@62@20\n")));
        int potions = player.StuffInfos().OwnedStuffInfoList.First(s => s.ItemId == 880010).Id;
        OwnedCardInfo card = player.UseConsumeItem(UseConsumeItemRequest.CreateBuilder().SetPlayerItemId(potions)
            .AddConsumeItemCounts(ConsumeItemCount.CreateBuilder().SetPlayerActorId(1).SetCount(5)).Build()).GetOwnedCardInfo(0);

        Assert.Equal(2, card.Level);
        Assert.Equal(299, card.Exp);
    }

    // Hero 1004 with half its stones: its card (after the owned ones) opens the ways to get it (UIGetHeroWay), whose look
    // button opens the hero's info (Lua OpenUnGainHeroInfoPanel, UIUnGainHeroInfo); back on the ways, its
    // stone's first way (DROP_LEVEL -5, the story levels) opens the level map (Lua SkipToFunction), its second (-12) the
    // hero shop's page (MysteriousShopType HERO_SHOP), with the stones for hero souls.
    [Fact]
    public void HeroNotCollectedShowsItsWaysAndInfo()
    {
        string functions = System.IO.File.ReadAllText(System.IO.Path.Combine(ResourcesFolder(), "Text", "NFunctionList.bytes"));
        NextPlayer(player =>
        {
            lock (Field(player, "m_lock"))
            {
                List<StuffInfo> stuff = (List<StuffInfo>)Field(player, "m_stuff");
                int stones = stuff.FindIndex(item => item.ItemId == 31004);
                stuff[stones] = stuff[stones].ToBuilder().SetCount(5).Build();
            }
        });
        string log = Logged(DataFolder(("NFunctionList", functions.Replace("3@6@5@0\n", ""))), "alice", null, 420,
            "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card3@240", "UIGetHeroWay/LookHeroButton@260",
            "UIUnGainHeroInfo/ReturnButton@280", "UIGetHeroWay/Ways/Table/Cell0@300", "UILobbyMenu/CardTab@320",
            "UICardPackage/Cards/Table/Cell0(Clone)/Card3@340", "UIGetHeroWay/Ways/Table/Cell0(Clone)@360");

        UnityEngine.Transform panels = UnityEngine.GameObject.Find("UI Root/Camera/Panels").transform;
        Assert.Equal("Dunstan", panels.Find("UIGetHeroWay/Name").GetComponent<UILabel>().text);
        Assert.Equal("Dunstan 1 stars", panels.Find("UIUnGainHeroInfo/Hero").GetComponent<UILabel>().text);
        Assert.Matches(@"\]:UILevelMap", log);
        Assert.Contains("GameServer: ShowShopItems page=9 items=1", log);
        Assert.Equal("Hero Shop", panels.Find("UIShop/Title").GetComponent<UILabel>().text);
    }
}
