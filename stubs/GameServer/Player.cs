// Stand-in for the game server's player store: one in-memory player that the login-to-lobby replies are filled from.
using System;
using com.norbelio.common.proto.client;

public class Player
{
    private readonly object m_lock = new object();
    private readonly int m_gamePort;
    private long m_userId = 10001;
    private string m_nickName = "Player";
    private int m_level = 1;
    private int m_exp = 0;
    private int m_rmb = 100;
    private int m_gold = 1000;
    private int m_heart = 60;
    private int m_maxHeart = 60;
    private int m_couragePoint = 10;
    private int m_maxCourage = 10;
    private int m_roleCreateTimestamp = NowSeconds();
    // "90000" marks the tutorial battle as done, so login goes straight to the lobby.
    private string m_userGuide = "90000";
    // A new player owns no cards yet: a card needs its rows in the actor and weapon tables.
    private int[] m_cardActorIds = new int[0];

    public Player(int gamePort)
    {
        m_gamePort = gamePort;
    }

    public static int NowSeconds()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// Logs the player in under the given name (kept if empty) and starts a new session token.
    /// </summary>
    public LoginResponse Login(string name)
    {
        lock (m_lock)
        {
            if (!string.IsNullOrEmpty(name))
            {
                m_nickName = name;
            }
            LoginResponse.Builder builder = LoginResponse.CreateBuilder();
            builder.PlayerInfo = PlayerInfo();
            builder.SyncHeart = SyncHeart();
            builder.SyncCouragePoint = SyncCouragePoint();
            builder.Token = Guid.NewGuid().ToString("N");
            builder.ZoneGameAddr = "127.0.0.1";
            builder.ZoneGamePort = m_gamePort;
            builder.RoleCreateTimestamp = m_roleCreateTimestamp;
            builder.Sign = Guid.NewGuid().ToString("N");
            builder.OvernightSecs = 0;
            builder.IsCompetitionChampion = false;
            builder.ServerTimeZoneSeconds = (int)TimeZoneInfo.Local.BaseUtcOffset.TotalSeconds;
            builder.UserGuide = m_userGuide;
            return builder.Build();
        }
    }

    public PlayerInfo PlayerInfo()
    {
        lock (m_lock)
        {
            PlayerInfo.Builder builder = com.norbelio.common.proto.client.PlayerInfo.CreateBuilder();
            builder.UserId = m_userId;
            builder.NickName = m_nickName;
            builder.Level = m_level;
            builder.Exp = m_exp;
            builder.Rmb = m_rmb;
            builder.Gold = m_gold;
            return builder.Build();
        }
    }

    public SyncHeart SyncHeart()
    {
        SyncHeart.Builder builder = com.norbelio.common.proto.client.SyncHeart.CreateBuilder();
        builder.Heart = m_heart;
        builder.MaxHeart = m_maxHeart;
        builder.CurrentTime = NowSeconds();
        builder.HeartFullTime = NowSeconds();
        return builder.Build();
    }

    public SyncCouragePoint SyncCouragePoint()
    {
        SyncCouragePoint.Builder builder = com.norbelio.common.proto.client.SyncCouragePoint.CreateBuilder();
        builder.CouragePoint = m_couragePoint;
        builder.MaxCourage = m_maxCourage;
        builder.CourageFullTime = NowSeconds();
        return builder.Build();
    }

    /// <summary>
    /// The player's data after login: its cards; everything else (config, stuff, levels, tasks...)
    /// is left at the defaults of a new player, which the client reads as empty.
    /// </summary>
    public CommonUserDataResponse CommonUserData()
    {
        lock (m_lock)
        {
            CardInfoListResponse.Builder cards = CardInfoListResponse.CreateBuilder();
            for (int i = 0; i < m_cardActorIds.Length; i++)
            {
                OwnedCardInfo.Builder card = OwnedCardInfo.CreateBuilder();
                card.Id = i + 1;
                card.UserId = m_userId;
                card.ActorId = m_cardActorIds[i];
                card.Level = m_level;
                card.Star = 1;
                card.Quality = 1;
                cards.AddOwnedCardInfo(card.Build());
            }
            CommonUserDataResponse.Builder builder = CommonUserDataResponse.CreateBuilder();
            builder.CardInfos = cards.Build();
            return builder.Build();
        }
    }
}
