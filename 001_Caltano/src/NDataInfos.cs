/*
 * Plain data holders passed between the client's screens, plus the parsing and lookups that
 * LevelSceneData needs. LevelSceneData carries a level's setup: players, card lists, drop lists
 * and extra settings in dict. It also turns the server's semicolon-separated card-stance strings
 * into lists of instance ids. LevelEndData carries a level's outcome and rewards, and the
 * remaining classes hold activity save lists, mail entries and lottery award entries. The
 * three-string stance overloads read team sizes from dict, so the matching key must be set before
 * they are called.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

//场景切换参数
public class LevelSceneData
{
    /// <summary>
    /// allBossHp starts as an empty string, while the other reference fields here stay null until
    /// assigned.
    /// </summary>
    public string allBossHp = string.Empty;

    public int levelid;
    public long userid;
    public EGameType gameType;
    /// <summary>
    /// userids, usernames and zoneIds are parallel lists read at the same index by the lookup
    /// methods below. They must be filled in the same order, and usernames and zoneIds must be at
    /// least as long as userids.
    /// </summary>
    public List<long> userids;
    public List<string> usernames;
    //    OwnedCardInfo玩家的卡牌信息
    public List<OwnedCardInfo> playerCardInfo;
    /// <summary>
    /// Starts null; the parse methods create it on first use and then only append to it.
    /// </summary>
    public List<int> playerCardStanceIndex;
    //    敌人的卡牌信息
    public List<OwnedCardInfo> enemyPlayerCardInfo;
    public List<int> enemyCardStanceIndex;

    //    掉落物表
    public List<string> monsterDropList;
    //boss掉落
    public List<string> bossDropList;

    //特别属性
    public Dictionary<string, object> dict;

    public List<int> zoneIds;

    //解析服务器发过来的卡组信息
    public void ParsePlayerCardStance(string stance)
    {
        if (playerCardStanceIndex == null)
        {
            playerCardStanceIndex = new List<int>();
        }

        List<int> instanceIds = ParseCardStance(stance);

        // Appends rather than replaces, so a second call adds its ids after those of the first.
        playerCardStanceIndex.AddRange(instanceIds);
    }

    public void ParsePlayerCardStance(string stance1, string stance2, string stance3)
    {
        if (playerCardStanceIndex == null)
        {
            playerCardStanceIndex = new List<int>();
        }

        List<List<int>> instanceIds = new List<List<int>>();
        instanceIds.Add(ParseCardStance(stance1));
        instanceIds.Add(ParseCardStance(stance2));
        instanceIds.Add(ParseCardStance(stance3));

        // The int[] under "AttackTeamCount" gives how many slots each team fills; entry i applies
        // to stance string i. The as cast yields null for a value of any other type.
        int[] attackTeamCount = dict["AttackTeamCount"] as int[];

        for (int i = 0; i < attackTeamCount.Length; ++i)
        {
            // Pads or cuts each team to its slot count. With stance1 "3;5" and a count of 3 the
            // list gets 3, 5 and then NConstValue.EmptyActorID; with a count of 1 it gets only 3.
            for (int j = 0; j < attackTeamCount[i]; ++j)
            {
                if (j < instanceIds[i].Count)
                {
                    playerCardStanceIndex.Add(instanceIds[i][j]);
                }
                else
                {
                    playerCardStanceIndex.Add(NConstValue.EmptyActorID);
                }
            }
        }
    }

    public void ParseEnemyPlayerCardStance(string stance)
    {
        if (enemyCardStanceIndex == null)
        {
            enemyCardStanceIndex = new List<int>();
        }

        List<int> instanceIds = ParseCardStance(stance);

        enemyCardStanceIndex.AddRange(instanceIds);
    }

    public void ParseEnemyPlayerCardStance(string stance1, string stance2, string stance3)
    {
        if (enemyCardStanceIndex == null)
        {
            enemyCardStanceIndex = new List<int>();
        }

        List<List<int>> instanceIds = new List<List<int>>();
        instanceIds.Add(ParseCardStance(stance1));
        instanceIds.Add(ParseCardStance(stance2));
        instanceIds.Add(ParseCardStance(stance3));

        // Same layout as the player version, but it reads "DefenceTeamCount" and writes
        // enemyCardStanceIndex.
        int[] defenceTeamCount = dict["DefenceTeamCount"] as int[];
        for (int i = 0; i < defenceTeamCount.Length; ++i)
        {
            for (int j = 0; j < defenceTeamCount[i]; ++j)
            {
                if (j < instanceIds[i].Count)
                {
                    enemyCardStanceIndex.Add(instanceIds[i][j]);
                }
                else
                {
                    enemyCardStanceIndex.Add(NConstValue.EmptyActorID);
                }
            }
        }
    }

    //解析服务器发过来的卡组信息
    private List<int> ParseCardStance(string stance)
    {
        // stance must be non-null. Segments that do not parse as int are dropped: "12;x;7;" gives
        // 12 and 7, and the empty segment after the last ';' is skipped too.
        string[] segs = stance.Split(';');

        List<int> instanceIds = new List<int>();

        for (int i = 0; i < segs.Length; ++i)
        {
            int instanceId = -1;
            if (int.TryParse(segs[i], out instanceId))
            {
                instanceIds.Add(instanceId);
            }
        }
        return instanceIds;
    }

    public int GetIndexById(long id)
    {
        // Linear scan that returns the first matching position, or -1 when the id is absent.
        for(int i=0;i<userids.Count;++i)
        {
            if(userids[i] == id)
            {
                return i;
            }
        }

        return -1;
    }

    public string GetNameById(long id)
    {
        // Returns the name at the id's position in userids, or an empty string when the id is
        // absent.
        for (int i = 0; i < userids.Count; ++i)
        {
            if (userids[i] == id)
            {
                return usernames[i];
            }
        }

        return string.Empty;
    }

    //获取目标玩家服务器ID
    public int GetZoneIdById(long id)
    {
        for (int i = 0; i < userids.Count;++i )
        {
            if(userids[i] == id)
            {
                // Reads zoneIds at the id's position; -1 means the id was not found.
                return zoneIds[i];
            }
        }

        return -1;
    }
}

//关卡结束参数
public class LevelEndData
{
    //是否胜利
    public bool result;
    //星级
    public int resultStar;
    //玩家经验
    public int accountExpAdd;
    //玩家铜钱
    public int goldAdd;
    //卡牌经验
    public int actorExpAdd;
    public BossType bossType;

    //战斗中绑定的卡牌信息(bossBridge中是得分的数据以及boss头像和boss信息)
    public List<OwnedCardInfo> ownedCardInfo;
    //玩家旧的卡牌信息（包括经验和能达到的最大等级）
    public List<OwnedCardInfo> oldOwnedCardInfo;
    public List<LevelDropItem> levelDropItem;
    public List<LevelData> mapData;

    //玩家过关的时候拥有的材料信息
    public List<StuffInfo> ownedStuffInfo;

    //特别属性
    public Dictionary<string, object> dict;

    //玩家的详细信息
    public PlayerInfo playerinfo;
    //材料
    public LevelClearExtraReward fastStuff;
    public LevelClearExtraReward onlineStuff;
    public LevelClearExtraReward roomerStuff;

    public int ranking;

    //是否是在线
    public bool online;

    //练习模式下的当前boss血量
    public float practiceBossBlood;

    // PvP end: the rewards and both sides' cards.
    public int awardGold;
    public int awardExp;
    public int awardHonor;
    public OwnedCardInfo[] OwnedCardInfo;
    public OwnedCardInfo[] OpCardInfo;

    public LevelEndData()
    {
        practiceBossBlood = 0;
    }
};

/// <summary>
/// 活动存储信息--会话数据
/// </summary>
public class SaveActivitySessionData {
    /// <summary>
    /// 活动表格数据ID
    /// </summary>
    public List<int> id;
    /// <summary>
    /// 当前完成的目标进度
    /// </summary>
    public List<int> curTarget;
}

public class SaveAllActivityData {
    /// <summary>
    /// 主要活动 基础活动数据
    /// </summary>
    public List<NIntent> mainActivity;
    /// <summary>
    /// 每日活动 基础活动数据
    /// </summary>
    public List<NIntent> dailyActivity;
    /// <summary>
    /// 限时活动 基础活动数据
    /// </summary>
    public List<NIntent> timeActivity;

    public SaveAllActivityData() {
    }
}


// 邮件列表数据
public class MailListData
{
    public int m_mailId;
    public int m_id;
    public string m_title;
    public string m_senderName;
    public string m_content;
    public MailAttachment m_mailAttachment;
    public int m_createTimeSecond;
    public int m_isRead;

    public MailListData()
    {
        
    }
}

public class LottoAwardsListData
{
    public int _itemId;
    public int _count;
    public int _type;

    public LottoAwardsListData()
    {
        // All three fields start at zero here; the second constructor stores its arguments as
        // given.
        _itemId = _count = _type = 0;
    }

    public LottoAwardsListData(int itemId, int count, int type)
    {
        _itemId = itemId;
        _count = count;
        _type = type;
    }
}
