// Stand-in for the game server's economy: shops and the sale of gold items, the diamond-to-gold exchange
// and hearts, the VIP shop's show, purchases and what they buy (the growth fund's claims, month cards), the
// wishing well and the Facebook share's reward,
// computed from the player's gold, diamonds and hearts and the client's own tables (shop pool, purchase
// prices, VIP functions, products).
using System;
using System.Collections.Generic;
using System.IO;
using com.norbelio.common.proto.client;

public partial class Player
{
    // The bag: item id -> the stack of it.
    // Shop items bought since the page's last refresh, by shop pool row.
    private readonly HashSet<int> m_shopBought = new HashSet<int>();
    private int m_shopRefreshCount = 0;
    private const int ShopRefreshCost = 20;
    private const int ShopRefreshesPerDay = 5;
    private int m_buyGoldCount = 0;
    // Exchanges the continue button makes at once.
    private const int BuyGoldContinueUse = 5;
    private int m_buyHeartCount = 0;
    // Hearts a purchase gives: they first fill the bar, the rest stand above it until spent.
    private const int BoughtHearts = 60;
    private int m_heartBought = 0;
    private int m_vipLevel = 0;
    // The VIP level the day's award was taken at (-1: not taken), as the client's login data says it.
    private int m_vipDailyAwardLevel = -1;
    // The VIP levels whose gift pack is bought.
    private readonly HashSet<int> m_vipGiftPacksBought = new HashSet<int>();
    private Dictionary<int, Dictionary<string, string>> m_vipTable = new Dictionary<int, Dictionary<string, string>>();
    private Dictionary<int, Dictionary<string, string>> m_vipAwardTable = new Dictionary<int, Dictionary<string, string>>();
    private Dictionary<int, Dictionary<string, string>> m_shopPool = new Dictionary<int, Dictionary<string, string>>();
    private Dictionary<int, Dictionary<string, string>> m_purchaseTable = new Dictionary<int, Dictionary<string, string>>();
    private List<Dictionary<string, string>> m_vipFunctionTable = new List<Dictionary<string, string>>();

    // SysPurchaseConfig's TYPE of each purchase.
    private const int PurchaseHeart = 1;
    private const int PurchaseGold = 2;
    // NSysVipFunction's TYPE of each daily count.
    private const int VipFunctionBuyHeart = 1;
    private const int VipFunctionBuyGold = 2;
    // The wishing well's (config wishing_well_open_type_to_vip_function_id: 1 for every well).
    private const int VipFunctionWishingWell = 1;

    private void LoadEconomy(string dataDir)
    {
        m_shopPool = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysShopPool.bytes"));
        m_purchaseTable = ReadTable(Path.Combine(dataDir, "Resources/Text/SysPurchaseConfig.bytes"));
        m_vipFunctionTable = ReadRows(Path.Combine(dataDir, "Resources/Text/NSysVipFunction.bytes"));
        m_vipTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysVip.bytes"));
        m_vipAwardTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysVipAward.bytes"));
        m_productTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NProductInfoList.bytes"));
        m_wishingWellTable = ReadRows(Path.Combine(dataDir, "Resources/Text/NSysWishingWell.bytes"));
    }

    private static int Value(Dictionary<string, string> row, string column)
    {
        string text;
        int value;
        return row.TryGetValue(column, out text) && int.TryParse(text, out value) ? value : 0;
    }

    /// <summary>
    /// The price of a purchase made count times already today: the purchase table's row of that count,
    /// past the last row the dearest one.
    /// </summary>
    private int PurchaseCost(int type, int count)
    {
        int cost = 0;
        foreach (Dictionary<string, string> row in m_purchaseTable.Values)
        {
            if (Value(row, "TYPE") != type) continue;
            if (Value(row, "COUNT") == count + 1) return Value(row, "COST");
            cost = Math.Max(cost, Value(row, "COST"));
        }
        return cost;
    }

    /// <summary>
    /// The VIP table's daily count of a function at the player's VIP level; none without a row.
    /// </summary>
    private int VipCount(int type)
    {
        foreach (Dictionary<string, string> row in m_vipFunctionTable)
        {
            if (Value(row, "VIP_LEVEL") == m_vipLevel && Value(row, "TYPE") == type)
            {
                return Value(row, "COUNT_1");
            }
        }
        return 0;
    }

    private ShopItemsInfo ShopPage(int pageType)
    {
        ShopItemsInfo.Builder page = ShopItemsInfo.CreateBuilder();
        page.BuyToFreshCost = ShopRefreshCost;
        page.BuyToFreshNum = ShopRefreshesPerDay - m_shopRefreshCount;
        foreach (KeyValuePair<int, Dictionary<string, string>> row in m_shopPool)
        {
            if (Value(row.Value, "PAGE_TYPE") != pageType) continue;
            if (m_level < Value(row.Value, "RANK_MIN") || m_level > Value(row.Value, "RANK_MAX")) continue;
            ShopItems.Builder item = ShopItems.CreateBuilder();
            item.SysShopId = row.Key;
            item.ItemId = row.Key;
            item.IsBuy = m_shopBought.Contains(row.Key);
            item.Type = (CommonAwardType)Value(row.Value, "CURRENCY_TYPE");
            item.Sold = Value(row.Value, "CURRENCY_COUNT");
            page.AddShopItems(item.Build());
        }
        return page.Build();
    }

