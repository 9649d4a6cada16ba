// Stand-in for the game server's other buttons of the demon tower, god road and cloister: the tower's
// layer skip and rank awards, the god road's box, layer change and mop-up, the cloister's mop-up and
// the calls of its frozen heroes.
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public partial class Player
{
    /// <summary>
    /// The layer the player stands on can be skipped: a fight layer (NSysDemonTower TYPE 1) whose
    /// VIP_LEVEL the player's VIP level reaches.
    /// </summary>
    private bool TowerSkippable()
    {
        return m_towerTable.ContainsKey(m_towerLayer) && Column(m_towerTable, m_towerLayer, "TYPE") == 1
            && m_vipLevel >= Column(m_towerTable, m_towerLayer, "VIP_LEVEL");
    }

    /// <summary>
    /// Passes the layer the player stands on without its fight, as a win would: its level's GOLD, and one
    /// layer higher. A layer that cannot be skipped is refused.
    /// </summary>
    public DemonTowerSkipLayerResponse DemonTowerSkipLayer()
    {
        lock (m_lock)
        {
            if (!TowerSkippable())
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            int layer = m_towerLayer;
            int levelId = Column(m_towerTable, layer, "LEVEL_ID");
            m_gold += Column(m_mapTable, levelId, "GOLD");
            m_towerLayer++;
            Console.WriteLine("GameServer: DemonTowerSkipLayer layer=" + layer + " level=" + levelId + " gold=" + m_gold + " now layer=" + m_towerLayer);
            AcceptMailResponse rewards = AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
            return DemonTowerSkipLayerResponse.CreateBuilder().SetRes(SyncDemonTowerNow()).SetRewards(rewards).Build();
        }
    }

    /// <summary>
    /// The tower's rank awards (NSysRankingAward RANKING_TYPE 2) the player's tower points (the layers
    /// passed) reach, RANK_DOWN, and not taken yet.
    /// </summary>
    private List<int> TowerAwards()
    {
        if (m_rankingAwardTable == null)
        {
            m_rankingAwardTable = ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysRankingAward.bytes"));
        }
        List<int> ids = new List<int>();
        foreach (KeyValuePair<int, Dictionary<string, string>> row in m_rankingAwardTable)
        {
            if (Column(m_rankingAwardTable, row.Key, "RANKING_TYPE") == 2 && Column(m_rankingAwardTable, row.Key, "RANK_DOWN") <= m_towerLayer - 1
                && !m_rankingAwardsTaken.Contains(row.Key))
            {
                ids.Add(row.Key);
            }
        }
        return ids;
    }

    // God road: each layer passed has a box of GodRoadBoxGold gold per layer; the box of the last layer
    // passed is taken once. The layer change starts the road again from layer 1 (GodRoadChanges a day);
    // the mop-up passes again, without fights, the layers passed before.
    private const int GodRoadBoxGold = 100;
    private const int GodRoadChanges = 1;
    private int m_godRoadBest = 1;
    private int m_godRoadChanges;
    private bool m_godRoadBoxTaken;

    private GodRoadResponse GodRoadData()
    {
        GodRoadResponse.Builder builder = GodRoadNow().ToBuilder();
        builder.RemainResetCount = GodRoadChanges - m_godRoadChanges;
        builder.GetReward = m_godRoadBoxTaken;
        for (int layer = 1; layer < m_godRoadBest; layer++)
        {
            builder.AddRewardGoldNums(GodRoadBoxGold * layer);
        }
        return builder.Build();
    }

    /// <summary>
    /// The box of the last layer passed: its gold, once. None passed, or taken already, is refused.
    /// </summary>
    public GodRoadBoxRewardResponse GodRoadBoxReward()
    {
        lock (m_lock)
        {
            if (m_godRoadLayer < 2 || m_godRoadBoxTaken)
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            m_godRoadBoxTaken = true;
            m_gold += GodRoadBoxGold * (m_godRoadLayer - 1);
            Console.WriteLine("GameServer: GodRoadBoxReward layer=" + (m_godRoadLayer - 1) + " gold=" + m_gold);
            QuickBuyItemResponse rewards = QuickBuyItemResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
            return GodRoadBoxRewardResponse.CreateBuilder().SetRewards(rewards).Build();
        }
    }

    /// <summary>
    /// Starts the road again from layer 1; with no change left today, or during a fight, no result.
    /// </summary>
    public GodRoadResponse GodRoadChangeLayer()
    {
        lock (m_lock)
        {
            bool result = m_godRoadChanges < GodRoadChanges && !m_godRoadPlaying;
            if (result)
            {
                m_godRoadChanges++;
                m_godRoadLayer = 1;
                m_godRoadBoxTaken = false;
            }
            Console.WriteLine("GameServer: GodRoadChangeLayer result=" + (result ? "true" : "false") + " layer=" + m_godRoadLayer
                + " best=" + m_godRoadBest + " changesLeft=" + (GodRoadChanges - m_godRoadChanges));
            return GodRoadResponse.CreateBuilder().SetResult(result).SetData(GodRoadData()).Build();
        }
    }

    /// <summary>
    /// Passes the layers from the one the player stands on up to (not with) mopUpToIndex, each passed
    /// before, with their boxes' gold. A layer above the best passed is refused.
    /// </summary>
    public GodRoadMopUpResponse GodRoadMopUp(int mopUpToIndex)
    {
        lock (m_lock)
        {
            if (mopUpToIndex <= m_godRoadLayer || mopUpToIndex > m_godRoadBest)
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            for (int layer = m_godRoadLayer; layer < mopUpToIndex; layer++)
            {
                m_gold += GodRoadBoxGold * layer;
            }
            m_godRoadLayer = mopUpToIndex;
            m_godRoadBoxTaken = true;
            Console.WriteLine("GameServer: GodRoadMopUp to=" + mopUpToIndex + " layer=" + m_godRoadLayer + " gold=" + m_gold);
            CommonRewardRes rewards = CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
            return GodRoadMopUpResponse.CreateBuilder().SetGodroad(GodRoadData()).SetRewards(rewards).Build();
        }
    }

    // The cloister's calls of frozen heroes: cloisterActorMaxCount a round (config.bytes); a new round is
    // bought for diamonds (SysPurchaseConfig TYPE 0), NSysVipFunction TYPE 22's count of rounds a day.
    private const int PurchaseCloisterCalls = 0;
    private const int VipFunctionCloisterCalls = 22;
    private int m_cloisterCalls;
    private int m_cloisterCallRounds;

    private int CloisterMaxCalls()
    {
        return ConfigInt("cloisterActorMaxCount");
    }

    // A number of the client's config.bytes ("key:value" lines); a missing key reads 0.
    private int ConfigInt(string key)
    {
        string config = System.IO.Path.Combine(m_dataDir, "Resources/Text/config.bytes");
        foreach (string line in System.IO.File.ReadAllLines(config))
        {
            if (line.StartsWith(key + ":")) return int.Parse(line.Substring(line.IndexOf(':') + 1).Trim());
        }
        return 0;
    }

    /// <summary>
    /// Calls frozen heroes back, one call each; without the calls left, not done.
    /// </summary>
    public CloisterFreezeActorResponse CloisterFreezeActor(CloisterFreezeActorRequest request)
    {
        lock (m_lock)
        {
            List<int> ids = new List<int>(request.PlayerCardIdList);
            CloisterErrorEnum result = CloisterErrorEnum.CloisterError_TIME_LESS;
            if (ids.Count > 0 && m_cloisterCalls + ids.Count <= CloisterMaxCalls() && ids.TrueForAll(id => m_cloisterFrozen.Contains(id)))
            {
                m_cloisterCalls += ids.Count;
                m_cloisterFrozen.RemoveAll(id => ids.Contains(id));
                result = CloisterErrorEnum.E_CLOISTER_SUCCESS;
            }
            Console.WriteLine("GameServer: CloisterFreezeActor cards=" + string.Join(",", ids) + " " + result + " calls=" + m_cloisterCalls
                + " frozen=" + m_cloisterFrozen.Count);
            return CloisterFreezeActorResponse.CreateBuilder().SetResetTime(m_cloisterCalls).SetResult(result).Build();
        }
    }

    /// <summary>
    /// Buys a new round of calls: its price in diamonds, within the VIP level's rounds a day.
    /// </summary>
    public CloisterFreezeActorBuyTimeResponse CloisterFreezeActorBuyTime()
    {
        lock (m_lock)
        {
            int cost = PurchaseCost(PurchaseCloisterCalls, m_cloisterCallRounds);
            CloisterErrorEnum result = CloisterErrorEnum.E_CLOISTER_SUCCESS;
            if (m_cloisterCallRounds >= VipCount(VipFunctionCloisterCalls)) result = CloisterErrorEnum.E_CLOISTER_NO_RESET_CARD;
            else if (m_rmb < cost) result = CloisterErrorEnum.E_CLOISTER_RMB_LESS;
            else
            {
                m_rmb -= cost;
                m_cloisterCallRounds++;
                m_cloisterCalls = 0;
            }
            Console.WriteLine("GameServer: CloisterFreezeActorBuyTime " + result + " rounds=" + m_cloisterCallRounds + " rmb=" + m_rmb);
            return CloisterFreezeActorBuyTimeResponse.CreateBuilder().SetBuyTime(m_cloisterCallRounds).SetPlayerInfo(PlayerInfo())
                .SetResult(result).Build();
        }
    }

    /// <summary>
    /// Passes a rank without its fight, as a win with the cloister team would: the team's heroes are frozen
    /// and the rank's drop given. A rank that cannot be passed, or a team empty or with a frozen hero, is refused.
    /// </summary>
    public CloisterMopUpResponse CloisterMopUp(int ranking)
    {
        lock (m_lock)
        {
            List<OwnedCardInfo> cards = TeamCards(PlayerTeamIndex.PTI_Cloister);
            if (ranking < 1 || ranking > CloisterRanks || CloisterItem(ranking).State != RuneItemState.RuneIsCanPass
                || cards.Count == 0 || cards.Exists(card => m_cloisterFrozen.Contains(card.Id)))
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            m_cloisterRank = ranking;
            CloisterClearResponse clear = CloisterClear(CloisterClearRequest.CreateBuilder().SetResult(true).Build());
            Console.WriteLine("GameServer: CloisterMopUp rank=" + ranking + " cards=" + cards.Count);
            return CloisterMopUpResponse.CreateBuilder().SetPlayerInfo(clear.PlayerInfo).SetRuneItem(clear.RuneItem).Build();
        }
    }
}
