// Stand-in for the game server's chests and purchase offers: chests opened from the bag (NSysChestPool),
// the blessing packs (ShowPackagePush), the growth fund (SyncGrowthFoundation) and the accumulated top-up,
// from the client's tables.
using System;
using System.Collections.Generic;
using System.IO;
using com.norbelio.common.proto.client;

public partial class Player
{
    // NSysItemInfos' COMSUME_TYPE of the chests: random, optional, all items (EConsumeType).
    private const int ConsumeTypeRandomChest = 30;
    private const int ConsumeTypeOptionalChest = 31;
    private const int ConsumeTypeAllItemsChest = 32;
    private List<Dictionary<string, string>> m_chestPool;
    private readonly Random m_chestRandom = new Random(26);

    private static bool IsChest(int consumeType)
    {
        return consumeType >= ConsumeTypeRandomChest && consumeType <= ConsumeTypeAllItemsChest;
    }

    /// <summary>
    /// Opens count chests of the bag: each gives the REWARDS of NSysChestPool's rows of the chest's pool
    /// (its COMSUME_VALUE): one row at random, the chosen row (optional chests) or every row.
    /// </summary>
    private UseConsumeItemResponse OpenChest(StuffInfo chest, UseConsumeItemRequest request)
    {
        if (m_chestPool == null) m_chestPool = ReadRows(Path.Combine(m_dataDir, "Resources/Text/NSysChestPool.bytes"));
        int kind = Column(m_itemTable, chest.ItemId, "COMSUME_TYPE");
        List<Dictionary<string, string>> rows = m_chestPool.FindAll(r => Value(r, "TYPE") == Column(m_itemTable, chest.ItemId, "COMSUME_VALUE"));
        if (kind == ConsumeTypeOptionalChest) rows = rows.FindAll(r => Value(r, "ID") == request.ChestId);
        if (rows.Count == 0 || request.ConsumeItemCountsCount == 0) throw new RpcRefused((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR);
        int count = request.GetConsumeItemCounts(0).Count;
        StuffInfo left = TakeStuff(chest.ItemId, count);
        UseConsumeItemResponse.Builder builder = UseConsumeItemResponse.CreateBuilder();
        List<StuffInfo> stuff = new List<StuffInfo>();
        List<string> got = new List<string>();
        for (int i = 0; i < count; i++)
        {
            foreach (Dictionary<string, string> row in kind == ConsumeTypeRandomChest ? new List<Dictionary<string, string>> { rows[m_chestRandom.Next(rows.Count)] } : rows)
            {
                foreach (string award in row["REWARDS"].Split(';'))
                {
                    string[] parts = award.Split(',');
                    if (parts.Length != 3) continue;
                    GiveAward(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), stuff);
                    builder.AddRewardStuffInfo(StuffInfo.CreateBuilder().SetType(int.Parse(parts[0])).SetId(int.Parse(parts[1])).SetCount(int.Parse(parts[2])));
                    got.Add(award);
                }
            }
        }
        Console.WriteLine("GameServer: OpenChest item=" + chest.ItemId + " x" + count + ": " + string.Join(" ", got) + ": gold=" + m_gold
            + " diamonds=" + m_rmb + " left=" + left.Count);
        builder.OwnedStuffInfo = left;
        builder.PlayerInfo = PlayerInfo();
        builder.RewardRes = CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo()).AddRangeOwnedStuffInfo(stuff).Build();
        return builder.Build();
    }

    // The blessing packs: the ribbon products (NProductInfoList PRODUCT_TYPE 5) other than the hero packs,
    // on sale for a day from the role's creation; each gives its row's DIAMOND.
    private const int ProductTypeRibbon = 5;
    private const int RibbonValuePercent = 300;

    public ShowPackagePushResponse ShowPackagePush()
    {
        lock (m_lock)
        {
            ShowPackagePushResponse.Builder builder = ShowPackagePushResponse.CreateBuilder();
            foreach (Dictionary<string, string> row in m_productTable.Values)
            {
                string productId = row["PRODUCT_ID"];
                if (Value(row, "PRODUCT_TYPE") != ProductTypeRibbon || productId == GrowthFundProduct
                    || Array.Exists(s_heroPacks, p => (string)p[1] == productId)) continue;
                builder.AddPackagePushItems(PackagePushItem.CreateBuilder().SetProductId(productId).SetEndTime(m_roleCreateTimestamp + 86400)
                    .SetSuperValuePercent(RibbonValuePercent).SetTitleKey(row["PRODUCT_NAME"]).SetIsPaying(false)
                    .AddExtraItems(CommonItem.CreateBuilder().SetAwardType(CommonAwardType.RMB).SetStuffItemCount(Value(row, "DIAMOND"))));
            }
            Console.WriteLine("GameServer: ShowPackagePush " + builder.PackagePushItemsCount + " packs");
            return builder.Build();
        }
    }

    // The growth fund (type 1): its product, on sale for a week from the role's creation; a row of
    // NSysGrowthFoundation per tier with its claims left (one each once a receipt bought the fund).
    private const string GrowthFundProduct = "growth_fund_1";
    private bool m_growthFundBought;
    private readonly Dictionary<int, int> m_growthFundClaims = new Dictionary<int, int>();

    public SyncGrowthFoundationResponse SyncGrowthFoundation()
    {
        lock (m_lock)
        {
            GrowthFoundationData.Builder fund = GrowthFoundationData.CreateBuilder().SetType(1).SetProductId(GrowthFundProduct)
                .SetCanBuyCount(m_growthFundBought ? 1 : 0).SetLastTime((m_roleCreateTimestamp + 7 * 86400) * 1000L);
            foreach (int id in ReadTable(Path.Combine(m_dataDir, "Resources/Text/NSysGrowthFoundation.bytes")).Keys)
            {
                int claims;
                m_growthFundClaims.TryGetValue(id, out claims);
                fund.AddCountDatas(GrowthFoundationCountData.CreateBuilder().SetId(id).SetCount(claims));
            }
            Console.WriteLine("GameServer: SyncGrowthFoundation " + fund.CountDatasCount + " tiers");
            return SyncGrowthFoundationResponse.CreateBuilder().AddGrowthFoundationData(fund).Build();
        }
    }

    // The accumulated top-up: a hero for the diamonds topped up in all, taken once.
    private const int AddUpTarget = 300;
    private const int AddUpHero = 1004;
    private bool m_addUpTaken;

    private SyncEventContinueDay PurchaseGetHero()
    {
        SyncEventContinueDay0 item = SyncEventContinueDay0.CreateBuilder().SetId(1).SetTodayPurchaseValue(m_rechargedDiamonds).SetIsBuy(m_addUpTaken)
            .AddGetReward(CommonItem.CreateBuilder().SetAwardType(CommonAwardType.ACTOR).SetStuffItemId(AddUpHero).SetStuffItemCount(1))
            .AddCostReward(CommonItem.CreateBuilder().SetAwardType(CommonAwardType.RMB).SetStuffItemCount(AddUpTarget)).Build();
        return SyncEventContinueDay.CreateBuilder().SetStartTime(m_roleCreateTimestamp).SetEndTime(m_roleCreateTimestamp + 7 * 86400L)
            .AddItems(item).Build();
    }

    /// <summary>
    /// Takes the accumulated top-up's hero once the diamonds topped up in all reach the offer's target.
    /// </summary>
    public GetCumulativeRewardsResponse GetCumulativeRewards()
    {
        lock (m_lock)
        {
            if (m_addUpTaken) throw new RpcRefused((int)ErrorCode.EVENT_HAVE_GET_REWARD);
            if (m_rechargedDiamonds < AddUpTarget) throw new RpcRefused((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR);
            m_addUpTaken = true;
            AcceptMailResponse.Builder rewards = AcceptMailResponse.CreateBuilder();
            if (!m_cards.Exists(c => c.ActorId == AddUpHero))
            {
                OwnedCardInfo card = NewCard(NextCardId(), AddUpHero);
                m_cards.Add(card);
                rewards.AddOwnedCardInfo(card);
            }
            Console.WriteLine("GameServer: GetCumulativeRewards hero " + AddUpHero + " for " + m_rechargedDiamonds + " diamonds topped up: cards=" + m_cards.Count);
            return GetCumulativeRewardsResponse.CreateBuilder().SetRewards(rewards.SetPlayerInfo(PlayerInfo())).Build();
        }
    }
}
