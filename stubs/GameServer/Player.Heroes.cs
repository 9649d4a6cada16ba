// Stand-in for the game server's hero and inventory rules: the player's items (stuff), skill points,
// and the card growth RPCs (exp, skills, star, quality, summon), computed from the client's tables.
using System;
using System.Collections.Generic;
using System.IO;
using com.norbelio.common.proto.client;

public partial class Player
{
    // Error codes the client knows: no money, not enough items.
    private const int ErrorNoGold = 11;
    private const int ErrorNoItems = 55;
    private const int ItemTypeEquipment = 1;
    private const int ItemTypeGhostStone = 3;
    private const int ItemTypeChip = 4;
    // The client's NConstValue.ComposePrice: gold a chip of a compose.
    private const int ComposePrice = 5000;
    private const int ConsumeTypeExp = 1;
    // The client's NConstValue.HeartCDSkillTime: a spent skill point comes back after it.
    private const int SkillPointCdSeconds = 300;
    // NSysVipFunction's TYPE of the skill points' cap (the client's NSkillPoint counts up to it) and of their
    // purchase (EVipType.SkillBuy); SysPurchaseConfig's TYPE of their price (NEventBuySkillPoint).
    private const int VipFunctionSkillPoints = 6;
    private const int VipFunctionSkillBuy = 17;
    private const int PurchaseSkillPoint = 2;

    // The player's items by their player item id.
    private readonly List<StuffInfo> m_stuff = new List<StuffInfo>();
    private int m_nextStuffId = 1;
    // When the skill points are full again; a point short of the cap for each started SkillPointCdSeconds before
    // it, as the client counts them (NSyncTimer.NowValue). Two below the cap at first: the client sends a skill
    // up at once only when it takes the points off the cap (or to none).
    private int m_skillFullTime = NowSeconds() + 2 * SkillPointCdSeconds;
    // Skill point purchases today.
    private int m_buySkillPointCount = 0;
    // A hero not owned yet whose stones the player collects: its summon needs this many.
    private const int WantedActorId = 1004;
    private const int WantedGhostStone = 10;
    private Dictionary<int, Dictionary<string, string>> m_itemTable;
    private Dictionary<int, Dictionary<string, string>> m_rankTable;
    private Dictionary<int, Dictionary<string, string>> m_skillRankTable;
    private Dictionary<int, Dictionary<string, string>> m_talentTable;
    private Dictionary<int, Dictionary<string, string>> m_talentAttrTable;
    // The player's talents by their sys talent id: one of each talent of the table, quality 1, rank 0.
    private readonly Dictionary<int, PlayerTalentInfo0> m_talents = new Dictionary<int, PlayerTalentInfo0>();
    private const int ConsumeTypeTalentAttack = 7;

