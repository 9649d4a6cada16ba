// Stand-in for the game server's PvE modes beside the story levels: mop-up and bought tries of a
// level, the demon tower, practice and become levels, god road, cloister and auto jungling.
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public partial class Player
{
    // The mop-up ticket (the client counts its sweeps by this item) and the tickets a new player holds.
    private const int SweepItemId = 880040;
    private int m_sweepItems = 5;

    private StuffInfo SweepStuff()
    {
        return StuffInfo.CreateBuilder().SetId(SweepItemId).SetItemId(SweepItemId).SetCount(m_sweepItems).Build();
    }

    /// <summary>
    /// The PvE parts of the data after login: the player's stuff (its mop-up tickets).
    /// </summary>
    private void AddPvEUserData(CommonUserDataResponse.Builder builder)
    {
        builder.StuffInfos = StuffInfoListResponse.CreateBuilder().AddOwnedStuffInfo(SweepStuff()).Build();
    }

    /// <summary>
    /// Clears a level the player has cleared before, the asked number of times at once: each time costs a
    /// ticket and the level's hearts (HEART_REQ), and gives its EXP and GOLD; the day's plays go up.
    /// A level never cleared, or too few tickets or hearts, is refused.
    /// </summary>
    public LevelMopUpResponse LevelMopUp(LevelMopUpRequest request)
    {
        lock (m_lock)
        {
            int levelId = request.LevelId;
            int times = Math.Max(1, request.Type);
            int now = NowSeconds();
            int hearts = Column(m_mapTable, levelId, "HEART_REQ") * times;
            LevelData old;
            if (!m_levels.TryGetValue(levelId, out old) || old.Star == 0)
            {
                throw new RpcRefused(ErrorLevelNotCleared);
            }
            if (m_sweepItems < times || Heart(now) < hearts)
            {
                throw new RpcRefused(ErrorNotEnough);
            }
            m_sweepItems -= times;
            m_heartFullTime = Math.Max(m_heartFullTime, now) + hearts * HeartCdSeconds;
            int exp = Column(m_mapTable, levelId, "EXP");
            int gold = Column(m_mapTable, levelId, "GOLD");
            m_exp += exp * times;
            m_gold += gold * times;
            LevelData data = old.ToBuilder().SetDailyCount(old.DailyCount + times).Build();
            m_levels[levelId] = data;
            Console.WriteLine("GameServer: LevelMopUp level=" + levelId + " times=" + times + " tickets=" + m_sweepItems
                + " dailyCount=" + data.DailyCount + " gold=" + m_gold);

            LevelMopUpResponse.Builder builder = LevelMopUpResponse.CreateBuilder();
            for (int i = 0; i < times; i++)
            {
                builder.AddMopUpDropItems(LevelEndResponse.CreateBuilder().SetResult(true)
                    .SetAccountExpAdd(exp).SetActorExpAdd(exp).SetGoldAdd(gold).Build());
            }
            builder.MapData = data;
            builder.AddOwnedStuffInfo(SweepStuff());
            builder.PlayerInfo = PlayerInfo();
            builder.SyncHeart = SyncHeart();
            return builder.Build();
        }
    }

    // Error codes of the PvE modes (the client shows the code's text).
    private const int ErrorLevelNotCleared = 1101;
    private const int ErrorNotEnough = 1102;
}
