using System;
using System.IO;
using System.Linq;
using System.Reflection;
using com.norbelio.common.proto.client;
using Xunit;
using static PlayerRun;

// The lobby's economy: shops and the gold exchange, hearts; player runs and the server stand-in's rules.
public class EconomyTests
{
    // The text of the game's message box (the dialog a tap opened).
    private static string MessageBoxText()
    {
        FieldInfo message = typeof(NViewContainerBase).GetField("_message", BindingFlags.NonPublic | BindingFlags.Instance);
        return ((NUIMessageBox)message.GetValue(NViewContainerBase.Instance)).contentLabel.text;
    }

    private const string MessageOpen = "NViewContainerBase.Instance._message.gameObject.activeSelf";

    // The data with the shop open (the function table's shop row, level 5, left out).
    private static string ShopOpen()
    {
        string table = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NFunctionList.bytes"));
        return DataFolder(("NFunctionList", table.Replace("3@6@5@0\n", "")));
    }

    // The hero shop's stones, priced in hero souls the player has none of, show the game's tip and the buy
    // panel's close button goes back; the normal shop's first item (5 potions for 300 gold) goes to the bag
    // and is marked bought, so a second tap only shows the game's tip; with no refresh token the refresh
    // button asks, and refreshes the page for 20 diamonds; then the player bar's gold button exchanges 10 diamonds for the formula's
    // gold, and the panel shows the next exchange's price, gold and the uses left. The shop's left arrow steps
    // back to the last open page (the hero shop), and on past the guild's, locked without a guild, to the arena's,
    // whose item, priced in duel coins the player has none of, opens the game's dialog and is not asked for.
    [Fact]
    public void ShopItemIsBoughtForGoldAndDiamondsBuyGold()
    {
        string log = Logged(ShopOpen(), "alice", null, 540, "UILobbyMap/OpenUIShop@220", "UIShop/LeftButton@230",
            "UIShop/Table/Cell0/Item0@240", "UIBuyItemPanel/BuyButton@245", "UIBuyItemPanel/CloseButton@250", "UIShop/RightButton@260",
            "UIShop/Table/Cell0/Item0@280", "UIBuyItemPanel/BuyButton@320", "UIShop/Table/Cell0/Item0@340",
            "UIShop/RefreshButton@360", "UIMessageBox/EnterButton@390", "UIShop/LeftButton@400", "UIShop/LeftButton@405",
            "UIShop/Table/Cell0/Item0@410", "UIBuyItemPanel/BuyButton@415", "UILobbyPlayer/GoldButton@420", "UIRMBChangeGold/UseButton@460", "UIRMBChangeGold/UseButton@500");
        Assert.DoesNotContain("BuyShopItem shop=12", log);
        Assert.DoesNotContain("is runing", log);
        Assert.Contains("GameServer: ShowShopItems page=1 items=3", log);
        Assert.Contains("GameServer: ShowShopItems page=9 items=1", log);
        Assert.Contains("GameServer: ShowShopItems page=7 items=1", log);
        Assert.DoesNotContain("page=8", log);
        Assert.Equal("Arena Shop", Label("UIShop/Title"));
        Assert.Equal("Not enough duel coins. Wish for more at the wishing well?", MessageBoxText());
        Assert.DoesNotContain("BuyShopItem shop=10", log);
        Assert.Contains("GameServer: BuyShopItem shop=1 item=30001 x5 for 300 gold: gold=700 diamonds=100 bag item 30001 x5", log);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "sendMessage : BuyShopItem"));
        Assert.Equal("You have already bought this item.", TipText());
        Assert.Contains("GameServer: BuyToRefreshShopItems page=1 diamonds=80", log);
        Assert.Contains("GameServer: BuyGold 10 diamonds for 1100 gold: gold=1800 diamonds=70", log);
        Assert.Contains("GameServer: BuyGold 20 diamonds for 1300 gold: gold=3100 diamonds=50", log);
        Assert.Equal("Exchanges left today: 3/5", Label("UIRMBChangeGold/TodayCount"));
        Assert.Equal("40", Label("UIRMBChangeGold/Rmb/Num"));
        Assert.Equal("1500", Label("UIRMBChangeGold/Gold/Num"));
        Assert.Equal(5, NGlobal.MGame.StuffInfoPackage.ItemCount(30001));
        Assert.Equal(3100, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal(50, NGlobal.MGame.playerInfo.Rmb);
    }

    // An item dearer than the player's 100 diamonds opens the top-up dialog and is not asked for.
    [Fact]
    public void ShopItemDearerThanTheDiamondsOpensTheTopUpDialog()
    {
        string log = Logged(ShopOpen(), "alice", MessageOpen, 400, "UILobbyMap/OpenUIShop@220",
            "UIShop/Table/Cell0/Item2@280", "UIBuyItemPanel/BuyButton@320");
        Assert.Equal("Not enough diamonds. Top up now?", MessageBoxText());
        // Its enter button tops up (text 2004), the other cancels.
        FieldInfo message = typeof(NViewContainerBase).GetField("_message", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal("Top up", ((NUIMessageBox)message.GetValue(NViewContainerBase.Instance)).enterLabel.text);
        Assert.DoesNotContain("sendMessage : BuyShopItem", log);
    }

    // A server stand-in's player on the game's tables.
    private static Player NewPlayer(params (string Table, string Text)[] tables)
    {
        return new Player(FreePort(), DataFolder(tables));
    }

    private static int Refused(Action call)
    {
        return Assert.Throws<RpcRefused>(call).Code;
    }

    [Fact]
    public void ShopItemIsSoldOnceUntilThePageIsRefreshed()
    {
        Player player = NewPlayer();
        BuyShopItemRequest potion = BuyShopItemRequest.CreateBuilder().SetSysShopId(1).SetPageType(1).Build();
        player.BuyShopItem(potion);
        Assert.Equal((int)ErrorCode.SHOP_ITEM_WRONG, Refused(() => player.BuyShopItem(potion)));
        Assert.True(player.ShowShopItems(1).ShopItemsList[0].IsBuy);
        BuyToRefreshShopItemsResponse refreshed = player.BuyToRefreshShopItems(1);
        Assert.False(refreshed.BuyToRefreshShopItems.ShopItems.ShopItemsList[0].IsBuy);
        Assert.Equal(80, refreshed.BuyToRefreshShopItems.PlayerInfo.Rmb);
        Assert.Equal(10, player.BuyShopItem(potion).BuyShopItem.OwnedStuffInfoList[0].Count);
    }

    [Fact]
    public void ShopItemDearerThanTheDiamondsIsRefused()
    {
        Player player = NewPlayer();
        BuyShopItemRequest scale = BuyShopItemRequest.CreateBuilder().SetSysShopId(3).SetPageType(1).Build();
        Assert.Equal((int)ErrorCode.RMB_NOT_ENOUGH, Refused(() => player.BuyShopItem(scale)));
        Assert.Equal(100, player.PlayerInfo().Rmb);
    }

    // Each exchange costs the purchase table's price of that exchange; the VIP table's count of the day
    // (5 at VIP 0) caps them, and a continued use that would pass it is refused whole. The day's end (a
    // second here) starts the day's counts again: the first exchange's price, and the VIP award again.
    [Fact]
    public void GoldExchangesCostMoreEachTimeUpToTheDailyCount()
    {
        Player player = NewPlayer();
        player.DaySeconds = 1;
        player.Login("alice");
        player.GetVipDailyAward();
        BuyGoldResponse first = player.BuyGold(false);
        Assert.Equal(1100, first.BuyGoldList[0].GetGold);
        Assert.Equal(20, first.SyncBuyGold.Cost);
        Assert.Equal(1, first.SyncBuyGold.BuyCount);
        Assert.Equal((int)ErrorCode.BUY_GOLD_NUM_MAX, Refused(() => player.BuyGold(true)));
        BuyGoldResponse second = player.BuyGold(false);
        Assert.Equal(1300, second.BuyGoldList[0].GetGold);
        Assert.Equal(100 - 10 - 20, second.PlayerInfo.Rmb);
        Assert.Equal(40, second.SyncBuyGold.Cost);
        System.Threading.Thread.Sleep(1100);
        player.StartDay();
        BuyGoldResponse next = player.BuyGold(false);
        Assert.Equal((1100, 1), (next.BuyGoldList[0].GetGold, next.SyncBuyGold.BuyCount));
        player.GetVipDailyAward();
    }

    private static string Table(string name)
    {
        return File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", name + ".bytes"));
    }

    // The first level needs 70 hearts of the player's 66 (rank 1's HEART_MAX here): its start opens the game's
    // "not enough hearts" notice, then the buy dialog; the bought 60 hearts stand above the full bar, and the
    // start goes on to the hero selection.
    [Fact]
    public void LevelWithTooFewHeartsOpensTheBuyDialogAndBoughtHeartsStartIt()
    {
        string map = Table("NMapInfos").Replace("2001;2002@1@1@1@0@6@", "2001;2002@1@1@1@0@70@");
        string ranks = Table("NPlayerRankInfos").Replace("\n1@1@0@10@60@", "\n1@1@0@10@66@");
        string log = Logged(DataFolder(("NMapInfos", map), ("NPlayerRankInfos", ranks)), "alice", null, 500, "UILobbyMap/LevelMapButton@220",
            "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@280", "UILevelInfo/StartButton@340",
            "UIMessageBox/CenterButton@380", "UIMessageBox/EnterButton@420", "UILevelInfo/StartButton@460");
        Assert.Contains("GameServer: BuyHeart 50 diamonds: heart 66 -> 126 diamonds=50", log);
        Assert.Equal(126, NGlobal.MGame.syncHeart.Heart);
        Assert.Equal(66, NGlobal.MGame.syncHeart.MaxHeart);
        Assert.Equal(1, NGlobal.MGame.syncHeart.DailyCurrentCount);
        Assert.Equal(50, NGlobal.MGame.playerInfo.Rmb);
        Assert.Contains("sendMessage : PlayerTeam", log.Substring(log.IndexOf("GameServer: BuyHeart")));
    }

    // With no heart purchases at VIP 0, the player bar's heart button says so and asks for none.
    [Fact]
    public void HeartButtonPastTheDayCountSaysSoWithoutARequest()
    {
        string vip = Table("NSysVipFunction").Replace("0@1@2\n", "");
        string log = Logged(DataFolder(("NSysVipFunction", vip)), "alice", MessageOpen, 300, "UILobbyPlayer/HeartButton@220");
        Assert.Equal("No more hearts can be bought today.", MessageBoxText());
        Assert.DoesNotContain("sendMessage : BuyHeart", log);
    }

    // Bought hearts go above the bar and are spent first, so the bar stays full; the next purchase
    // costs the purchase table's second price (100), more than the 50 diamonds left.
    [Fact]
    public void BoughtHeartsAreSpentFirstAndTheNextPurchaseCostsMore()
    {
        Player player = NewPlayer();
        Assert.Equal(120, player.BuyHeart().SyncHeart.Heart);
        SyncHeart started = player.LevelStart(10101).SyncHeart;
        Assert.Equal(114, started.Heart);
        Assert.Equal(started.CurrentTime, started.HeartFullTime);
        Assert.Equal((int)ErrorCode.RMB_NOT_ENOUGH, Refused(() => player.BuyHeart()));
    }

    private static string Label(string path)
    {
        return UnityEngine.GameObject.Find(Panels + path).GetComponent<UILabel>().text;
    }

    // The text of the game's short tip.
    private static string TipText()
    {
        FieldInfo tips = typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance);
        return ((NUITips)tips.GetValue(NViewContainerBase.Instance)).m_adaptive.m_label.text;
    }

    // The lobby's VIP button opens the VIP panel with the levels and what they unlock; its daily award
    // (VIP 0: 500 gold, a potion, a rune, three holy stone exp items and a gold bar) reaches the player once the
    // reward box is closed, and a second tap
    // only shows the game's tip; the gift pack,
    // from VIP 1, opens the game's "VIP too low" dialog at VIP 0 and is not asked for; the lobby's VIP
    // welfare lists the gift packs. The shop, opened with the gold bar held, offers to sell it, and sells it for 500 gold.
    [Fact]
    public void VipPanelListsTheLevelsAndGivesTheDailyAward()
    {
        string log = Logged(ShopOpen(), "alice", null, 480, "UILobbyMap/OpenVipPrivileges@220",
            "UILuaVIPPanel/DailyAwardButton@260", "UILuaCommonReward/OkButton@300", "UILobbyMap/OpenUIShop@310",
            "UISellAllItemPanel/Content/SellButton@350", "UILobbyMap/OpenVipPrivileges@370", "UILuaVIPPanel/DailyAwardButton@400",
            "UILuaVIPPanel/GiftPackButton@420", "UILobbyMap/OpenVipWelfarePanel@440");
        Assert.Equal("VIP 1 gift pack: 60 diamonds\nVIP 2 gift pack: 150 diamonds", Label("UILuaVipWelfare/GiftPacks"));
        Assert.Equal("VIP 0", Label("UILuaVIPPanel/VipLevel"));
        Assert.Equal("VIP 0: 0 diamonds\nVIP 1: 100 diamonds, unlocks sweep\nVIP 2: 500 diamonds", Label("UILuaVIPPanel/Levels"));
        Assert.Contains("GameServer: GetVipDailyAward vip=0: gold=1500 diamonds=100 items=4", log);
        Assert.Contains("GameServer: SellGoldItem item=880130 x1: gold=2000", log);
        Assert.Equal(2000, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal(0, NGlobal.MGame.StuffInfoPackage.ItemCount(880130));
        Assert.Equal(1, NGlobal.MGame.StuffInfoPackage.ItemCount(30001));
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "sendMessage : GetVipDailyAward"));
        Assert.Equal("This reward has been taken.", TipText());
        Assert.Equal("Gift packs open at VIP 1. Top up to raise your VIP level?", MessageBoxText());
        Assert.DoesNotContain("sendMessage : BuyVipGiftPacks", log);
    }

    // Sweeping a level is a VIP function (NSysVipFunction type 3) that VIP 1 unlocks: at VIP 0 the level
    // info's sweep button shows the game's tip with that level.
    [Fact]
    public void SweepIsLockedBelowItsVipLevel()
    {
        string log = Logged(DataFolder(), "alice", "NViewContainerBase.Instance.m_tips.gameObject.activeSelf", 400,
            "UILobbyMap/LevelMapButton@220", "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@280", "UILevelInfo/MopUpOneButton@340");
        Assert.Equal("This opens at VIP 1.", TipText());
        Assert.DoesNotContain("sendMessage : MopUp", log);
    }

    // The daily award is given once a day; a gift pack only from its VIP level on, once.
    [Fact]
    public void VipDailyAwardOnceAndGiftPacksFromTheirLevel()
    {
        Player player = NewPlayer();
        Assert.Equal(1500, player.GetVipDailyAward().Rewards.PlayerInfo.Gold);
        Assert.Equal((int)ErrorCode.NOT_BUY_MORE, Refused(() => player.GetVipDailyAward()));
        Assert.Equal("00", player.SyncVipGiftPacks().VipGiftPacks);
        Assert.Equal((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR, Refused(() => player.BuyVipGiftPacks(1)));
    }

    // The lobby's lotto button opens the gold lotto; the day's free draw brings a card of the server's
    // pool (hero 1001 as 10 soul stones), and closing its result asks once for a rating (the config's
    // first switch); the next draw costs the 1000 gold, so the result's "again" opens the game's "not
    // enough gold" dialog and is not asked for.
    [Fact]
    public void GoldLottoFreeDrawAsksForARatingThenTheGoldRunsOut()
    {
        string log = Logged(DataFolder(), "alice", null, 440, "UILobbyMap/OpenLottoGame@220",
            "UILottoGame/DrawOneButton@260", "UIGetLottoAwards/Over/CloseButton@300",
            "UILottoGame/DrawOneButton@340", "UIGetLottoAwards/Over/AgainButton@400");
        Assert.Contains("GameServer: Lotto COMMON_LOTTO for 0 gold: card 1001: gold=1000", log);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "RatedGame:"));
        Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt(LottoRPCType.LRPT_NORMAL_DAY_FREE + "GameStatus", -1));
        Assert.Matches("GameServer: Lotto LRPT_NORMAL_ONE for 1000 gold: .*: gold=0", log);
        Assert.Equal(0, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal("Not enough gold. Exchange diamonds for gold?", MessageBoxText());
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(log, "sendMessage : Lotto").Count);
    }

    // A ten-draw costs the ten-draw price (9000 gold, more than the player's 1000) and is refused
    // whole; the day's one free draw costs nothing and a second is refused; a single draw costs 1000
    // and brings one row of the pool.
    [Fact]
    public void LottoDrawsCostTheirPriceInGold()
    {
        Player player = NewPlayer();
        Assert.Equal(1000, player.Lotto(LottoRPCType.COMMON_LOTTO).PlayerInfo.Gold);
        Assert.Equal((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR, Refused(() => player.Lotto(LottoRPCType.COMMON_LOTTO)));
        Assert.Equal(11 /* gold, as NNetErrorImpl reads it */, Refused(() => player.Lotto(LottoRPCType.COMMON_TEN_LOTTO)));
        LottoResponse one = player.Lotto(LottoRPCType.LRPT_NORMAL_ONE);
        Assert.Equal(0, one.PlayerInfo.Gold);
        Assert.Equal(1, one.LottoStuffCount + one.ShowNewCardCount);
    }

    private static readonly string[] s_rechargeTaps = { "UILobbyMap/OpenRecharge@220", "UILuaVIPPanel/RechargeButton@260",
        "UIMessageBox/CancelButton@300" };

    // The lobby's recharge button opens the VIP panel, which offers each product of the store a row
    // (NProductTableCell: their names, prices and diamonds); the second product (300 diamonds), past the
    // game's guest prompt, makes an order and goes to the store stand-in, which answers unpaid: the game's
    // unpaid path shows its tip and sends no receipt.
    [Fact]
    public void PurchaseTheStoreLeavesUnpaidSendsNoReceipt()
    {
        string log = Logged(DataFolder(), "alice", null, 340, s_rechargeTaps[0], "UILuaVIPPanel/Products/Cell0/Buy1/BuyButton@260",
            s_rechargeTaps[2]);
        Assert.Equal("300 Diamonds", Label("UILuaVIPPanel/Products/Cell0/Buy1/Name"));
        Assert.Equal("US$4.99", Label("UILuaVIPPanel/Products/Cell0/Buy1/BuyButton/Price"));
        Assert.Equal("Diamonds x300", Label("UILuaVIPPanel/Products/Cell0/Buy1/Desc2"));
        Assert.Equal("Month card", Label("UILuaVIPPanel/Products/Cell0(Clone)/Buy0/Name"));
        Assert.Contains("GameServer: CreatePurchaseOrder", log);
        Assert.Contains("GooglePlayBilling: purchase of diamonds_300 answered unpaid (code 202)", log);
        Assert.Equal("The purchase was cancelled.", TipText());
        Assert.DoesNotContain("sendMessage : ProductReceipt", log);
    }

    // The guest prompt's bind button goes to the account sign-in, which this device lacks: the game's
    // text says so, and no order is made.
    [Fact]
    public void PurchaseGuestPromptBindFailsWithoutAnOrder()
    {
        string log = Logged(DataFolder(), "alice", null, 300, s_rechargeTaps[0], s_rechargeTaps[1], "UIMessageBox/EnterButton@280");
        Assert.Equal("The account could not be bound.", TipText());
        Assert.DoesNotContain("sendMessage : CreatePurchaseOrder", log);
    }

    // With the store stand-in set by this test to answer paid, the purchase from the player bar's
    // diamond button sends its receipt to the server, which grants the product's 60 diamonds and (VIP 1
    // at 60 topped up here) the VIP level; the order's result brings both to the lobby, and the VIP 1
    // gift pack is bought.
    [Fact]
    public void PurchaseThatTheStorePaysIsGrantedByTheServer()
    {
        GooglePlayBilling.AnswerPaid(true);
        string log;
        try
        {
            log = Logged(DataFolder(("NSysVip", Table("NSysVip").Replace("2@1@100@", "2@1@60@"))), "alice", null, 400,
                "UILobbyPlayer/RmbButton@220", s_rechargeTaps[1], s_rechargeTaps[2], "UILuaVIPPanel/GiftPackButton@360");
        }
        finally
        {
            GooglePlayBilling.AnswerPaid(false);
        }
        Assert.Contains("GameServer: ProductReceipt product=diamonds_60 granted: diamonds=160 vip=1", log);
        Assert.Contains("GameServer: QueryProductResult orders=1 paid=1: diamonds=160 vip=1", log);
        Assert.Equal("Purchase paid", Label("UILuaVIPPanel/PayResult"));
        Assert.Contains("GameServer: BuyVipGiftPacks vip=1 for 60 diamonds: gold=6000 diamonds=100", log);
        Assert.Equal("1", Label("UILobbyPlayer/Vip"));
        Assert.Equal("100", Label("UILobbyPlayer/RmbButton/Rmb"));
    }

    // A receipt counts once, and only for a product with an open order.
    [Fact]
    public void ReceiptIsGrantedOnceForAnOpenOrder()
    {
        Player player = NewPlayer();
        Assert.False(player.ProductReceipt("diamonds_60", "token-1").CanConsume);
        player.CreatePurchaseOrder("order-1", "diamonds_60");
        Assert.True(player.ProductReceipt("diamonds_60", "token-1").CanConsume);
        player.CreatePurchaseOrder("order-2", "diamonds_60");
        Assert.False(player.ProductReceipt("diamonds_60", "token-1").CanConsume);
        Assert.Equal(160, player.PlayerInfo().Rmb);
        Assert.Equal(0, player.VipInfo().VipLevel);
        Assert.True(player.ProductReceipt("diamonds_60", "token-2").CanConsume);
        QueryProductResultResponse result = player.QueryProductResult(new[] { "order-1", "order-2" });
        Assert.Equal(new[] { "order-1", "order-2" }, result.BuyProductResultList.Select(r => r.OrderId));
        Assert.Equal(220, result.PlayerInfo.Rmb);
        Assert.Equal(1, result.VipInfo.VipLevel);
        Assert.Empty(player.QueryProductResult(new[] { "order-1" }).BuyProductResultList);
    }

    // The lobby's wishing well exchanges diamonds (10, then 20) for 100 arena stones each; the day's
    // third wish needs VIP 1 (the VIP table's count of the well's function), so at VIP 0 it opens the
    // game's VIP-lack dialog and is not asked for.
    [Fact]
    public void WishingWellGivesArenaStonesUpToTheVipCount()
    {
        string log = Logged(DataFolder(), "alice", null, 340, "UILobbyMap/OpenWishingWellPanel@220",
            "UILuaWishingWell/ExchangeButton@250", "UILuaWishingWell/ExchangeButton@280", "UILuaWishingWell/ExchangeButton@310");
        Assert.Contains("GameServer: UseWishingWell CAT_CONTESTSTONE wish 2 for 20 diamonds: arena stones=200 diamonds=70", log);
        Assert.Equal(200, NGlobal.MGame.playerInfo.CompetitionGold);
        Assert.Equal("Exchanges today: 2, next for 40 diamonds", Label("UILuaWishingWell/Info"));
        Assert.Equal("A higher VIP level gives more wishes today. Top up to raise it?", MessageBoxText());
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(log, "sendMessage : UseWishingWell").Count);
    }
    // The day's third wish needs VIP 1 (the VIP table's count of the well's function): at VIP 0 it is
    // refused with its diamonds kept; a new login's data carries the day's two wishes.
    [Fact]
    public void WishingWellRefusesAWishPastTheVipCount()
    {
        Player player = NewPlayer();
        player.UseWishingWell(CommonAwardType.CAT_CONTESTSTONE);
        player.UseWishingWell(CommonAwardType.CAT_CONTESTSTONE);
        Assert.Equal((int)ErrorCode.VIP_LESS, Refused(() => player.UseWishingWell(CommonAwardType.CAT_CONTESTSTONE)));
        Assert.Equal(70, player.PlayerInfo().Rmb);
        OneWishingWellTodayUseCount wishes = player.CommonUserData(LevelType.NORMAL).WishingWellInfo.WishingWellInfoList.Single();
        Assert.Equal(((int)CommonAwardType.CAT_CONTESTSTONE, 2), (wishes.Type, wishes.UseCount));
    }

    private const string FirstPurchaseButton = "UILobbyMap/FirstPurchase/OpenFirstPurchasesPanel";

    // The lobby's first-purchase button (shown while the player's event of type 7 is open) opens the
    // offer with its reward from the event table; before any top-up its take button shows the game's tip
    // and asks for nothing, and its recharge button opens the recharge panel.
    [Fact]
    public void FirstPurchaseOfferWantsATopUpBeforeItsReward()
    {
        string log = Logged(DataFolder(), "alice", null, 340, FirstPurchaseButton + "@220",
            "UIFirstPurchases/TakeButton@260", "UIFirstPurchases/RechargeButton@290");
        Assert.Equal("Gold x2000, Diamonds x50", Label("UIFirstPurchases/Reward"));
        Assert.Equal("Top up any amount to earn it", Label("UIFirstPurchases/State"));
        Assert.Equal("Top up once to take the first top-up reward.", TipText());
        Assert.DoesNotContain("sendMessage : GetPlayerEventReward", log);
        Assert.True(UnityEngine.GameObject.Find(Panels + "UILuaVIPPanel").activeInHierarchy);
    }

    private const string AddUpPanel = "UILobbyMap/AddUpPurchase/OpenAddUpPurchasesGetHeroPanel";

    // The events panel offers the Facebook share: the SDK (not signed in) fails it, the game's tip says
    // so and the server is not told; its reward is refused with the game's code, and its text shows. With the store stand-in
    // set by this test to answer paid, the month card bought there (300 diamonds) gives its day's 100
    // diamonds once, a second tap only shows the tip; the top-up reaches the day's top-up reward (300 gold,
    // taken by EventReward once, the offer then taken) and makes the first-purchase reward
    // takeable (the server gives it, the lobby's button goes) and reaches the accumulated top-up's
    // target (300): its hero is taken once.
    [Fact]
    public void FirstPurchaseRewardIsTakenAfterAPaidTopUp()
    {
        GooglePlayBilling.AnswerPaid(true);
        string log;
        try
        {
            log = Logged(DataFolder(), "alice", null, 540, "UILobbyMap/OpenMainActivityPanel@220", "UIAllActivityPanel/ShareButton@240",
                "UIAllActivityPanel/ShareRewardButton@250", "UIAllActivityPanel/MonthCardBuyButton@280",
                "UIMessageBox/CancelButton@300", "UIAllActivityPanel/MonthCardTakeButton@340", "UIAllActivityPanel/MonthCardTakeButton@360",
                "UIAllActivityPanel/DayTopUpTakeButton@362", "UIAllActivityPanel/DayTopUpTakeButton@378", "UIAllActivityPanel/CloseButton@380", FirstPurchaseButton + "@400", "UIFirstPurchases/TakeButton@430",
                AddUpPanel + "@460", "UIAddUpPutchaseGetHero/TakeButton@480", "UIAddUpPutchaseGetHero/TakeButton@510");
        }
        finally
        {
            GooglePlayBilling.AnswerPaid(false);
        }
        Assert.Contains("FB.ShareLink https://www.facebook.com/", log);
        Assert.DoesNotContain("sendMessage : NoticeServerDoFacebookShare", log);
        Assert.Contains("GameServer: GetFacebookShareReward refused with error 110120", log);
        Assert.DoesNotContain("error_code_110120 is not find", log);
        Assert.Contains("GameServer: GetMonthPacket month_card_1: days left 29: gold=1000 diamonds=500", log);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "sendMessage : GetMonthPacket"));
        Assert.Contains("GameServer: EventReward 101 for 300 diamonds topped up today: gold 1300", log);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "sendMessage : EventReward"));
        Assert.True(NGlobal.MGame.ActivityPackage.GetAllPlayerEvent().Cast<SArrayAllActivityData>()
            .Single(e => e.isEventState == (int)EInnerEventType.EIET_DayCharge).syncDayPurchase.GetItems(0).IsBuy);
        Assert.Contains("GameServer: GetPlayerEventReward 3: ACTIVITY_ERROR_OK, gold 3300, diamonds 550", log);
        Assert.Equal("Reward taken: Gold x2000, Diamonds x50", Label("UIFirstPurchases/State"));
        Assert.False(NGlobal.MGame.ActivityPackage.IsFirstPurchaseIsShow);
        Assert.Null(UnityEngine.GameObject.Find(Panels + FirstPurchaseButton));
        Assert.Contains("GameServer: GetCumulativeRewards hero 1004 for 300 diamonds topped up: cards=4", log);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "sendMessage : GetCumulativeRewards"));
        Assert.Equal("Top up 300 diamonds in all for hero 1004: 300/300 (taken)", Label("UIAddUpPutchaseGetHero/Offer"));
        Assert.Equal("This reward has been taken.", TipText());
        Assert.NotNull(NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(1004));
        Assert.Equal(550, NGlobal.MGame.playerInfo.Rmb);
    }

    // A month card's day reward is refused before a receipt bought the card, then given once a day.
    [Fact]
    public void MonthCardGivesItsDayRewardOnceAfterThePurchase()
    {
        Player player = NewPlayer();
        Assert.Equal((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR, Refused(() => player.GetMonthPacket(8)));
        player.CreatePurchaseOrder("order-1", "month_card_1");
        player.ProductReceipt("month_card_1", "token-1");
        Assert.Equal(500, player.GetMonthPacket(8).CommonRes.PlayerInfo.Rmb);
        Assert.Equal((int)ErrorCode.EVENT_HAVE_GET_REWARD, Refused(() => player.GetMonthPacket(8)));
        SyncMonthPacketResponse card = player.SyncEvent().MonthPacketList.Single();
        Assert.Equal((true, 29), (card.IsGainToday, card.RemainDays));
    }

    // The day's top-up reward is refused before the diamonds topped up today reach its target, then given once.
    [Fact]
    public void DayTopUpRewardOnceTheTargetIsReached()
    {
        Player player = NewPlayer();
        Assert.Equal((int)ErrorCode.EVENT_NOT_UP_TO_THE_STANDARD, Refused(() => player.EventReward(101)));
        player.CreatePurchaseOrder("order-1", "month_card_1");
        player.ProductReceipt("month_card_1", "token-1");
        Assert.True(player.EventReward(101).ContinueDayItems.IsBuy);
        Assert.Equal((int)ErrorCode.EVENT_HAVE_GET_REWARD, Refused(() => player.EventReward(101)));
    }

    // The Facebook share's reward is refused with the game's codes before the share and once taken.
    [Fact]
    public void FacebookShareRewardOnlyAfterTheShareOnce()
    {
        Player player = NewPlayer();
        Assert.Equal((int)ErrorCode.FACEBOOK_SHARE_ACTIVITY_CANNOT_GAIN_REWARD_NOT_SHARE, Refused(() => player.GetFacebookShareReward()));
        player.NoticeServerDoFacebookShare();
        Assert.Equal(150, player.GetFacebookShareReward().CommonRes.PlayerInfo.Rmb);
        Assert.Equal((int)ErrorCode.FACEBOOK_SHARE_ACTIVITY_CANNOT_GAIN_REWARD_HAS_GAIN, Refused(() => player.GetFacebookShareReward()));
    }

    // The accumulated top-up's hero is refused before the diamonds topped up reach its target, then given once.
    [Fact]
    public void AccumulatedTopUpHeroOnceTheTargetIsReached()
    {
        Player player = NewPlayer();
        Assert.Equal((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR, Refused(() => player.GetCumulativeRewards()));
        player.CreatePurchaseOrder("order-1", "diamonds_300");
        player.ProductReceipt("diamonds_300", "token-1");
        Assert.Equal(1004, player.GetCumulativeRewards().Rewards.OwnedCardInfoList.Single().ActorId);
        Assert.Equal((int)ErrorCode.EVENT_HAVE_GET_REWARD, Refused(() => player.GetCumulativeRewards()));
    }

    // The first-purchase event's progress is the diamonds topped up: its reward is refused before a
    // granted receipt, given once after it.
    [Fact]
    public void FirstPurchaseRewardOnlyAfterATopUp()
    {
        Player player = NewPlayer();
        Assert.Equal(ActivityErrorCode.ActivityUnfinished, player.GetPlayerEventReward(3).Result);
        player.CreatePurchaseOrder("order-1", "diamonds_60");
        player.ProductReceipt("diamonds_60", "token-1");
        Assert.Equal(60, player.GetPlayerEvent().PlayerEventList.First(e => e.Type == 7).Target);
        Assert.Equal(3000, player.GetPlayerEventReward(3).PlayerInfo.Gold);
        Assert.Equal(ActivityErrorCode.ActivityUnfinished, player.GetPlayerEventReward(3).Result);
    }

    // A chest of the bag (item 880095, a random chest of pool 1) opens the chest panel with its pool's
    // rewards; its open button opens one and the server gives one pool row's rewards.
    [Fact]
    public void ChestFromTheBagGivesARowOfItsPool()
    {
        string log = Logged(DataFolder(), "alice", null, 380, "UILobbyMenu/ConsumeTab@220",
            "UIConsumePackage/Stuffs/Table/Cell0/Stuff3@250", "UIConsumePackage/Info/Stuff/UseButton@280",
            "UILuaChestPanel/OpenButton@320");
        Assert.Equal("Gold x500\nItems x3\nDiamonds x20", Label("UILuaChestPanel/Pool"));
        Assert.Matches("GameServer: OpenChest item=880095 x1: .*left=1", log);
        Assert.Equal("Chests: 1", Label("UILuaChestPanel/Count"));
        Assert.Equal("Gold x500", Label("UILuaChestPanel/Reward"));
        Assert.Equal(1500, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal(1, NGlobal.MGame.StuffInfoPackage.ItemCount(880095));
    }

    // The lobby's entries: the recharge centre (shown after ShowPackagePush while no blessing pack is
    // open to the player's level: the shop's first page), the VIP shop (page 29), the growth fund and
    // the accumulated top-up offer (from the events' sync). With the store stand-in set by this test to
    // answer paid, the bought fund's tier of level 1 is claimed once; a second tap only shows the tip.
    [Fact]
    public void LobbyOffersOpenFromTheirButtons()
    {
        GooglePlayBilling.AnswerPaid(true);
        string log;
        try
        {
            log = Logged(ShopOpen(), "alice", null, 600, "UILobbyMap/RequestShowPackagePush@220",
                "UILobbyMap/Charge/OpenRechargeCentre@250", "UILobbyMenu/HomeButton@300", "UILobbyMap/OpenUIVipShop@330",
                "UILobbyMenu/HomeButton@380", "UILobbyMap/OpenUIGrowingFundsPanel@410", "UIGrowingFundsPanel/FundButton@450",
                "UIMessageBox/CancelButton@490", "UIGrowingFundsPanel/Tier0@520", "UIGrowingFundsPanel/Tier0@540",
                "UIGrowingFundsPanel/CloseButton@560", "UILobbyMap/AddUpPurchase/OpenAddUpPurchasesGetHeroPanel@570");
        }
        finally
        {
            GooglePlayBilling.AnswerPaid(false);
        }
        Assert.Contains("GameServer: ShowShopItems page=1", log);
        Assert.Contains("GameServer: ShowShopItems page=5 items=1", log);
        Assert.Contains("GameServer: SyncGrowthFoundation 2 tiers", log);
        Assert.Contains("GameServer: GetGrowthFoundation tier 1: gold=1000 diamonds=200", log);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "sendMessage : GetGrowthFoundation"));
        Assert.Equal(200, NGlobal.MGame.playerInfo.Rmb);
        Assert.Equal("This reward cannot be taken now.", TipText());
        Assert.Equal("Top up 300 diamonds in all for hero 1004: 0/300", Label("UIAddUpPutchaseGetHero/Offer"));
    }

    // A growth fund's tier is claimed only once the fund is bought and the player's level reaches it, once.
    [Fact]
    public void GrowthFundTierIsClaimedOnceWhenBoughtAndReached()
    {
        Player player = NewPlayer();
        Assert.Equal((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR, Refused(() => player.GetGrowthFoundation(1)));
        player.CreatePurchaseOrder("order-1", "growth_fund_1");
        player.ProductReceipt("growth_fund_1", "token-1");
        Assert.Equal(200, player.GetGrowthFoundation(1).CommonRes.PlayerInfo.Rmb);
        Assert.Equal((int)ErrorCode.EVENT_HAVE_GET_REWARD, Refused(() => player.GetGrowthFoundation(1)));
        Assert.Equal((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR, Refused(() => player.GetGrowthFoundation(2)));
    }

    // Open to the player's level (the function table's blessing pack row left out), the lobby's
    // ShowPackagePush opens the blessing pack once and shows its button, which opens it again; its
    // purchase is left unpaid by the store stand-in.
    [Fact]
    public void BlessingPackOpensFromTheLobbyAndStaysUnpaid()
    {
        string table = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NFunctionList.bytes"));
        string log = Logged(DataFolder(("NFunctionList", table.Replace("4@47@5@0\n", ""))), "alice", null, 400,
            "UIRibbonPanel/CloseButton@220", "UILobbyMap/Ribbon/OnClickOpenRibbonPanel@250", "UIRibbonPanel/BuyButton@290",
            "UIMessageBox/CancelButton@330");
        Assert.Equal("Blessing pack: Diamonds x300 for 2.99", Label("UIRibbonPanel/Pack"));
        Assert.Contains("GooglePlayBilling: purchase of ribbon_pack_1 answered unpaid (code 202)", log);
        Assert.Equal("Purchase not paid (202)", Label("UIRibbonPanel/PayResult"));
        Assert.DoesNotContain("sendMessage : ProductReceipt", log);
    }

    // A random chest gives one row of its pool a chest; an optional chest (EConsumeType 31) only the row
    // chosen, and a row of another pool is refused; more chests than held are refused.
    [Fact]
    public void ChestsGiveTheRowsOfTheirPool()
    {
        string items = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NSysItemInfos.bytes"));
        Player player = NewPlayer(("NSysChestPool", "ID@TYPE@REWARDS\n1@1@2,0,500\n2@1@2,0,500\n3@2@1,0,20\n4@2@1,0,5\n"),
            ("NSysItemInfos", items + "880091@chest02@5@0@1@@@31@2@0@0@0@0\n"));
        Func<int, int, int, UseConsumeItemRequest> open = (itemId, count, chestId) => UseConsumeItemRequest.CreateBuilder()
            .SetPlayerItemId(player.StuffInfos().OwnedStuffInfoList.First(s => s.ItemId == itemId).Id).SetChestId(chestId)
            .AddConsumeItemCounts(ConsumeItemCount.CreateBuilder().SetCount(count)).Build();
        UseConsumeItemResponse random = player.UseConsumeItem(open(880095, 2, 0));
        Assert.Equal(2000, random.PlayerInfo.Gold);
        Assert.Equal(0, random.OwnedStuffInfo.Count);
        Assert.Equal(105, player.UseConsumeItem(open(880091, 1, 4)).PlayerInfo.Rmb);
        Assert.Equal((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR, Refused(() => player.UseConsumeItem(open(880091, 1, 1))));
        Assert.Equal(55, Refused(() => player.UseConsumeItem(open(880091, 2, 3))));
    }
}