    /// <summary>
    /// The items a new player starts with: stones of the first hero and of the hero to summon, equipment,
    /// chips, exp potions and chests.
    /// </summary>
    private void InitHeroes(string dataDir)
    {
        m_itemTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysItemInfos.bytes"));
        m_rankTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysActorRank.bytes"));
        m_skillRankTable = ReadRankTable(Path.Combine(dataDir, "Resources/Text/NSkillRankInfos.bytes"));
        AddStuff(StoneItemId(s_startActorIds[0]), 15);
        foreach (int itemId in m_itemTable.Keys)
        {
            if (Column(m_itemTable, itemId, "TYPE") == ItemTypeEquipment)
            {
                AddStuff(itemId, 3);
            }
            if (Column(m_itemTable, itemId, "TYPE") == ItemTypeChip)
            {
                AddStuff(itemId, 4);
            }
        }
        AddStuff(StoneItemId(WantedActorId), WantedGhostStone);
        foreach (int itemId in m_itemTable.Keys)
        {
            if (Column(m_itemTable, itemId, "COMSUME_TYPE") == ConsumeTypeExp)
            {
                AddStuff(itemId, 5);
            }
            if (Column(m_itemTable, itemId, "COMSUME_TYPE") == ConsumeTypeTalentAttack)
            {
                AddStuff(itemId, 10);
            }
            if (Column(m_itemTable, itemId, "GUILD_BUFF_ADD") > 0)
            {
                AddStuff(itemId, 4);
            }
            if (IsChest(Column(m_itemTable, itemId, "COMSUME_TYPE")))
            {
                AddStuff(itemId, 2);
            }
        }
        // The second hero wears the six items of its quality (NActorItemConfig), so its quality can rise.
        m_cards[1] = m_cards[1].ToBuilder().SetEquipedItemSeq(EquipedItemSeq.CreateBuilder().AddRangeSeq(new[] { 1, 2, 3, 4, 5, 6 })).Build();
        m_talentTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysTalentInfos.bytes"));
        m_talentAttrTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysTalentAttrInfos.bytes"));
        InitWeapons(dataDir);
        InitRunes(dataDir);
        int talentNumber = 1;
        foreach (var talent in m_talentTable)
        {
            // The sub type the client compares is the talent kind's number (ATTACK 1, DEFENCE 2).
            int subType = talent.Value["SUB_TYPE"] == "DEFENCE" ? 2 : 1;
            m_talents[talent.Key] = PlayerTalentInfo0.CreateBuilder().SetId(talentNumber++).SetSysTalentId(talent.Key)
                .SetSeq(Column(m_talentTable, talent.Key, "Seq")).SetQuality(1).SetRank(0).SetSubType(subType).AddValue(0).Build();
        }
    }