    /// <summary>
    /// A shop page: the pool's rows of the page within the player's level, each marked if bought.
    /// </summary>
    public ShowShopItemsResponse ShowShopItems(int pageType)
    {
        lock (m_lock)
        {
            ShopItemsInfo page = ShopPage(pageType);
            Console.WriteLine("GameServer: ShowShopItems page=" + pageType + " items=" + page.ShopItemsCount);
            return ShowShopItemsResponse.CreateBuilder().SetBuyToFreshCost(page.BuyToFreshCost)
                .SetBuyToFreshNum(page.BuyToFreshNum).AddRangeShopItems(page.ShopItemsList).Build();
        }
    }

    // The game's code for too little of each currency a shop row can name (NNetErrorImpl's 11 for gold).
    private static readonly Dictionary<CommonAwardType, int> ShopCurrencyShort = new Dictionary<CommonAwardType, int>
    {
        { CommonAwardType.CAT_GOLD, ErrorNoGold }, { CommonAwardType.CAT_RMB, (int)ErrorCode.RMB_NOT_ENOUGH },
        { CommonAwardType.CAT_CONTESTSTONE, (int)ErrorCode.COMPETITION_GOLD_NOT_ENOUGH },
        { CommonAwardType.CAT_BECOMESTONE, (int)ErrorCode.BECOME_GOLD_NOT_ENOUGH }, { CommonAwardType.CAT_GODSTONE, (int)ErrorCode.GOD_GOLD_NOT_ENOUGH },
        { CommonAwardType.CAT_DEMON_TOWER_STONE, (int)ErrorCode.DEMON_TOWER_GOLD_NOT_ENOUGH },
        { CommonAwardType.CAT_ANTISACRASTONE, (int)ErrorCode.APVP_GOLD_NOT_ENOUGH }, { CommonAwardType.CAT_GUILD_MONEY, (int)ErrorCode.GUILDGOLD_NOT_ENOUGH },
        { CommonAwardType.CAT_GHOST_STONE, (int)ErrorCode.GHOST_GOLD_NOT_ENOUGH },
    };

    /// <summary>
    /// Buys one shop item with the currency of its row (gold, diamonds, the ladder's arena stones; the player holds
    /// none of the other pages' currencies): the price is spent, the item's count goes to the bag and the item is
    /// marked bought.
    /// </summary>
    public BuyShopItemResponse BuyShopItem(BuyShopItemRequest request)
    {
        lock (m_lock)
        {
            Dictionary<string, string> row;
            if (!m_shopPool.TryGetValue(request.SysShopId, out row) || m_shopBought.Contains(request.SysShopId)
                || !ShopCurrencyShort.ContainsKey((CommonAwardType)Value(row, "CURRENCY_TYPE")))
            {
                throw new RpcRefused((int)ErrorCode.SHOP_ITEM_WRONG);
            }
            int price = Value(row, "CURRENCY_COUNT");
            CommonAwardType currency = (CommonAwardType)Value(row, "CURRENCY_TYPE");
            int held = currency == CommonAwardType.CAT_GOLD ? m_gold : currency == CommonAwardType.CAT_RMB ? m_rmb
                : currency == CommonAwardType.CAT_CONTESTSTONE ? m_competitionGold : 0;
            if (held < price) throw new RpcRefused(ShopCurrencyShort[currency]);
            if (currency == CommonAwardType.CAT_GOLD) m_gold -= price;
            else if (currency == CommonAwardType.CAT_RMB) m_rmb -= price;
            else m_competitionGold -= price;
            m_shopBought.Add(request.SysShopId);
            StuffInfo stuff = AddStuff(Value(row, "SHOP_ITEM_ID"), Value(row, "COUNT"));
            Console.WriteLine("GameServer: BuyShopItem shop=" + request.SysShopId + " item=" + stuff.ItemId + " x" + Value(row, "COUNT")
                + " for " + price + (currency == CommonAwardType.CAT_RMB ? " diamonds" : currency == CommonAwardType.CAT_GOLD ? " gold" : " arena stones")
                + ": gold=" + m_gold + " diamonds=" + m_rmb
                + (currency == CommonAwardType.CAT_CONTESTSTONE ? " arena stones=" + m_competitionGold : "")
                + " bag item " + stuff.ItemId + " x" + stuff.Count);
            QuickBuyItemResponse bought = QuickBuyItemResponse.CreateBuilder().AddOwnedStuffInfo(stuff).SetPlayerInfo(PlayerInfo()).Build();
            return BuyShopItemResponse.CreateBuilder().SetBuyShopItem(bought).Build();
        }
    }

