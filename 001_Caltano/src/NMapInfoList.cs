/*
 * Loads per-level map rows from a CSV-style table and indexes them for lookup by level type,
 * chapter and level. NMapInfo.LoadData reads one row's tags. It splits semicolon-separated id
 * lists into integer lists and parses the boss HP drop strings into dictionaries. Helper methods
 * later turn those lists into reward data or localized limit text. NMapInfoList loads the rows
 * keyed by ID, and CacheLastMpaInfo must run after loading to fill the per-type lists, highest
 * chapter per type, type-and-chapter buckets and last-level table. Until then GetMapChatperByType,
 * GetMapListByType, GetFirstByType and GetLastByType return 0 or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.norbelio.common.proto.client;

/// <summary>
/// One level row. Most properties are plain get/set wrappers over fields that LoadData fills, so
/// they hold their defaults until LoadData has run.
/// </summary>
public class NMapInfo : NDataElement
{
    /// <summary>
    /// Name and Description build their lookup key from NUtils.NumberOffset(ID, n) combined with
    /// ID, using 1 for the name and 2 for the description. The text is looked up again on every
    /// read and is not cached.
    /// </summary>
    public string Name { get { return NManagerLanguage.TextByKeyAndValue(NUtils.NumberOffset(ID, 1) + ID); } }
    public string Description { get { return NManagerLanguage.TextByKeyAndValue(NUtils.NumberOffset(ID, 2) + ID); } }
    public string BecomeTexture { get;  set; } // 变身关卡图片
    // int KEYS
    private int m_Type = 0;
    private int m_LevelSceneID = 0;
    private int m_Chapter = 0;
    private int m_Level = 0;
    private int m_MonsterRank = 0;
    private int m_MonsterStar = 0;
    private int m_MonsterQuality = 0;
    private int m_BossRank = 0;
    private int m_BossStar = 0;
    private int m_BossQuality = 0;
    private string m_MonsterInfo = null;
    private string m_PhaseInfo = null;
    private string m_MonsterBoss = null;
    /// <summary>
    /// Filled by LoadData from semicolon-separated id strings. Entries that fail to parse or parse
    /// to 0 are left out.
    /// </summary>
    public List<int> monsterList = new List<int>();
    public List<int> phaseList = new List<int>();
    public List<int> monsterBoss = new List<int>();
    /// <summary>
    /// Receives monsterList's entries through CopyFromEnumerator once MONSTER_INFO has been parsed.
    /// </summary>
    public ArrayList MonsterListBoss = new ArrayList();
    /// <summary>
    /// One inner array per non-empty ';' group of BOSS_WEAK, each group split on ',' by ToIs. It
    /// stays null when the tag is empty.
    /// </summary>
    private int[][] m_BossWeak = null;
    /// <summary>
    /// Holds mixed codes. Values of 1000 and above are class types stored as ClassType + 1000, and
    /// lower values are move types. IsCareerLimit and GetMoveTypeLimitString rely on that split.
    /// </summary>
    private List<int> m_CareerLimit = null;
    private string m_DropInfo = null;
    /// <summary>
    /// Built on the first GetDropInfoArrayList call and returned unchanged after that.
    /// </summary>
    private ArrayList m_rewardDatas;
    public List<int> dropInfoList = new List<int>();
    private string m_DropInfoReal = null;
    private int m_RankLimit = 0;
    private int m_HeartReq = 0;
    private int m_DailyFreeCount = 0;
    private int m_fastClean = 0;
    private string m_chapterRes = null;
    private string m_levelRes = null;
    private string m_normalBGM = null;
    private string m_bossBGM = null;
    private int m_sequence = 0;
    private BossType m_bosstype;
    private int m_exp = 0;
    private int m_gold = 0;
    private int _other_heart_req = 0;
    private int _recommemd_fight_num = 0;
    private string m_recommentPracticeActor = null;
    private int m_is_demon_node;
    private int m_sort_line;
    /// <summary>
    /// Maps the second comma field of each BOSS_HP_RATIO_DROP group to its third field. It stays
    /// null when the tag is empty.
    /// </summary>
    private Dictionary<int, int> m_HPRatioDrop;
    /// <summary>
    /// Holds one single-entry dictionary per BOSS_HP_COUNT_DROP group, in tag order. It stays null
    /// when the tag is empty.
    /// </summary>
    private Dictionary<int, int>[] m_HPCountDrop;
    private int m_becomeGhostActorId;
    private ArrayList m_guildDrop;

    public int type
    {
        set { m_Type = value; }
        get { return m_Type; }
    }
    public int LevelSceneID
    {
        set { m_LevelSceneID = value; }
        get { return m_LevelSceneID; }
    }
    public int chapter
    {
        set { m_Chapter = value; }
        get { return m_Chapter; }
    }
    public int level
    {
        set { m_Level = value; }
        get { return m_Level; }
    }
    public int monsterRank
    {
        set { m_MonsterRank = value; }
        get { return m_MonsterRank; }
    }
    public int monsterStar
    {
        set { m_MonsterStar = value; }
        get { return m_MonsterStar; }
    }
    public int monsterQuality
    {
        set { m_MonsterQuality = value; }
        get { return m_MonsterQuality; }
    }
    public int bossRank
    {
        set { m_BossRank = value; }
        get { return m_BossRank; }
    }
    public int bossStar
    {
        set { m_BossStar = value; }
        get { return m_BossStar; }
    }
    public int bossQuality
    {
        set { m_BossQuality = value; }
        get { return m_BossQuality; }
    }
    public int[][] BossWeak { set { m_BossWeak = value; } get { return m_BossWeak; } }

    public List<int> CareerLimit { set { m_CareerLimit = value; } get { return m_CareerLimit; } }

    public bool HaveCareerLimit()
    {
        // True as soon as any class or move-type code is listed.
        return m_CareerLimit.Count > 0;
    }

    /// <summary>
    /// Checks the class code first, as ClassType + 1000 (ClassType 3 matches 1003). It then looks
    /// up the actor's move type through NGlobal.MoveInfoList[MoveID] and returns true if either
    /// code is listed.
    /// </summary>
    public bool IsCareerLimit(NActorInfo actorinfo)
    {      
        if (m_CareerLimit.Contains((int) actorinfo.ClassType + 1000))
        {
            return true;
        }
        NMoveInfo moveInfo = NGlobal.MoveInfoList[actorinfo.MoveID];
        if (m_CareerLimit.Contains((int) moveInfo.MoveType))
        {
            return true;
        }
        return false;
    }

    public bool BeMoveTypeLimit(int movetype)
    {
        return m_CareerLimit.Contains(movetype);
    }
    public bool BeClassTypeLimit(int classlimit)
    {
        return m_CareerLimit.Contains(classlimit);
    }

    /// <summary>
    /// Turns every code into the key "level_limit_type_&lt;code&gt;" and joins the looked-up texts
    /// with commas. For [2, 1003] it returns text(level_limit_type_2) + "," +
    /// text(level_limit_type_1003). An empty list gives an empty string.
    /// </summary>
    public string GetLevelLimitString()
    {
        var retLimit =string.Empty;
        var limit = NManagerLanguage.TextByKeyAndValue(string.Empty);
        for (int i = 0; i < m_CareerLimit.Count; i++)
        {
            var c = "level_limit_type_" + (m_CareerLimit[i]).ToString();
            limit = NManagerLanguage.TextByKeyAndValue(c);
            retLimit += limit + ",";
        }
        if (retLimit != string.Empty)
        {
            // Drops the trailing comma left by the loop. Count() here counts the string's
            // characters, so it equals the length.
            retLimit = retLimit.Remove(retLimit.Count() - 1, 1);
        }
        return retLimit;
    }
    /// <summary>
    /// Works like GetLevelLimitString but lists move types only.
    /// </summary>
    public string GetMoveTypeLimitString()
    {
        var retLimit = string.Empty;
        var limit = NManagerLanguage.TextByKeyAndValue(string.Empty);

        for (int i = 0; i < m_CareerLimit.Count; i++)
        {
         
            // Codes of 1000 and above are class types, so they are left out of the move-type text.
            if (m_CareerLimit[i] >= 1000)
            {
                continue;
            }
            var c = "level_limit_type_" + (m_CareerLimit[i]).ToString();
            limit = NManagerLanguage.TextByKeyAndValue(c);
            retLimit += limit + ",";
        }
        if (retLimit!=string.Empty)
        {
            retLimit = retLimit.Remove(retLimit.Count() - 1, 1);
        }
       
        else
        {
            // If nothing was listed, for example when the limits are [1003] only, it returns the
            // "none" tip text instead of an empty string.
            retLimit = NManagerLanguage.TextByKeyAndValue("level_limit_movetype_tip_none");
        }
        return retLimit;
    }

    /// <summary>
    /// Returns a new array, so changing it does not touch the limit list.
    /// </summary>
    public int[] GetCareerLimitArray()
    {
        return m_CareerLimit.ToArray();
    }

    public string dropInfo
    {
        set { m_DropInfo = value; }
        get { return m_DropInfo; }
    }

    /// <summary>
    /// Builds the reward list lazily from dropInfoList. Ids with no NGlobal.SysItemInfoList entry
    /// (null) are skipped. Each reward is an item award with count 0. Because the result is cached,
    /// changes made to dropInfoList after the first call do not appear in it.
    /// </summary>
    public ArrayList GetDropInfoArrayList()
    {
        if (m_rewardDatas == null)
        {
            m_rewardDatas = new ArrayList();
            for (int j = 0; j < dropInfoList.Count; j++)
            {
                var sysitem = NGlobal.SysItemInfoList[dropInfoList[j]];
                if (sysitem == null)
                {
                    continue;
                }
                NRewardItemData rewardItem = new NRewardItemData();
                rewardItem.AwardCount = 0;
                rewardItem.AwardId = dropInfoList[j];
                rewardItem.AwardType = CommonAwardType.CAT_ITEM;
                m_rewardDatas.Add(rewardItem);
            }
        }
        return m_rewardDatas;
    }

    public string dropInfoReal
    {
        set { m_DropInfoReal = value; }
        get { return m_DropInfoReal; }
    }

    public int rankLimit
    {
        set { m_RankLimit = value; }
        get { return m_RankLimit; }
    }
    public int heartReq
    {
        set { m_HeartReq = value; }
        get { return m_HeartReq; }
    }

    public int dailyFreeCount
    {
        set { m_DailyFreeCount = value; }
        get { return m_DailyFreeCount; }
    }

    public int fastClean
    {
        set
        {
            m_fastClean = value;
        }
        get { return m_fastClean; }
    }

    public string ChapterRes
    {
        set { m_chapterRes = value; }
        get { return m_chapterRes; }
    }
    public string LevelRes
    {
        set { m_levelRes = value; }
        get { return m_levelRes; }
    }

    public string NormalBGM
    {
        set { m_normalBGM = value; }
        get { return m_normalBGM; }
    }

    public string BossBGM
    {
        set { m_bossBGM = value; }
        get { return m_bossBGM; }
    }

    public int Sequence
    {
        set { m_sequence = value; }
        get { return m_sequence; }
    }

    public BossType BossType
    {
        set { m_bosstype = value; }
        get { return m_bosstype; }
    }

    public int Exp
    {
        set { m_exp = value; }
        get { return m_exp; }
    }
    public int Gold
    {
        set { m_gold = value; }
        get { return m_gold; }
    }
    public int OtherHeartReq { get { return _other_heart_req; } set { _other_heart_req = value; } }

    public int Recommemd_fight_num
    {
        get { return _recommemd_fight_num; }
        set { _recommemd_fight_num = value; }
    }

    public string RecommentPracticeActor
    {
        set { m_recommentPracticeActor = value; }
        get { return m_recommentPracticeActor; }
    }

    public int Is_Demon_Node
    {
        set { m_is_demon_node = value; }
        get { return m_is_demon_node; }
    }

    public int Sort_Line
    {
        set { m_sort_line = value; }
        get { return m_sort_line; }
    }

    public Dictionary<int, int> HPRatioDrop { get { return m_HPRatioDrop; } }
    public Dictionary<int, int>[] HPCountDrop { get { return m_HPCountDrop; } }

    public int BecomeGhostActorId { get { return m_becomeGhostActorId; } }

    public int GuildScore { get; private set; }

    public ArrayList GuildDrop { get { return m_guildDrop; } }

    /// <summary>
    /// Reads every column of one row. Scalar tags pass the current field as the default, so a
    /// missing tag keeps the field's prior value. An empty BOSS_WEAK, MONSTER_INFO, PHASES,
    /// MONSTER_BOSS or DROP_INFO logs a warning and leaves the matching data untouched.
    /// </summary>
    [NoToLua]
    public override void LoadData(NCSVElement pLevelElement)
    {
        monsterList.Clear();
        // The element name is the ID's text form, read just before.
        m_iID = NCSVHelper.ReadOneTag("ID", pLevelElement, m_iID);
        m_sElementName = m_iID.ToString();
        BecomeTexture = NCSVHelper.ReadOneTag("BECOME_TEXTURE", pLevelElement, string.Empty);
        m_LevelSceneID = NCSVHelper.ReadOneTag("LEVEL_SCENE_ID", pLevelElement, m_LevelSceneID);
        m_Type = NCSVHelper.ReadOneTag("TYPE", pLevelElement, m_Type);
        m_Chapter = NCSVHelper.ReadOneTag("CHARPTER", pLevelElement, m_Chapter);
        m_Level = NCSVHelper.ReadOneTag("LEVEL", pLevelElement, m_Level);
        // CAREER_LIMIT is split on ';' into the list of class and move-type codes.
        m_CareerLimit = NCSVHelper.ReadOneTag("CAREER_LIMIT", pLevelElement, new[] { ';' });

        m_MonsterRank = NCSVHelper.ReadOneTag("MONSTER_RANK", pLevelElement, m_MonsterRank);
        m_MonsterStar = NCSVHelper.ReadOneTag("MONSTER_STAR", pLevelElement, m_MonsterStar);
        m_MonsterQuality = NCSVHelper.ReadOneTag("MONSTER_QUALITY", pLevelElement, m_MonsterQuality);
        m_BossRank = NCSVHelper.ReadOneTag("BOSS_RANK", pLevelElement, m_BossRank);
        m_BossStar = NCSVHelper.ReadOneTag("BOSS_STAR", pLevelElement, m_BossStar);
        m_BossQuality = NCSVHelper.ReadOneTag("BOSS_QUALITY", pLevelElement, m_BossQuality);

        string bossWeakString = NCSVHelper.ReadOneTag("BOSS_WEAK", pLevelElement, string.Empty);
        if (!string.IsNullOrEmpty(bossWeakString))
        {
            // Empty groups are filtered out, so a trailing ';' adds no empty inner array. "1,2;3;"
            // yields two inner arrays, from "1,2" and from "3".
            m_BossWeak = bossWeakString.Split(';').Where(s=>!string.IsNullOrEmpty(s)).Select(s =>
            {
                return s.ToIs(',');
            }).ToArray();
        }
        else
        {
            NDebug.LogWarning("NMapInfoList,id : {0},{1} is null!", m_iID, "BOSS_WEAK");
        }


        m_normalBGM = NCSVHelper.ReadOneTag("NORMAL_BGM", pLevelElement, m_normalBGM);
        m_bossBGM = NCSVHelper.ReadOneTag("BOSS_BGM", pLevelElement, m_bossBGM);

        m_MonsterInfo = NCSVHelper.ReadOneTag("MONSTER_INFO", pLevelElement, m_MonsterInfo);
        m_recommentPracticeActor = NCSVHelper.ReadOneTag("RECOMMENT_PRACTICE_ACTORS", pLevelElement,
            m_recommentPracticeActor);
        if (!string.IsNullOrEmpty(m_MonsterInfo))
        {
            // TryParse leaves monsterId at 0 on failure, and 0 is then skipped. "101;;abc;0;102"
            // gives [101, 102].
            var monsters = m_MonsterInfo.Split(';');
            for (int i = 0; i < monsters.Length; i++)
            {
                var monsterString = monsters[i];
                int monsterId = 0;
                int.TryParse(monsterString, out monsterId);
                if (monsterId != 0)
                {
                    monsterList.Add(monsterId);
                }
            }
            // The ArrayList copy is filled only when MONSTER_INFO is non-empty.
            MonsterListBoss.CopyFromEnumerator(monsterList.GetEnumerator());
        }
        else
        {
            NDebug.LogWarning("NMapInfoList,id : {0},{1} is null!", m_iID, "MONSTER_INFO");
        }
        // PHASES, MONSTER_BOSS and DROP_INFO follow the same parse-and-skip-zero rule as
        // MONSTER_INFO.
        m_PhaseInfo = NCSVHelper.ReadOneTag("PHASES", pLevelElement, m_PhaseInfo);
        if (!string.IsNullOrEmpty(m_PhaseInfo))
        {
            var monsters = m_PhaseInfo.Split(';');
            for (int i = 0; i < monsters.Length; i++)
            {
                var monsterString = monsters[i];
                int monsterId = 0;
                int.TryParse(monsterString, out monsterId);
                if (monsterId != 0)
                {
                    phaseList.Add(monsterId);
                }
            }
        }
        else
        {
            NDebug.LogWarning("NMapInfoList,id : {0},{1} is null!", m_iID, "PHASES");
        }

        m_MonsterBoss = NCSVHelper.ReadOneTag("MONSTER_BOSS", pLevelElement, m_MonsterBoss);
        if (!string.IsNullOrEmpty(m_MonsterBoss))
        {
            var monsters = m_MonsterBoss.Split(';');
            for (int i = 0; i < monsters.Length; i++)
            {
                var monsterString = monsters[i];
                int monsterId = 0;
                int.TryParse(monsterString, out monsterId);
                if (monsterId != 0)
                {
                    monsterBoss.Add(monsterId);
                }
            }
        }
        else
        {
            NDebug.LogWarning("NMapInfoList,id : {0},{1} is null!", m_iID, "MONSTER_BOSS");
        }



        m_DropInfo = NCSVHelper.ReadOneTag("DROP_INFO", pLevelElement, m_DropInfo);
        // DROP_INFO_REAL is kept as the raw string and is not parsed.
        m_DropInfoReal = NCSVHelper.ReadOneTag("DROP_INFO_REAL", pLevelElement, m_DropInfoReal);
        if (!string.IsNullOrEmpty(m_DropInfo))
        {
            var monsters = m_DropInfo.Split(';');

            for (int i = 0; i < monsters.Length; i++)
            {
                int monsterId = 0;
                int.TryParse(monsters[i], out monsterId);
                if (monsterId != 0)
                {
                    dropInfoList.Add(monsterId);
                }
            }
        }
        else
        {
            NDebug.LogWarning("NMapInfoList,id : {0},{1} is null!", m_iID, "DROP_INFO");
        }

        m_RankLimit = NCSVHelper.ReadOneTag("RANK_LIMIT", pLevelElement, m_RankLimit);
        m_HeartReq = NCSVHelper.ReadOneTag("HEART_REQ", pLevelElement, m_HeartReq);
        m_DailyFreeCount = NCSVHelper.ReadOneTag("DAILY_FREE_COUNT", pLevelElement, m_DailyFreeCount);
        m_fastClean = NCSVHelper.ReadOneTag("FAST_CLEAR_COUNT", pLevelElement, m_fastClean);
        m_chapterRes = NCSVHelper.ReadOneTag("RESOURCE_CHAPTER", pLevelElement, m_chapterRes);
        m_levelRes = NCSVHelper.ReadOneTag("RESOURCE_LEVEL", pLevelElement, m_levelRes);

        m_sequence = NCSVHelper.ReadOneTag("SEQUENCE", pLevelElement, m_sequence);

        int nBossType = 0;
        nBossType = NCSVHelper.ReadOneTag("BOSS_TYPE", pLevelElement, nBossType);
        // Any integer in the column is cast to BossType, even one outside the enum's named values.
        m_bosstype = (BossType)nBossType;

        m_exp = NCSVHelper.ReadOneTag("EXP", pLevelElement, m_exp);
        m_gold = NCSVHelper.ReadOneTag("GOLD", pLevelElement, m_gold);
        _other_heart_req = NCSVHelper.ReadOneTag("OTHER_HEART_REQ", pLevelElement, _other_heart_req);
        _recommemd_fight_num = NCSVHelper.ReadOneTag("RECOMMEND_FIGHT_NUM", pLevelElement, _recommemd_fight_num);
        m_sort_line = NCSVHelper.ReadOneTag("SORT_LINE", pLevelElement, m_sort_line);
        m_is_demon_node = NCSVHelper.ReadOneTag("IS_DEMON_NODE", pLevelElement, m_is_demon_node);

        // Each ';' group must have at least three comma fields. The first field is not read.
        // "a,30,5001;b,60,5002" gives {30: 5001, 60: 5002}. Fewer fields throw
        // IndexOutOfRangeException, non-numbers throw FormatException, and a repeated second field
        // makes ToDictionary throw ArgumentException.
        var hpRatioDrop = NCSVHelper.ReadOneTag("BOSS_HP_RATIO_DROP", pLevelElement, string.Empty);
        if (!string.IsNullOrEmpty(hpRatioDrop))
        {
            m_HPRatioDrop = hpRatioDrop.Split(';').Where(s => !string.IsNullOrEmpty(s)).Select(s => new
            {
                tmp = s,
                tmps = s.Split(',')
            }).Select(a => new
            {
                huiXinRatioMin = int.Parse(a.tmps[1]),
                dropId = int.Parse(a.tmps[2])
            }).ToDictionary(x => x.huiXinRatioMin, x => x.dropId);
        }

        // Unlike the ratio drop, each group becomes its own one-entry dictionary, so the same key
        // may appear in several groups. "x,3,1;x,3,2" gives [{3: 1}, {3: 2}]. Empty groups are
        // skipped, and short or non-numeric groups throw in the same way.
        var hpCountDrop = NCSVHelper.ReadOneTag("BOSS_HP_COUNT_DROP", pLevelElement, string.Empty);
        if (!string.IsNullOrEmpty(hpCountDrop))
        {
            var dict = new List<Dictionary<int, int>>();
            var hpDrops = hpCountDrop.Split(';');
            foreach (var strDrop in hpDrops)
            {
                if (string.IsNullOrEmpty(strDrop))
                {
                    continue;
                }
                var retDic = new Dictionary<int, int>();
                var finalDrops = strDrop.Split(',');
                int finalHp = int.Parse(finalDrops[1]);
                int finalIndex = int.Parse(finalDrops[2]);
                retDic.Add(finalHp,finalIndex);
                dict.Add(retDic);
            }
            m_HPCountDrop = dict.ToArray();
        }

        m_becomeGhostActorId = NCSVHelper.ReadOneTag("BECOME_GHOST_STONE_ACTOR_ID", pLevelElement, m_becomeGhostActorId);

        var guildDrop = string.Empty;
        guildDrop = NCSVHelper.ReadOneTag("GUILD_DROP", pLevelElement, guildDrop);
        // GUILD_DROP goes through the base ParseAward with false as its second argument. The
        // result replaces the previous guild drop list.
        m_guildDrop = ParseAward(guildDrop, false);
        GuildScore = NCSVHelper.ReadOneTag("GUILD_SCORE", pLevelElement, GuildScore);
    }
}
/// <summary>
/// Table of NMapInfo rows keyed by ID, plus the lookup caches that CacheLastMpaInfo builds from
/// them.
/// </summary>
public class NMapInfoList : NData<NMapInfo>
{
    /// <summary>
    /// Merges a type and a chapter into one key as type * 10000 + chapter, so type 2 with chapter 7
    /// gives 20007. Keys stay distinct only while chapters are between 0 and 9999.
    /// </summary>
    const int KFactor = 10000;

    /// <summary>
    /// Rows grouped by type, in the order m_pIData yields them at caching time.
    /// </summary>
    private Dictionary<int, List<NMapInfo>> mapInfoDatas = new Dictionary<int, List<NMapInfo>>();
    /// <summary>
    /// Rows grouped by type-and-chapter key. Only the four PVE types passed to the callback get
    /// entries.
    /// </summary>
    private Dictionary<int, List<NMapInfo>> m_typeAndChapterMaps = new Dictionary<int, List<NMapInfo>>();
    /// <summary>
    /// Holds the highest-level row for each type-and-chapter key.
    /// </summary>
    private Dictionary<int, NMapInfo> lastMapInfo = new Dictionary<int, NMapInfo>();

    /// <summary>
    /// Holds the highest chapter number seen for each type.
    /// </summary>
    private Dictionary<int, int> m_mapChapterCount = new Dictionary<int, int>(); 

    public NMapInfo GetItemByIndex(int id)
    {
        return this[id];
    }

    [NoToLua]
    public override string GetFileName()
    {
        return string.Empty;
    }
    [NoToLua]
    public override string GetElementTagName()
    {
        return "ROW";
    }
    [NoToLua]
    public override void Load(string sStr)
    {
        // Set before base.Load runs. NModelInfoList sets it to false instead.
        m_bID = true;
        base.Load(sStr);
    }

    [NoToLua]
    public void CacheLastMpaInfo()
    {
        foreach (var pair in m_pIData)
        {
            var mapinfo = pair.Value as NMapInfo;
            var type = mapinfo.type;
            if (!mapInfoDatas.ContainsKey(type))
            {
                var ty = new List<NMapInfo>();
                ty.Add(mapinfo);
                mapInfoDatas.Add(type, ty);
            }
            else
            {
                var tys = mapInfoDatas[type];
                tys.Add(mapinfo);
            }

            // Keeps the largest chapter per type. If a type has chapters 1, 3 and 2, it stores 3.
            if (m_mapChapterCount.ContainsKey(type))
            {
                m_mapChapterCount[type] = Math.Max(m_mapChapterCount[type], mapinfo.chapter);
            }
            else
            {
                m_mapChapterCount.Add(type,mapinfo.chapter);
            }
        }
        // Fills lastMapInfo and the type-and-chapter buckets for one level type. Only a strictly
        // higher level replaces the stored row, so on equal levels the first row seen is kept.
        Callback<LevelType> callback = (LevelType levelType) =>
        {
            List<NMapInfo> maps = mapInfoDatas[(int)levelType];
            for (int j = 0; j < maps.Count; j++)
            {
                NMapInfo map = maps[j];
                int hashCode = GetTypeAndChapterHashCode(map.type, map.chapter);
                if (!lastMapInfo.ContainsKey(hashCode))
                {
                    lastMapInfo[hashCode] = map;
                }
                else if (map.level > lastMapInfo[hashCode].level)
                {
                    lastMapInfo[hashCode] = map;
                }

                if (m_typeAndChapterMaps.ContainsKey(hashCode))
                {
                    m_typeAndChapterMaps[hashCode].Add(map);
                }
                else
                {
                    var tys = new List<NMapInfo>();
                    tys.Add(map);
                    m_typeAndChapterMaps.Add(hashCode, tys);
                }
            }
        };
        // These four types are the only ones bucketed. For any other type, GetLastMapByChapter and
        // GetMapListByTypeAndChatper return null.
        callback(LevelType.LT_PVE_NORMAL);
        callback(LevelType.LT_PVE_BOSS);
        callback(LevelType.LT_PVE_MONSTER_NEST);
        callback(LevelType.LT_PVE_PLOT);
    }

    /// <summary>
    /// Returns the highest chapter cached for the type, or 0 when the type has no rows.
    /// </summary>
    public int GetMapChatperByType(LevelType type)
    {
        if (m_mapChapterCount.ContainsKey((int) type))
        {
            return m_mapChapterCount[(int)type];
        }
        return 0;
    }

    /// <summary>
    /// Finds the level played just before this one. Level 1 of chapter 3 maps to the highest-level
    /// row of chapter 2. Level 5 maps to level 4 of the same type and chapter. It returns null when
    /// the id is unknown or no matching row exists.
    /// </summary>
    public NMapInfo GetBeforeMapByLevelId(int levelId)
    {
        NMapInfo mapInfo = this[levelId];
        if (mapInfo == null)
        {
            return null;
        }
        if (mapInfo.level == 1)
        {
            return GetLastMapByChapter((LevelType) (mapInfo.type), mapInfo.chapter - 1);
        }
        else
        {
            List<NMapInfo> listMap = GetMapListByTypeAndChatper((LevelType)mapInfo.type, mapInfo.chapter);
            for (int j = 0; j < listMap.Count; j++)
            {
                if (listMap[j].level == mapInfo.level - 1)
                {
                    return listMap[j];
                }
            }
        }
        return null;
    }

    public NMapInfo GetLastMapByChapter(LevelType type, int chapter)
    {
        // Returns null when the type or chapter was never bucketed.
        int hashCode = GetTypeAndChapterHashCode((int)type, chapter);
        if (lastMapInfo.ContainsKey(hashCode))
        {
            return lastMapInfo[hashCode];
        }
        return null;
    }

    private int GetTypeAndChapterHashCode(int levelType,int chapter)
    {
        var ret = levelType*KFactor + chapter;
        return ret;
    }

    private NMapInfo GetMapList(int levelId)
    {
        return this[levelId];
    }

    /// <summary>
    /// Same as indexing the table by level id.
    /// </summary>
    public NMapInfo GetMapListByLevelId(int levelId)
    {
        return GetMapList(levelId);
    }

    public List<NMapInfo> GetMapListByTypeAndChatper(LevelType levelType, int chapter)
    {
        int hashCode = GetTypeAndChapterHashCode((int)levelType, chapter);
        // Returns the cached list itself, so a caller that changes it changes the cache.
        return m_typeAndChapterMaps.ContainsKey(hashCode) ? m_typeAndChapterMaps[hashCode] : null;
    }

    public List<NMapInfo> GetMapListByType(int type)
    {
        return mapInfoDatas.ContainsKey(type) ? mapInfoDatas[type] : null;
    }

    /// <summary>
    /// "First" and "last" follow caching order, which is m_pIData's enumeration order and not
    /// necessarily level order.
    /// </summary>
    public NMapInfo GetFirstByType(LevelType leveltype)
    {
        var type = (int)leveltype;
        if (mapInfoDatas.ContainsKey(type))
        {
            var list= mapInfoDatas[type];
            return list[0];
        }
        return null;
    }
    public NMapInfo GetLastByType(LevelType leveltype)
    {
        var type = (int)leveltype;
        if (mapInfoDatas.ContainsKey(type))
        {
            var list = mapInfoDatas[type];
            var count = list.Count;
            return list[count-1];
        }
        return null;
    }
    /// <summary>
    /// Range(0, Count) excludes Count, so each row is equally likely to be picked. The fallback below
    /// is reached only when the table is empty.
    /// </summary>
    public NMapInfo RandomGetMap()
    {
        int num = UnityEngine.Random.Range(0, m_pIData.Count); ;
        foreach (KeyValuePair <int,NDataElement> kv in m_pIData)
        {
            var mapData = kv.Value as NMapInfo;
            // Counting down returns the row at position num in enumeration order. With 5 rows and
            // num 2, the third row is returned.
            num--;
            if (num < 0) return mapData;
        }
        return this[NConstValue.PVEIntroLevelID];
    }
}