    // NSkillRankInfos is keyed by RANK.
    private static Dictionary<int, Dictionary<string, string>> ReadRankTable(string path)
    {
        Dictionary<int, Dictionary<string, string>> rows = new Dictionary<int, Dictionary<string, string>>();
        if (!File.Exists(path)) return rows;
        string[] lines = File.ReadAllText(path).Replace("\r", "").Split('\n');
        string[] columns = lines[0].Split('@');
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0) continue;
            string[] values = lines[i].Split('@');
            Dictionary<string, string> row = new Dictionary<string, string>();
            for (int c = 0; c < columns.Length && c < values.Length; c++) row[columns[c]] = values[c];
            rows[int.Parse(values[0])] = row;
        }
        return rows;
    }

    /// <summary>
    /// The ghost stone item of a hero: the item of type 3 that composes to it.
    /// </summary>
    private int StoneItemId(int actorId)
    {
        foreach (var row in m_itemTable)
        {
            string composeTo;
            if (Column(m_itemTable, row.Key, "TYPE") == ItemTypeGhostStone && row.Value.TryGetValue("COMPOSE_TO", out composeTo)
                && composeTo.Split(';')[0] == actorId.ToString())
            {
                return row.Key;
            }
        }
        return 0;
    }

    private StuffInfo AddStuff(int itemId, int count)
    {
        for (int i = 0; i < m_stuff.Count; i++)
        {
            if (m_stuff[i].ItemId == itemId)
            {
                m_stuff[i] = m_stuff[i].ToBuilder().SetCount(m_stuff[i].Count + count).Build();
                return m_stuff[i];
            }
        }
        StuffInfo stuff = StuffInfo.CreateBuilder().SetId(m_nextStuffId++).SetItemId(itemId).SetCount(count)
            .SetType(Column(m_itemTable, itemId, "TYPE")).Build();
        m_stuff.Add(stuff);
        return stuff;
    }

    private StuffInfo StuffById(int id)
    {
        foreach (StuffInfo stuff in m_stuff)
        {
            if (stuff.Id == id) return stuff;
        }
        return null;
    }

    private StuffInfo StuffByItemId(int itemId)
    {
        foreach (StuffInfo stuff in m_stuff)
        {
            if (stuff.ItemId == itemId) return stuff;
        }
        return StuffInfo.CreateBuilder().SetId(0).SetItemId(itemId).SetCount(0).Build();
    }

    /// <summary>
    /// Takes count of an item; refused with "not enough items" when the player has fewer.
    /// </summary>
    private StuffInfo TakeStuff(int itemId, int count)
    {
        StuffInfo stuff = StuffByItemId(itemId);
        if (stuff.Count < count) throw new RpcRefused(ErrorNoItems);
        return AddStuff(itemId, -count);
    }

    private void TakeGold(int gold)
    {
        if (m_gold < gold) throw new RpcRefused(ErrorNoGold);
        m_gold -= gold;
    }

    public StuffInfoListResponse StuffInfos()
    {
        lock (m_lock)
        {
            return StuffInfoListResponse.CreateBuilder().AddRangeOwnedStuffInfo(m_stuff).Build();
        }
    }

    /// <summary>
    /// The heroes the player collects stones of and does not own yet.
    /// </summary>
    private List<WantedCardInfo> WantedCards()
    {
        List<WantedCardInfo> wanted = new List<WantedCardInfo>();
        foreach (OwnedCardInfo card in m_cards)
        {
            if (card.ActorId == WantedActorId) return wanted;
        }
        int have = StuffByItemId(StoneItemId(WantedActorId)).Count;
        wanted.Add(WantedCardInfo.CreateBuilder().SetId(WantedActorId).SetActorId(WantedActorId).SetStar(1)
            .SetGhostStone(WantedGhostStone).SetHaveStone(have).SetStoneValue((float)have / WantedGhostStone).SetIsShow(true).Build());
        return wanted;
    }

    /// <summary>
    /// The skill points; the client counts them back up to the cap (its VIP function table), one per 300 s
    /// until the full time.
    /// </summary>
    public SyncSkillPoint SyncSkillPoint()
    {
        int now = NowSeconds();
        return com.norbelio.common.proto.client.SyncSkillPoint.CreateBuilder().SetSkillPoint(SkillPoints(now))
            .SetDailyCurrentCount(m_buySkillPointCount).SetCurrentTime(now).SetSkillFullTime(Math.Max(m_skillFullTime, now)).Build();
    }

    private int SkillPoints(int now)
    {
        int left = Math.Max(0, m_skillFullTime - now);
        return VipCount(VipFunctionSkillPoints) - (left + SkillPointCdSeconds - 1) / SkillPointCdSeconds;
    }

    /// <summary>
    /// Skill points bought: filled to the cap for the purchase table's price of the day's next purchase, while
    /// the VIP table opens it at the player's VIP level (UN_LOCK); refused with VIP_LESS or RMB_NOT_ENOUGH (2).
    /// </summary>
    public BuySkillPointResponse BuySkillPoint()
    {
        lock (m_lock)
        {
            if (!m_vipFunctionTable.Exists(row => Value(row, "VIP_LEVEL") == m_vipLevel && Value(row, "TYPE") == VipFunctionSkillBuy && Value(row, "UN_LOCK") == 1))
            {
                throw new RpcRefused((int)ErrorCode.VIP_LESS);
            }
            int cost = PurchaseCost(PurchaseSkillPoint, m_buySkillPointCount);
            if (m_rmb < cost) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            int now = NowSeconds();
            m_rmb -= cost;
            m_buySkillPointCount++;
            m_skillFullTime = now;
            Console.WriteLine("GameServer: BuySkillPoint cost=" + cost + " bought=" + m_buySkillPointCount + " points=" + SkillPoints(now) + " rmb=" + m_rmb);
            return BuySkillPointResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).SetSyncSkillPoint(SyncSkillPoint()).Build();
        }
    }

    private OwnedCardInfo CardById(int id)
    {
        foreach (OwnedCardInfo card in m_cards)
        {
            if (card.Id == id) return card;
        }
        throw new RpcRefused(ErrorNoItems);
    }

    private void ReplaceCard(OwnedCardInfo card)
    {
        for (int i = 0; i < m_cards.Count; i++)
        {
            if (m_cards[i].Id == card.Id) m_cards[i] = card;
        }
    }

    /// <summary>
    /// A card's exp raised: it rises through the actor rank table (EXP is the total that reaches a level) up
    /// to the player level's ACTOR_LEVEL_MAX.
    /// </summary>
    private OwnedCardInfo.Builder AddCardExp(OwnedCardInfo owned, int exp)
    {
        OwnedCardInfo.Builder card = owned.ToBuilder();
        card.Exp += exp;
        while (m_rankTable.ContainsKey(card.Level + 1) && card.Exp >= Column(m_rankTable, card.Level + 1, "EXP"))
        {
            card.Level++;
        }
        // As the client clamps it: at the player level's ACTOR_LEVEL_MAX, one exp short of the next level.
        int cap = Column(m_playerRankTable, m_level, "ACTOR_LEVEL_MAX");
        if (m_rankTable.ContainsKey(cap + 1) && card.Exp >= Column(m_rankTable, cap + 1, "EXP") - 1)
        {
            card.Level = cap;
            card.Exp = Column(m_rankTable, cap + 1, "EXP") - 1;
        }
        return card;
    }

    /// <summary>
    /// Exp potions bought: count of an exp item (COMSUME_TYPE 1) for its RMB_VALUE diamonds each; refused
    /// for another item (55) or short of the diamonds (RMB_NOT_ENOUGH, 2).
    /// </summary>
    public BuyExpConsumeItemResponse BuyExpConsumeItem(int itemId, int count)
    {
        lock (m_lock)
        {
            if (count <= 0 || Column(m_itemTable, itemId, "COMSUME_TYPE") != ConsumeTypeExp) throw new RpcRefused(ErrorNoItems);
            int price = Column(m_itemTable, itemId, "RMB_VALUE") * count;
            if (m_rmb < price) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            m_rmb -= price;
            StuffInfo stuff = AddStuff(itemId, count);
            Console.WriteLine("GameServer: BuyExpConsumeItem item=" + itemId + " count=" + count + " held=" + stuff.Count + " rmb=" + m_rmb);
            return BuyExpConsumeItemResponse.CreateBuilder().SetStuffInfo(stuff).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// Exp potions used on cards: each card gets the item's COMSUME_VALUE per potion and rises through the
    /// actor rank table (EXP is the total that reaches a level) up to the player level's ACTOR_LEVEL_MAX.
    /// </summary>
    public UseConsumeItemResponse UseConsumeItem(UseConsumeItemRequest request)
    {
        lock (m_lock)
        {
            StuffInfo stuff = StuffById(request.PlayerItemId);
            if (stuff == null) throw new RpcRefused(ErrorNoItems);
            if (IsChest(Column(m_itemTable, stuff.ItemId, "COMSUME_TYPE"))) return OpenChest(stuff, request);
            UseConsumeItemResponse.Builder builder = UseConsumeItemResponse.CreateBuilder();
            foreach (ConsumeItemCount use in request.ConsumeItemCountsList)
            {
                stuff = TakeStuff(stuff.ItemId, use.Count);
                Console.WriteLine("GameServer: UseConsumeItem item=" + stuff.ItemId + " count=" + use.Count + " card=" + use.PlayerActorId + " left=" + stuff.Count);
                if (Column(m_itemTable, stuff.ItemId, "COMSUME_TYPE") != ConsumeTypeExp || use.PlayerActorId == 0) continue;
                OwnedCardInfo.Builder card = AddCardExp(CardById(use.PlayerActorId), Column(m_itemTable, stuff.ItemId, "COMSUME_VALUE") * use.Count);
                CountTask(ActivityType.AT_HeroUpgrad, card.Level - CardById(use.PlayerActorId).Level);
                ReplaceCard(card.Build());
                builder.AddOwnedCardInfo(card.Build());
                Console.WriteLine("GameServer: card " + card.Id + " level=" + card.Level + " exp=" + card.Exp);
            }
            builder.OwnedStuffInfo = stuff;
            builder.PlayerInfo = PlayerInfo();
            builder.Result = 0;
            return builder.Build();
        }
    }

    public SyncPlayerTalentInfoResponse TalentInfo()
    {
        lock (m_lock)
        {
            PlayerTalentInfo.Builder info = PlayerTalentInfo.CreateBuilder().AddRangeInfo(m_talents.Values);
            return SyncPlayerTalentInfoResponse.CreateBuilder().SetTalentInfo(info.Build()).Build();
        }
    }

    /// <summary>
    /// The talent's attribute row at its quality: the row of the talent's ATTRIBUTE_TYPE and that QUALITY.
    /// </summary>
    private Dictionary<string, string> TalentAttr(PlayerTalentInfo0 talent)
    {
        string type = m_talentTable[talent.SysTalentId]["ATTRIBUTE_TYPE"];
        foreach (var row in m_talentAttrTable.Values)
        {
            if (row["TYPE"] == type && row["QUALITY"] == talent.Quality.ToString()) return row;
        }
        throw new RpcRefused(ErrorNoItems);
    }

    /// <summary>
    /// The costs of one talent step ("kind,item,count;...", item 0 is gold), or null when the player
    /// cannot pay them; quick, the items short are bought for their RMB_VALUE diamonds.
    /// </summary>
    private List<int[]> TalentCosts(string costs, bool quick = false)
    {
        List<int[]> list = new List<int[]>();
        int rmb = 0;
        foreach (string cost in costs.Split(';'))
        {
            string[] parts = cost.Split(',');
            int itemId = int.Parse(parts[1]), count = int.Parse(parts[2]);
            int held = itemId == 0 ? m_gold : StuffByItemId(itemId).Count;
            if (held < count && (itemId == 0 || !quick)) return null;
            if (held < count) rmb += (count - held) * Column(m_itemTable, itemId, "RMB_VALUE");
            list.Add(new[] { itemId, count });
        }
        return m_rmb < rmb ? null : list;
    }

    // Whether a talent step's gold (item 0) is more than the player holds: refused as a lack of gold.
    private bool GoldShort(string costs)
    {
        foreach (string cost in costs.Split(';'))
        {
            string[] parts = cost.Split(',');
            if (parts[1] == "0" && int.Parse(parts[2]) > m_gold) return true;
        }
        return false;
    }

    private void PayTalentCosts(List<int[]> costs, TalentAddPointResponse.Builder builder)
    {
        foreach (int[] cost in costs)
        {
            int lacking = cost[0] == 0 ? 0 : cost[1] - StuffByItemId(cost[0]).Count;
            if (lacking > 0)
            {
                m_rmb -= lacking * Column(m_itemTable, cost[0], "RMB_VALUE");
                AddStuff(cost[0], lacking);
            }
            if (cost[0] == 0) TakeGold(cost[1]);
            else builder.AddStuffInfo(TakeStuff(cost[0], cost[1]));
        }
    }

    private PlayerTalentInfo0 Talent(int sysTalentId)
    {
        PlayerTalentInfo0 talent;
        if (!m_talents.TryGetValue(sysTalentId, out talent)) throw new RpcRefused(ErrorNoItems);
        return talent;
    }

    /// <summary>
    /// Points in a talent, up to its quality's RANK: one, or with all as many as the player can pay; each
    /// takes the STRENGTH costs (quick: TalentCosts).
    /// </summary>
    public TalentAddPointResponse TalentAddPoint(int sysTalentId, bool all, bool quick = false)
    {
        lock (m_lock)
        {
            PlayerTalentInfo0 talent = Talent(sysTalentId);
            Dictionary<string, string> attr = TalentAttr(talent);
            TalentAddPointResponse.Builder builder = TalentAddPointResponse.CreateBuilder();
            int added = 0;
            List<int[]> costs;
            while (talent.Rank < int.Parse(attr["RANK"]) && (costs = TalentCosts(attr["STRENGTH"], quick)) != null && (all || added == 0))
            {
                PayTalentCosts(costs, builder);
                talent = talent.ToBuilder().SetRank(talent.Rank + 1).Build();
                added++;
            }
            if (added == 0) throw new RpcRefused(GoldShort(attr["STRENGTH"]) ? ErrorNoGold : ErrorNoItems);
            m_talents[sysTalentId] = talent;
            CountTask(ActivityType.AT_TalentAdvanceAndAddPoint, added);
            Console.WriteLine("GameServer: " + (quick ? "TalentQuick" : "Talent") + (all ? "AddAllPoint" : "AddPoint") + " talent=" + sysTalentId
                + " rank=" + talent.Rank + " gold=" + m_gold + (quick ? " rmb=" + m_rmb : ""));
            return builder.SetTalentInfo(talent).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// The talent's next quality, rank 0 again, once it stands at its quality's RANK: the ADVANCED costs.
    /// </summary>
    public TalentAddPointResponse TalentAdvanced(int sysTalentId, bool quick = false)
    {
        lock (m_lock)
        {
            PlayerTalentInfo0 talent = Talent(sysTalentId);
            Dictionary<string, string> attr = TalentAttr(talent);
            List<int[]> costs = TalentCosts(attr["ADVANCED"], quick);
            if (talent.Rank < int.Parse(attr["RANK"]) || costs == null) throw new RpcRefused(GoldShort(attr["ADVANCED"]) ? ErrorNoGold : ErrorNoItems);
            TalentAddPointResponse.Builder builder = TalentAddPointResponse.CreateBuilder();
            PayTalentCosts(costs, builder);
            talent = talent.ToBuilder().SetQuality(talent.Quality + 1).SetRank(0).Build();
            m_talents[sysTalentId] = talent;
            CountTask(ActivityType.AT_TalentAdvanceAndAddPoint);
            Console.WriteLine("GameServer: " + (quick ? "TalentQuickAdvanced" : "TalentAdvanced") + " talent=" + sysTalentId + " quality=" + talent.Quality
                + " gold=" + m_gold + (quick ? " rmb=" + m_rmb : ""));
            return builder.SetTalentInfo(talent).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// Sells count of one of the player's items for the item's SOLD_GOLD each.
    /// </summary>
    public SellPlayerItemResponse SellPlayerItem(SellPlayerItemRequest request)
    {
        lock (m_lock)
        {
            StuffInfo stuff = StuffById(request.PlayerItemId);
            if (stuff == null || request.Count <= 0) throw new RpcRefused(ErrorNoItems);
            stuff = TakeStuff(stuff.ItemId, request.Count);
            m_gold += Column(m_itemTable, stuff.ItemId, "SOLD_GOLD") * request.Count;
            Console.WriteLine("GameServer: SellPlayerItem item=" + stuff.ItemId + " count=" + request.Count + " left=" + stuff.Count + " gold=" + m_gold);
            return SellPlayerItemResponse.CreateBuilder().SetOwnedStuffInfo(stuff).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// Composes count items from a chip: CHIP_REQ chips each into its COMPOSE_TO item, for the client's
    /// price (NConstValue.ComposePrice a chip; a chip of CHIP_TYPE 3 is free).
    /// </summary>
    public ComposeChipItemResponse ComposeChipItem(ComposeChipItemRequest request)
    {
        lock (m_lock)
        {
            StuffInfo chip = StuffById(request.PlayerItemId);
            if (chip == null || request.Count <= 0 || Column(m_itemTable, chip.ItemId, "TYPE") != ItemTypeChip) throw new RpcRefused(ErrorNoItems);
            int chips = Column(m_itemTable, chip.ItemId, "CHIP_REQ") * request.Count;
            if (chip.Count < chips) throw new RpcRefused(ErrorNoItems);
            TakeGold(Column(m_itemTable, chip.ItemId, "CHIP_TYPE") == 3 ? 0 : ComposePrice * chips);
            chip = TakeStuff(chip.ItemId, chips);
            StuffInfo item = AddStuff(int.Parse(m_itemTable[chip.ItemId]["COMPOSE_TO"]), request.Count);
            Console.WriteLine("GameServer: ComposeChipItem chip=" + chip.ItemId + " count=" + chips + " left=" + chip.Count
                + " item=" + item.ItemId + " held=" + item.Count + " gold=" + m_gold);
            return ComposeChipItemResponse.CreateBuilder().SetChipItem(chip).SetComposedItem(item).SetPlayerInfo(PlayerInfo()).SetResult(0).Build();
        }
    }

    /// <summary>
    /// Raises skills of a card (index 1-4 for skill 1-4), each level costing a skill point and the gold
    /// of the skill's current rank (NSkillRankInfos).
    /// </summary>
    public SkillUpResponse SkillUp(SkillUpRequest request)
    {
        lock (m_lock)
        {
            OwnedCardInfo.Builder card = CardById(request.PlayerActorId).ToBuilder();
            int total = 0;
            for (int i = 0; i < request.SkillIndexCount && i < request.CountCount; i++)
            {
                for (int n = 0; n < request.GetCount(i); n++)
                {
                    int index = request.GetSkillIndex(i);
                    int level = index == 1 ? card.Skill1Level : index == 2 ? card.Skill2Level : index == 3 ? card.Skill3Level : card.Skill4Level;
                    int now = NowSeconds();
                    if (SkillPoints(now) <= 0) throw new RpcRefused(ErrorNoItems);
                    TakeGold(Column(m_skillRankTable, level, "GOLD"));
                    // As the client's SubSkillPoint: from the cap the time starts now, else it adds on.
                    m_skillFullTime = Math.Max(m_skillFullTime, now) + SkillPointCdSeconds;
                    total++;
                    if (index == 1) card.Skill1Level++;
                    else if (index == 2) card.Skill2Level++;
                    else if (index == 3) card.Skill3Level++;
                    else card.Skill4Level++;
                }
            }
            ReplaceCard(card.Build());
            CountTask(ActivityType.AT_SupplierSP);
            Console.WriteLine("GameServer: SkillUp card=" + card.Id + " count=" + total + " skills=" + card.Skill1Level + "," + card.Skill2Level
                + "," + card.Skill3Level + "," + card.Skill4Level + " gold=" + m_gold + " points=" + SkillPoints(NowSeconds()));
            return SkillUpResponse.CreateBuilder().SetOwnedCardInfo(card.Build()).SetPlayerInfo(PlayerInfo()).SetSyncSkillPoint(SyncSkillPoint()).Build();
        }
    }

    // The client's Lua formulas (Game_StarUpStone, Game_StarUpGold): stones to reach a star, in total, and
    // the gold of the step to it.
    private static int StarUpStone(int star)
    {
        return (star - 1) * star / 2 * 10;
    }

    private static int StarUpGold(int star)
    {
        return star * 100;
    }

    /// <summary>
    /// One star more for the card: the stones between the two stars' totals and the new star's gold.
    /// </summary>
    public StarUpResponse StarUp(int cardId)
    {
        lock (m_lock)
        {
            OwnedCardInfo.Builder card = CardById(cardId).ToBuilder();
            int stoneItem = StoneItemId(card.ActorId);
            int stones = StarUpStone(card.Star + 1) - StarUpStone(card.Star);
            if (StuffByItemId(stoneItem).Count < stones) throw new RpcRefused(ErrorNoItems);
            TakeGold(StarUpGold(card.Star + 1));
            StuffInfo stuff = TakeStuff(stoneItem, stones);
            card.Star++;
            ReplaceCard(card.Build());
            Console.WriteLine("GameServer: StarUp card=" + card.Id + " star=" + card.Star + " stones left=" + stuff.Count + " gold=" + m_gold);
            // No universal stone is spent: the master stone the client stores is the hero's own, as it is now.
            return StarUpResponse.CreateBuilder().SetOwnedCardInfo(card.Build()).SetOwnedStuffInfo(stuff)
                .SetMasterGhostStone(stuff).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// A hero's extra property (its n-th of NSysActorInfos EXTRA_PROPERTIES, the card's extraProperty n level)
    /// one rank up: the NSysExtraPropertyConfig row of the next rank takes CONSUME_STONE of the hero's stones and
    /// CONSUME_GOLD gold. Refused past the rows or RANK_LIMIT, or short of stones (55) or gold (11).
    /// </summary>
    public LevelUpExtraPropertyResponse LevelUpExtraProperty(int cardId, int extraProId)
    {
        lock (m_lock)
        {
            OwnedCardInfo.Builder card = CardById(cardId).ToBuilder();
            Dictionary<string, string> actor;
            string ids;
            int index = -1;
            if (m_actorTable.TryGetValue(card.ActorId, out actor) && actor.TryGetValue("EXTRA_PROPERTIES", out ids))
                index = Array.IndexOf(ids.Split(';'), extraProId.ToString());
            int level = index == 0 ? card.ExtraProperty1Level : index == 1 ? card.ExtraProperty2Level : card.ExtraProperty3Level;
            Dictionary<string, string> row = null;
            foreach (Dictionary<string, string> config in ReadRows(Path.Combine(m_dataDir, "Resources/Text/NSysExtraPropertyConfig.bytes")))
            {
                if (config["EXTRA_PROPERTY_ID"] == extraProId.ToString() && config["RANK"] == (level + 1).ToString()) row = config;
            }
            int limit = Column(ReadTable(Path.Combine(m_dataDir, "Resources/Text/NSysExtraPropertyInfo.bytes")), extraProId, "RANK_LIMIT");
            if (index < 0 || index > 2 || row == null || level >= limit) throw new RpcRefused(ErrorNoItems);
            int stoneItem = StoneItemId(card.ActorId);
            if (StuffByItemId(stoneItem).Count < int.Parse(row["CONSUME_STONE"])) throw new RpcRefused(ErrorNoItems);
            TakeGold(int.Parse(row["CONSUME_GOLD"]));
            StuffInfo stuff = TakeStuff(stoneItem, int.Parse(row["CONSUME_STONE"]));
            if (index == 0) card.ExtraProperty1Level = level + 1;
            else if (index == 1) card.ExtraProperty2Level = level + 1;
            else card.ExtraProperty3Level = level + 1;
            ReplaceCard(card.Build());
            Console.WriteLine("GameServer: LevelUpExtraProperty card=" + card.Id + " property=" + extraProId + " rank=" + (level + 1)
                + " stones left=" + stuff.Count + " gold=" + m_gold);
            // As the star up: no universal stone is spent, the master stone the client stores is the hero's own.
            return LevelUpExtraPropertyResponse.CreateBuilder().SetOwnedCardInfo(card.Build()).SetGhostStone(stuff)
                .SetMasterGhostStone(stuff).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// The next quality (10, 20, ... 50) for a card that wears all six items; they are used up.
    /// </summary>
    public QualityUpResponse QualityUp(int cardId)
    {
        lock (m_lock)
        {
            OwnedCardInfo card = CardById(cardId);
            if (card.EquipedItemSeq.SeqCount < 6 || card.Quality >= 50) throw new RpcRefused(ErrorNoItems);
            card = card.ToBuilder().SetQuality(card.Quality + 10).SetEquipedItemSeq(EquipedItemSeq.DefaultInstance).Build();
            ReplaceCard(card);
            CountTask(ActivityType.AT_Upgrad);
            Console.WriteLine("GameServer: QualityUp card=" + card.Id + " quality=" + card.Quality);
            return QualityUpResponse.CreateBuilder().SetOwnedCardInfo(card).Build();
        }
    }

    /// <summary>
    /// Summons the wanted hero from its stones, for the gold of its star (Lua Game_StarByHero).
    /// </summary>
    public CallCardResponse CallCard(int wantedId)
    {
        lock (m_lock)
        {
            if (wantedId != WantedActorId) throw new RpcRefused(ErrorNoItems);
            int stoneItem = StoneItemId(WantedActorId);
            if (StuffByItemId(stoneItem).Count < WantedGhostStone) throw new RpcRefused(ErrorNoItems);
            TakeGold(500);
            StuffInfo stuff = TakeStuff(stoneItem, WantedGhostStone);
            OwnedCardInfo card = NewCard(NextCardId(), WantedActorId);
            m_cards.Add(card);
            Console.WriteLine("GameServer: CallCard actor=" + WantedActorId + " card=" + card.Id + " gold=" + m_gold);
            return CallCardResponse.CreateBuilder().SetOwnedCardInfo(card).SetOwnedStuffInfo(stuff).SetPlayerInfo(PlayerInfo()).Build();
        }
    }
}