    /// <summary>
    /// Refreshes a shop page for diamonds: its items can be bought again.
    /// </summary>
    public BuyToRefreshShopItemsResponse BuyToRefreshShopItems(int pageType)
    {
        lock (m_lock)
        {
            if (m_shopRefreshCount >= ShopRefreshesPerDay) throw new RpcRefused((int)ErrorCode.NOT_BUY_MORE);
            if (m_rmb < ShopRefreshCost) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            m_rmb -= ShopRefreshCost;
            m_shopRefreshCount++;
            m_shopBought.Clear();
            Console.WriteLine("GameServer: BuyToRefreshShopItems page=" + pageType + " diamonds=" + m_rmb);
            com.norbelio.common.proto.client.BuyToRefreshShopItems refreshed = com.norbelio.common.proto.client.BuyToRefreshShopItems.CreateBuilder().SetPlayerInfo(PlayerInfo()).SetShopItems(ShopPage(pageType)).Build();
            return BuyToRefreshShopItemsResponse.CreateBuilder().SetBuyToRefreshShopItems(refreshed).Build();
        }
    }

    private SyncBuyGoldResponse SyncBuyGold()
    {
        return SyncBuyGoldResponse.CreateBuilder().SetBuyCount(m_buyGoldCount).SetContinueUse(BuyGoldContinueUse)
            .SetCost(PurchaseCost(PurchaseGold, m_buyGoldCount)).Build();
    }

    /// <summary>
    /// Diamonds to gold, once or (continue) several times: each exchange costs the purchase table's
    /// price of that exchange and gives the gold of the client's GoldChangeFormula, within the VIP
    /// table's daily count.
    /// </summary>
    public BuyGoldResponse BuyGold(bool isContinueUse)
    {
        lock (m_lock)
        {
            int times = isContinueUse ? BuyGoldContinueUse : 1;
            if (m_buyGoldCount + times > VipCount(VipFunctionBuyGold)) throw new RpcRefused((int)ErrorCode.BUY_GOLD_NUM_MAX);
            int total = 0;
            for (int i = 0; i < times; i++)
            {
                total += PurchaseCost(PurchaseGold, m_buyGoldCount + i);
            }
            if (m_rmb < total) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            BuyGoldResponse.Builder builder = BuyGoldResponse.CreateBuilder();
            for (int i = 0; i < times; i++)
            {
                int cost = PurchaseCost(PurchaseGold, m_buyGoldCount);
                // As the client's Lua GoldChangeFormula(count, level) computes it.
                int gold = 1000 + 100 * m_level + 200 * m_buyGoldCount;
                m_rmb -= cost;
                m_gold += gold;
                m_buyGoldCount++;
                builder.AddBuyGold(com.norbelio.common.proto.client.BuyGold.CreateBuilder().SetComboNum(1).SetGetGold(gold).Build());
                Console.WriteLine("GameServer: BuyGold " + cost + " diamonds for " + gold + " gold: gold=" + m_gold + " diamonds=" + m_rmb);
            }
            CountTask(ActivityType.AT_BuyGold, times);
            builder.PlayerInfo = PlayerInfo();
            builder.SyncBuyGold = SyncBuyGold();
            return builder.Build();
        }
    }

    /// <summary>
    /// Buys hearts for the diamonds of the day's next heart purchase, within the VIP table's daily count.
    /// </summary>
    public BuyHeartResponse BuyHeart()
    {
        lock (m_lock)
        {
            if (m_buyHeartCount >= VipCount(VipFunctionBuyHeart)) throw new RpcRefused((int)ErrorCode.NOT_BUY_MORE);
            int cost = PurchaseCost(PurchaseHeart, m_buyHeartCount);
            if (m_rmb < cost) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            int now = NowSeconds();
            int before = Heart(now);
            m_rmb -= cost;
            m_buyHeartCount++;
            CountTask(ActivityType.AT_BuyHeart);
            int missing = m_maxHeart - Math.Min(m_maxHeart, before);
            m_heartFullTime = Math.Min(Math.Max(m_heartFullTime, now), now + (missing - Math.Min(missing, BoughtHearts)) * HeartCdSeconds);
            m_heartBought += BoughtHearts - Math.Min(missing, BoughtHearts);
            Console.WriteLine("GameServer: BuyHeart " + cost + " diamonds: heart " + before + " -> " + Heart(now) + " diamonds=" + m_rmb);
            return BuyHeartResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).SetSyncHeart(SyncHeart()).Build();
        }
    }

    // The gold items: NSysItemInfos TYPE 5 (a consumable) of COMSUME_TYPE 3, sold at the shop for gold.
    private const int ItemTypeConsume = 5;
    private const int ConsumeTypeGold = 3;

    /// <summary>
    /// Sells every gold item the player holds for its SOLD_GOLD each; the reply carries the emptied stacks.
    /// </summary>
    public SellGoldItemResponse SellGoldItem()
    {
        lock (m_lock)
        {
            SellGoldItemResponse.Builder builder = SellGoldItemResponse.CreateBuilder();
            foreach (StuffInfo held in new List<StuffInfo>(m_stuff))
            {
                if (held.Count <= 0 || Column(m_itemTable, held.ItemId, "TYPE") != ItemTypeConsume
                    || Column(m_itemTable, held.ItemId, "COMSUME_TYPE") != ConsumeTypeGold) continue;
                m_gold += Column(m_itemTable, held.ItemId, "SOLD_GOLD") * held.Count;
                Console.WriteLine("GameServer: SellGoldItem item=" + held.ItemId + " x" + held.Count + ": gold=" + m_gold);
                builder.AddOwnedStuffInfo(TakeStuff(held.ItemId, held.Count));
            }
            if (builder.OwnedStuffInfoCount == 0) throw new RpcRefused(ErrorNoItems);
            return builder.SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    private static Dictionary<string, string> RowWhere(Dictionary<int, Dictionary<string, string>> table, string column, int value)
    {
        foreach (Dictionary<string, string> row in table.Values)
        {
            if (Value(row, column) == value) return row;
        }
        return null;
    }

    /// <summary>
    /// Gives one award of the client's form (CommonAwardType RMB 1, GOLD 2, ITEM 10 with the item id);
    /// the stacks it changed go to stuff.
    /// </summary>
    private void GiveAward(int type, int id, int count, List<StuffInfo> stuff)
    {
        if (count <= 0) return;
        if (type == (int)CommonAwardType.RMB) m_rmb += count;
        else if (type == (int)CommonAwardType.GOLD) m_gold += count;
        else if (type == (int)CommonAwardType.ITEM) stuff.Add(AddStuff(id, count));
    }

    /// <summary>
    /// The VIP award of the day (NSysVipAward's AWARDS of the player's VIP level, "type,id,count;..."),
    /// once a day at a VIP level; the reply carries the new totals.
    /// </summary>
    public GetVipDailyAwardResponse GetVipDailyAward()
    {
        lock (m_lock)
        {
            Dictionary<string, string> row = RowWhere(m_vipAwardTable, "VIP_RANK", m_vipLevel);
            if (row == null || m_vipDailyAwardLevel == m_vipLevel) throw new RpcRefused((int)ErrorCode.NOT_BUY_MORE);
            m_vipDailyAwardLevel = m_vipLevel;
            List<StuffInfo> stuff = new List<StuffInfo>();
            GiveAwardList(row["AWARDS"], stuff);
            Console.WriteLine("GameServer: GetVipDailyAward vip=" + m_vipLevel + ": gold=" + m_gold + " diamonds=" + m_rmb + " items=" + stuff.Count);
            CommonRewardRes rewards = CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo()).AddRangeOwnedStuffInfo(stuff)
                .SetVipInfo(VipInfo()).Build();
            return GetVipDailyAwardResponse.CreateBuilder().SetRewards(rewards).Build();
        }
    }

    // The VIP shop's show: past the client's limits (config vip_shop_lv_limit, vip_shop_hearts_limit: the
    // player's level and the hearts spent today) the shop shows for VipShopSeconds; the client asks once a day.
    private const int VipShopSeconds = 2 * 60 * 60;
    private int m_costHearts = 0;
    private bool m_vipShopAsked;
    private int m_vipShopEnd = 0;

    // The shop's show as the login data gives it: the seconds it still shows, and whether it was asked today.
    private SyncVipShop VipShopState()
    {
        int left = Math.Max(0, m_vipShopEnd - NowSeconds());
        return SyncVipShop.CreateBuilder().SetEndSecs(left).SetIsShow(left > 0).SetIsSendToday(m_vipShopAsked).Build();
    }

    /// <summary>
    /// Whether the VIP shop shows: once a day, a player past both limits has it shown for VipShopSeconds.
    /// </summary>
    public VipShopShowResponse VipShopShow()
    {
        lock (m_lock)
        {
            bool shows = m_level >= ConfigInt("vip_shop_lv_limit") && m_costHearts >= ConfigInt("vip_shop_hearts_limit");
            if (shows && !m_vipShopAsked) m_vipShopEnd = NowSeconds() + VipShopSeconds;
            m_vipShopAsked = true;
            int left = Math.Max(0, m_vipShopEnd - NowSeconds());
            Console.WriteLine("GameServer: VipShopShow level=" + m_level + " hearts spent=" + m_costHearts
                + (left > 0 ? ": the VIP shop shows for " + left + " s" : ": the VIP shop does not show"));
            return VipShopShowResponse.CreateBuilder().SetEndSecs(left).Build();
        }
    }

    public VipInfo VipInfo()
    {
        return com.norbelio.common.proto.client.VipInfo.CreateBuilder().SetVipLevel(m_vipLevel).Build();
    }

    /// <summary>
    /// The gift packs' state as the client reads it: one digit per VIP level from 1, 1 when bought.
    /// </summary>
    private string VipGiftPacks()
    {
        string state = string.Empty;
        foreach (Dictionary<string, string> row in m_vipTable.Values)
        {
            int level = Value(row, "VIP_LEVEL");
            if (level >= 1) state += m_vipGiftPacksBought.Contains(level) ? "1" : "0";
        }
        return state;
    }

    public SyncVipGiftPacksResponse SyncVipGiftPacks()
    {
        lock (m_lock)
        {
            return SyncVipGiftPacksResponse.CreateBuilder().SetVipGiftPacks(VipGiftPacks()).Build();
        }
    }

    /// <summary>
    /// Buys the gift pack of a VIP level the player has reached, once, for its AWARD_BUY_SOLD_RMB
    /// diamonds: the pack's AWARD_TYPE/ID/COUNT_1..5.
    /// </summary>
    public BuyVipGiftPacksResponse BuyVipGiftPacks(int vipRank)
    {
        lock (m_lock)
        {
            Dictionary<string, string> row = RowWhere(m_vipTable, "VIP_LEVEL", vipRank);
            if (row == null || vipRank < 1 || vipRank > m_vipLevel || m_vipGiftPacksBought.Contains(vipRank))
            {
                throw new RpcRefused((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR);
            }
            int price = Value(row, "AWARD_BUY_SOLD_RMB");
            if (m_rmb < price) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            m_rmb -= price;
            m_vipGiftPacksBought.Add(vipRank);
            List<StuffInfo> stuff = new List<StuffInfo>();
            for (int i = 1; i <= 5; i++)
            {
                GiveAward(Value(row, "AWARD_TYPE_" + i), Value(row, "AWARD_ID_" + i), Value(row, "AWARD_COUNT_" + i), stuff);
            }
            Console.WriteLine("GameServer: BuyVipGiftPacks vip=" + vipRank + " for " + price + " diamonds: gold=" + m_gold + " diamonds=" + m_rmb);
            AcceptMailResponse res = AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).AddRangeOwnedStuffInfo(stuff).Build();
            return BuyVipGiftPacksResponse.CreateBuilder().SetRes(res).SetVipGiftPacks(VipGiftPacks()).Build();
        }
    }

    // SysPurchaseConfig's TYPE of the lottos' prices (COUNT 1 and 10: the single and ten draw), as the
    // client names the pools (LottoType LG_GOLD, LG_RMB); the gold lotto's pool is its Lotto_Award_Notice row.
    private const int PurchaseLottoGold = (int)LottoType.LG_GOLD;
    private const int PurchaseLottoRmb = (int)LottoType.LG_RMB;
    private List<Dictionary<string, string>> m_lottoNotice;
    private readonly Random m_lottoRandom = new Random(16);
    // The gold lotto's free draws a day, and those taken today.
    private const int LottoGoldFreeDraws = 1;
    private int m_lottoFreeTaken;

    private SyncLottoTimeResponse SyncLottoTime()
    {
        SyncLottoTimeResponse.Builder builder = SyncLottoTimeResponse.CreateBuilder();
        builder.AddLottoAwards(LottoAwards.CreateBuilder().SetLottoType(LottoType.LG_GOLD).SetSinglePrice(PurchaseCost(PurchaseLottoGold, 0))
            .SetTenPrice(PurchaseCost(PurchaseLottoGold, 9)).SetMaxFreeCount(LottoGoldFreeDraws).SetDailyCount(m_lottoFreeTaken).Build());
        // The diamond lotto's prices, which the lotto's result reads too; the stand-in draws from the gold lotto only.
        builder.AddLottoAwards(LottoAwards.CreateBuilder().SetLottoType(LottoType.LG_RMB).SetSinglePrice(PurchaseCost(PurchaseLottoRmb, 0))
            .SetTenPrice(PurchaseCost(PurchaseLottoRmb, 9)).Build());
        return builder.Build();
    }

    /// <summary>
    /// The player's settings, with the login data and as the lotto page asks for them: the lotto's
    /// prices, the gold exchange's count and cost, the VIP level, the new-mail flag.
    /// </summary>
    public SyncConfigResponse SyncConfig()
    {
        lock (m_lock)
        {
            return SyncConfigResponse.CreateBuilder().SetSyncLottoTime(SyncLottoTime()).SetSyncBuyGold(SyncBuyGold())
                .SetVipInfo(VipInfo()).SetSyncPoint(SyncPoint()).Build();
        }
    }

    /// <summary>
    /// A gold lotto draw, once or ten times (COMMON_TEN_LOTTO) for the pool's price in gold, or the day's
    /// free one (COMMON_LOTTO) while one is left: each draw takes one award of the pool's notice row.
    /// </summary>
    public LottoResponse Lotto(LottoRPCType rpcType)
    {
        lock (m_lock)
        {
            int times = rpcType == LottoRPCType.COMMON_TEN_LOTTO ? 10 : 1;
            int price = PurchaseCost(PurchaseLottoGold, times - 1);
            if (rpcType == LottoRPCType.COMMON_LOTTO)
            {
                if (m_lottoFreeTaken >= LottoGoldFreeDraws) throw new RpcRefused((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR);
                m_lottoFreeTaken++;
                price = 0;
            }
            if (m_gold < price) throw new RpcRefused(ErrorNoGold);
            m_gold -= price;
            CountTask(ActivityType.AT_LottoCount, times);
            if (m_lottoNotice == null) m_lottoNotice = ReadRows(Path.Combine(m_dataDir, "Resources/Text/Lotto_Award_Notice.bytes"));
            string[] pool = m_lottoNotice.Find(r => Value(r, "LOTTO_TYPE") == PurchaseLottoGold)["AWARD"].Split(';', StringSplitOptions.RemoveEmptyEntries);
            LottoResponse.Builder builder = LottoResponse.CreateBuilder();
            List<string> drawn = new List<string>();
            for (int i = 0; i < times; i++)
            {
                string[] award = pool[m_lottoRandom.Next(pool.Length)].Split(',');
                int id = int.Parse(award[1]), count = int.Parse(award[2]);
                if (int.Parse(award[0]) == (int)CommonAwardType.ACTOR)
                {
                    builder.AddShowNewCard(ShowNewCard.CreateBuilder().SetActorId(id).SetStoneValue(count).Build());
                    drawn.Add("card " + id);
                }
                else
                {
                    builder.AddLottoStuff(LottoStuff.CreateBuilder().SetItemId(id).SetCount(count).Build());
                    builder.AddStuffInfo(AddStuff(id, count));
                    drawn.Add("item " + id + " x" + count);
                }
            }
            Console.WriteLine("GameServer: Lotto " + rpcType + " for " + price + " gold: " + string.Join(", ", drawn) + ": gold=" + m_gold);
            builder.PlayerInfo = PlayerInfo();
            return builder.Build();
        }
    }

    private Dictionary<int, Dictionary<string, string>> m_productTable = new Dictionary<int, Dictionary<string, string>>();
    // Purchase orders created and not yet paid: order id -> product id.
    private readonly Dictionary<string, string> m_openOrders = new Dictionary<string, string>();
    // Orders a granted receipt paid, until the client has asked for their result: order id -> product id.
    private readonly Dictionary<string, string> m_paidOrders = new Dictionary<string, string>();
    // The store's receipts already granted.
    private readonly HashSet<string> m_usedReceipts = new HashSet<string>();
    // The diamonds the granted receipts gave: the progress of the first-purchase event (NSysEvent TYPE 7).
    private int m_rechargedDiamonds = 0;
    private const int FirstPurchaseEventType = 7;

    private Dictionary<string, string> Product(string productId)
    {
        foreach (Dictionary<string, string> row in m_productTable.Values)
        {
            string id;
            if (row.TryGetValue("PRODUCT_ID", out id) && id == productId) return row;
        }
        return null;
    }

    /// <summary>
    /// Opens an order for a product of the product table before the store is asked.
    /// </summary>
    public void CreatePurchaseOrder(string orderUuid, string productId)
    {
        lock (m_lock)
        {
            if (Product(productId) == null) throw new RpcRefused((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR);
            m_openOrders[orderUuid] = productId;
            Console.WriteLine("GameServer: CreatePurchaseOrder " + orderUuid + " product=" + productId);
        }
    }

    /// <summary>
    /// Checks a store receipt: a receipt not seen before, for a product with an open order, grants the
    /// product's DIAMOND and closes the order; the client may then consume the purchase.
    /// </summary>
    public ProductReceiptResponse ProductReceipt(string productId, string receiptData)
    {
        lock (m_lock)
        {
            string order = null;
            foreach (KeyValuePair<string, string> open in m_openOrders)
            {
                if (open.Value == productId) order = open.Key;
            }
            bool valid = order != null && !string.IsNullOrEmpty(receiptData) && !m_usedReceipts.Contains(receiptData);
            if (valid)
            {
                m_openOrders.Remove(order);
                m_paidOrders[order] = productId;
                m_usedReceipts.Add(receiptData);
                if (productId == GrowthFundProduct) BuyGrowthFund();
                if (Value(Product(productId), "PRODUCT_TYPE") == ProductTypeMonthly) m_monthCardDays[productId] = MonthCardDays;
                m_rmb += Value(Product(productId), "DIAMOND");
                m_rechargedDiamonds += Value(Product(productId), "DIAMOND");
                AddDayTopUp(Value(Product(productId), "DIAMOND"));
                CountTask(ActivityType.AT_BuyDiamond, Value(Product(productId), "DIAMOND"));
                // The VIP level is the highest of NSysVip whose RMB the topped-up diamonds reach.
                foreach (Dictionary<string, string> row in m_vipTable.Values)
                {
                    if (m_rechargedDiamonds >= Value(row, "RMB")) m_vipLevel = Math.Max(m_vipLevel, Value(row, "VIP_LEVEL"));
                }
            }
            Console.WriteLine("GameServer: ProductReceipt product=" + productId + (valid ? " granted: diamonds=" + m_rmb + " vip=" + m_vipLevel : " refused"));
            return ProductReceiptResponse.CreateBuilder().SetCanConsume(valid).Build();
        }
    }

    /// <summary>
    /// The result of the client's orders after a purchase: each asked order a receipt paid (result 0),
    /// once; an order still open has none yet. The reply carries the player's diamonds and VIP level.
    /// </summary>
    public QueryProductResultResponse QueryProductResult(IList<string> orderIds)
    {
        lock (m_lock)
        {
            QueryProductResultResponse.Builder builder = QueryProductResultResponse.CreateBuilder();
            foreach (string orderId in orderIds)
            {
                string productId;
                if (!m_paidOrders.TryGetValue(orderId, out productId)) continue;
                m_paidOrders.Remove(orderId);
                builder.AddBuyProductResult(BuyProductResult.CreateBuilder().SetOrderId(orderId).SetProductId(productId)
                    .SetResultCode(0).SetPayTime(NowSeconds()).Build());
            }
            Console.WriteLine("GameServer: QueryProductResult orders=" + orderIds.Count + " paid=" + builder.BuyProductResultCount
                + ": diamonds=" + m_rmb + " vip=" + m_vipLevel);
            return builder.SetDiamond(m_rmb).SetPlayerInfo(PlayerInfo()).SetVipInfo(VipInfo()).Build();
        }
    }

    private List<Dictionary<string, string>> m_wishingWellTable = new List<Dictionary<string, string>>();
    // Today's wishing-well exchanges by currency type.
    private readonly Dictionary<int, int> m_wishingWellUses = new Dictionary<int, int>();
    // The arena stones (CommonAwardType CAT_CONTESTSTONE) the player holds, and a wish's yield of them.
    private int m_competitionGold = 0;
    private const int WishedCurrency = 100;

    // Today's exchanges by currency, as the login data gives them to the client.
    private GetWishingWellInfoResponse WishingWellInfo()
    {
        GetWishingWellInfoResponse.Builder builder = GetWishingWellInfoResponse.CreateBuilder();
        foreach (KeyValuePair<int, int> uses in m_wishingWellUses)
        {
            builder.AddWishingWellInfo(OneWishingWellTodayUseCount.CreateBuilder().SetType(uses.Key).SetUseCount(uses.Value));
        }
        return builder.Build();
    }

    /// <summary>
    /// A wish at the well of a currency: the day's next exchange, within the VIP table's count, costs
    /// NSysWishingWell's COST_DIAMOND of that COUNT and gives 100 of the currency (the arena stones).
    /// </summary>
    public UseWishingWellResponse UseWishingWell(CommonAwardType type)
    {
        lock (m_lock)
        {
            int uses;
            m_wishingWellUses.TryGetValue((int)type, out uses);
            Dictionary<string, string> row = null;
            foreach (Dictionary<string, string> candidate in m_wishingWellTable)
            {
                if (Value(candidate, "TYPE") == (int)type && Value(candidate, "COUNT") == uses + 1) row = candidate;
            }
            if (row == null || type != CommonAwardType.CAT_CONTESTSTONE) throw new RpcRefused((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR);
            if (uses + 1 > VipCount(VipFunctionWishingWell)) throw new RpcRefused((int)ErrorCode.VIP_LESS);
            int cost = Value(row, "COST_DIAMOND");
            if (m_rmb < cost) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            m_rmb -= cost;
            m_competitionGold += WishedCurrency;
            m_wishingWellUses[(int)type] = uses + 1;
            Console.WriteLine("GameServer: UseWishingWell " + type + " wish " + (uses + 1) + " for " + cost + " diamonds: arena stones=" + m_competitionGold + " diamonds=" + m_rmb);
            CommonItem reward = CommonItem.CreateBuilder().SetAwardType(type).SetStuffItemCount(WishedCurrency).Build();
            return UseWishingWellResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).AddReward(reward).Build();
        }
    }

    // The growth fund bought: each tier of NSysGrowthFoundation can be claimed once.
    private void BuyGrowthFund()
    {
        m_growthFundBought = true;
        foreach (int id in ReadTable(Path.Combine(m_dataDir, "Resources/Text/NSysGrowthFoundation.bytes")).Keys)
        {
            m_growthFundClaims[id] = 1;
        }
    }

    /// <summary>
    /// Claims a tier of the bought growth fund the player's level reaches (NSysGrowthFoundation TARGET):
    /// its AWARD ("type,id,count;..."), once.
    /// </summary>
    public GetGrowthFoundationResponse GetGrowthFoundation(int id)
    {
        lock (m_lock)
        {
            Dictionary<string, string> row;
            int claims;
            if (!ReadTable(Path.Combine(m_dataDir, "Resources/Text/NSysGrowthFoundation.bytes")).TryGetValue(id, out row)
                || !m_growthFundClaims.TryGetValue(id, out claims) || m_level < Value(row, "TARGET"))
            {
                throw new RpcRefused((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR);
            }
            if (claims == 0) throw new RpcRefused((int)ErrorCode.EVENT_HAVE_GET_REWARD);
            m_growthFundClaims[id] = 0;
            List<StuffInfo> stuff = new List<StuffInfo>();
            GiveAwardList(row["AWARD"], stuff);
            Console.WriteLine("GameServer: GetGrowthFoundation tier " + id + ": gold=" + m_gold + " diamonds=" + m_rmb);
            return GetGrowthFoundationResponse.CreateBuilder()
                .SetCommonRes(CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo()).AddRangeOwnedStuffInfo(stuff))
                .SetCountDatas(GrowthFoundationCountData.CreateBuilder().SetId(id).SetCount(0)).Build();
        }
    }

    // Gives awards written "type,id,count;..."; the stacks they changed go to stuff.
    private void GiveAwardList(string awards, List<StuffInfo> stuff)
    {
        foreach (string award in awards.Split(';'))
        {
            string[] parts = award.Split(',');
            if (parts.Length == 3) GiveAward(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), stuff);
        }
    }

    // The month cards: the products of PRODUCT_TYPE 1 (Monthly); a bought card gives its GAIN_REWARDS
    // ("type,id,count;...") once a day for its days.
    private const int ProductTypeMonthly = 1;
    private const int MonthCardDays = 30;
    // Days left of each bought card, and the day its reward was last taken.
    private readonly Dictionary<string, int> m_monthCardDays = new Dictionary<string, int>();
    private readonly Dictionary<string, int> m_monthCardTakenDay = new Dictionary<string, int>();

    private IEnumerable<SyncMonthPacketResponse> MonthPackets()
    {
        foreach (KeyValuePair<int, Dictionary<string, string>> row in m_productTable)
        {
            if (Value(row.Value, "PRODUCT_TYPE") != ProductTypeMonthly) continue;
            string productId = row.Value["PRODUCT_ID"];
            int days, takenDay;
            if (!m_monthCardDays.TryGetValue(productId, out days)) days = MonthCardDays;
            SyncMonthPacketResponse.Builder card = SyncMonthPacketResponse.CreateBuilder().SetId(row.Key).SetType(row.Key).SetSubType(1)
                .SetProductId(productId).SetTitle(row.Value["PRODUCT_NAME"]).SetRemainDays(days).SetDayLimit(MonthCardDays)
                .SetIsGainToday(m_monthCardTakenDay.TryGetValue(productId, out takenDay) && takenDay == Today()).SetSortedLine(row.Key);
            foreach (string award in row.Value["GAIN_REWARDS"].Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = award.Split(',');
                card.AddEachDayReward(CommonReward.CreateBuilder().SetType(int.Parse(parts[0])).SetId(int.Parse(parts[1])).SetCount(int.Parse(parts[2])));
            }
            yield return card.Build();
        }
    }

    /// <summary>
    /// The day's reward of a bought month card (the card's product row by its id, the month packet's type), once a day.
    /// </summary>
    public GetMonthPacketResponse GetMonthPacket(int type)
    {
        lock (m_lock)
        {
            Dictionary<string, string> row;
            int days, takenDay;
            if (!m_productTable.TryGetValue(type, out row) || !m_monthCardDays.TryGetValue(row["PRODUCT_ID"], out days) || days == 0)
            {
                throw new RpcRefused((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR);
            }
            string productId = row["PRODUCT_ID"];
            if (m_monthCardTakenDay.TryGetValue(productId, out takenDay) && takenDay == Today()) throw new RpcRefused((int)ErrorCode.EVENT_HAVE_GET_REWARD);
            m_monthCardTakenDay[productId] = Today();
            m_monthCardDays[productId] = days - 1;
            List<StuffInfo> stuff = new List<StuffInfo>();
            GiveAwardList(row["GAIN_REWARDS"], stuff);
            LimitTimeActivityLottoResponse.Builder shown = LimitTimeActivityLottoResponse.CreateBuilder();
            foreach (SyncMonthPacketResponse card in MonthPackets())
            {
                if (card.ProductId == productId) shown.AddRangeRewards(card.EachDayRewardList);
            }
            Console.WriteLine("GameServer: GetMonthPacket " + productId + ": days left " + (days - 1) + ": gold=" + m_gold + " diamonds=" + m_rmb);
            return GetMonthPacketResponse.CreateBuilder().SetCommonRes(AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).AddRangeOwnedStuffInfo(stuff))
                .SetShowRewards(shown).Build();
        }
    }

    // The Facebook share of the week: shared (the client's notice after a share), and its reward taken.
    private const int FacebookShareDiamonds = 50;
    private bool m_facebookShared;
    private bool m_facebookRewardTaken;

    private SyncFacebookShareActivityResponse FacebookShare()
    {
        return SyncFacebookShareActivityResponse.CreateBuilder().SetId(1).SetSubType((int)EventSubType.EventSubType_FacebookShare)
            .SetTitle("Share").SetContent("https://www.facebook.com/").SetStartTime(m_roleCreateTimestamp).SetEndTime(m_roleCreateTimestamp + 7 * 86400L)
            .AddReward(CommonReward.CreateBuilder().SetType((int)CommonAwardType.RMB).SetCount(FacebookShareDiamonds))
            .SetIsSharedThisWeek(m_facebookShared).SetIsGainThisWeek(m_facebookRewardTaken).Build();
    }

    public NoticeServerDoFacebookShareResponse NoticeServerDoFacebookShare()
    {
        lock (m_lock)
        {
            m_facebookShared = true;
            Console.WriteLine("GameServer: NoticeServerDoFacebookShare");
            return NoticeServerDoFacebookShareResponse.CreateBuilder().SetIsSuccess(true).Build();
        }
    }

    /// <summary>
    /// The share's reward, once the week's share is done, once.
    /// </summary>
    public GetFacebookShareRewardResponse GetFacebookShareReward()
    {
        lock (m_lock)
        {
            if (!m_facebookShared) throw new RpcRefused((int)ErrorCode.FACEBOOK_SHARE_ACTIVITY_CANNOT_GAIN_REWARD_NOT_SHARE);
            if (m_facebookRewardTaken) throw new RpcRefused((int)ErrorCode.FACEBOOK_SHARE_ACTIVITY_CANNOT_GAIN_REWARD_HAS_GAIN);
            m_facebookRewardTaken = true;
            m_rmb += FacebookShareDiamonds;
            Console.WriteLine("GameServer: GetFacebookShareReward: diamonds=" + m_rmb);
            return GetFacebookShareRewardResponse.CreateBuilder().SetCommonRes(CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo())).Build();
        }
    }
}
