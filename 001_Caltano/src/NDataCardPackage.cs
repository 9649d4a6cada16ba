/*
 * Keeps the player's card collection and answers the game's questions about it: whether a card can
 * level up, star up, quality up, learn skills, equip items or be summoned. m_pData is read as an
 * object array, and each query walks its owned-card list by actor id. The "first eligible card"
 * scanners walk ids in CompareCard order and return 0 when no card qualifies. Cards are
 * protocol-buffers messages, so every change rebuilds a card through ToBuilder/Build and writes it
 * back into its list slot. InitSkillTag must run before any other skill-tag method, because it
 * creates m_skillTagMap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;
using LuaInterface;

public sealed class NDataCardPackage : NDataPackage
{
    /// <summary>
    /// Snapshots keyed by actor id. Each holds the card as it was just before ReplaceOwnedCardInfo
    /// overwrote it. RequestData clears the map.
    /// </summary>
    private Dictionary<int, OwnedCardInfo> m_cacheOldMap = new Dictionary<int, OwnedCardInfo>();
    /// <summary>
    /// Key format is "actorId_skillType", with the skill type as an int. Only whether a key is
    /// present matters; every stored value is true.
    /// </summary>
    private Dictionary<string, bool> m_skillTagMap;
    /// <summary>
    /// Set only when SetSkillTag adds a new key. SaveSkillTag writes to PlayerPrefs only while this
    /// is set, and then clears it.
    /// </summary>
    private bool m_skillDirtyTag;

    /// <summary>
    /// Backing fields for getRewardsValue and nextRewardsValue. Nothing else in this class reads or
    /// writes them.
    /// </summary>
    private int m_getRewardsValue;
    private int m_nextRewardsValue;

    /// <summary>
    /// The lowest card quality at which each skill type unlocks. SkillUnlock compares it as an int
    /// with card.Quality.
    /// </summary>
    private Dictionary<ESkillType, ECardQuality> m_cardSkillQuality = new Dictionary<ESkillType, ECardQuality>();
    /// <summary>
    /// Untyped list of cards that GuildIgnoreCard took out of the owned list. GuildRestoreCard
    /// casts each entry with "as" when it reads them back.
    /// </summary>
    private ArrayList m_guildIgnoreList = new ArrayList();
    public NDataCardPackage()
    {
        // These four entries are the only skill types SkillUnlock can report as unlocked; any
        // other type counts as locked.
        m_cardSkillQuality.Add(ESkillType.ASkill, ECardQuality.White);
        m_cardSkillQuality.Add(ESkillType.FSkill, ECardQuality.Green);
        m_cardSkillQuality.Add(ESkillType.JSkill, ECardQuality.Blue);
        m_cardSkillQuality.Add(ESkillType.PSkill, ECardQuality.Purple);
    }

    /// <summary>
    /// Returns true only for an owned card whose quality is not 50 and which has all six equipment
    /// slots filled. For example, quality 30 with SeqCount 6 gives true; SeqCount 5 or a missing
    /// card gives false.
    /// </summary>
    public bool CardCanQualityUp(int actorId)
    {
        bool ret = false;
        var card = GetOwnedCardInfo(actorId);
        if (card != null)
        {
            if (card.Quality == 50)
            {
                ret = false;
            }
            else if (card.EquipedItemSeq.SeqCount == 6)
            {
                ret = true;
            }
        }
        return ret;
    }

    /// <summary>
    /// Walks the sorted ids and returns the first card that CardCanStarUp accepts, or 0 when none
    /// does.
    /// </summary>
    public int StarUpActorId()
    {
        int actorId = 0;
        var actorIdList = GetOwnedCardIdsBySort();
        for (int i = 0; i < actorIdList.Count; i++)
        {
            if(CardCanStarUp(actorIdList[i]))
            {
                actorId = actorIdList[i];
                break;
            }
        }
        return actorId;
    }

    public bool CardCanStarUp(int actorId)
    {
        bool ret = false;
        var card = GetOwnedCardInfo(actorId);
        if (card != null)
        {
            // Star 7 is the cap, so a card at star 7 never qualifies, whatever stones it has.
            if (card.Star == 7)
            {
                ret = false;
            }
            else
            {
                int totalStone = NGlobal.MGame.GetStoneByActorID(actorId);
                // StarUpStone gives a cumulative total, so the cost of one more star is the
                // difference between two entries. For example, if StarUpStone(3)=30 and
                // StarUpStone(4)=80, a 3-star card needs 50 stones. GhostStoneCountByActorId uses
                // the same formula.
                int stoneCount = NManagerGame.StarUpStone(card.Star + 1) - NManagerGame.StarUpStone(card.Star);
                if (totalStone >= stoneCount)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Unlocked means the card's quality, as an int, is at or above the threshold for that skill
    /// type in m_cardSkillQuality. A missing card or an unmapped type gives false.
    /// </summary>
    public bool SkillUnlock(int actorId, ESkillType skillType)
    {
        var card = GetOwnedCardInfo(actorId);
        bool ret = false;
        if (card != null && m_cardSkillQuality.ContainsKey(skillType))
        {
            int qualityValue = (int)m_cardSkillQuality[skillType];
            if (card.Quality >= qualityValue)
            {
                ret = true;
            }
        }
        return ret;
    }

    /// <summary>
    /// A skill point can be spent when the shared pool is positive and some unlocked skill on this
    /// card is below the card's level.
    /// </summary>
    public bool CardCanAddSkill(int actorId)
    {
        var card = GetOwnedCardInfo(actorId);
        bool ret = false;
        if (card != null)
        {
            int skillPoint = NGlobal.MGame.syncSkill.SkillPoint;
            if (skillPoint > 0)
            {
                // The loop casts 0..3 to ESkillType. Any value outside the four mapped types makes
                // the dictionary lookup in SkillLevelByType throw KeyNotFoundException.
                int skillTypeCount = 4;
                for (int i = 0; i < skillTypeCount; i++)
                {
                    int skillLevel = SkillLevelByType(card, (ESkillType)i);
                    if (card.Level > skillLevel && SkillUnlock(actorId, (ESkillType)i))
                    {
                        ret = true;
                        break;
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Returns the first card in sort order that can take a skill point, or 0 when none can.
    /// </summary>
    public int GetCardIdCanAddSkill()
    {
        int actorId = 0;
        var actorIdList = GetOwnedCardIdsBySort();
        for (int i = 0; i < actorIdList.Count; i++)
        {
            if (CardCanAddSkill(actorIdList[i]))
            {
                actorId = actorIdList[i];
                break;
            }
        }
        return actorId;
    }

    /// <summary>
    /// Returns the first card in sort order for which CheckCardEquipItemPoint reports something to
    /// do, or 0 when there is none.
    /// </summary>
    public int GetCardIdCanEquip()
    {
        int actorId = 0;
        var actorIdList = GetOwnedCardIdsBySort();
        for (int i = 0; i < actorIdList.Count; i++)
        {
            var card = GetOwnedCardInfo(actorIdList[i]);
            if (CheckCardEquipItemPoint(card))
            {
                actorId = actorIdList[i];
                break;
            }
        }
        return actorId;
    }

    /// <summary>
    /// Returns the first card in sort order that is not at the player-dependent level cap, or 0
    /// when there is none. CardIsMaxLevel tests equality, so a card above the cap still counts as
    /// not at max.
    /// </summary>
    public int GetCardIdCanLevelUp()
    {
        int actorId = 0;
        var actorIdList = GetOwnedCardIdsBySort();
        for (int i = 0; i < actorIdList.Count; i++)
        {
            var card = GetOwnedCardInfo(actorIdList[i]);
            if (!CardIsMaxLevel(card))
            {
                actorId = actorIdList[i];
                break;
            }
        }
        return actorId;
    }

    /// <summary>
    /// Reads the rank row one past the cap. A card counts as maxed once its exp reaches that row's
    /// threshold minus one. For example, with cap 40 and row 41 at exp 10000, any exp of 9999 or
    /// more is max.
    /// </summary>
    public bool CardIsMaxExp(OwnedCardInfo cardInfo)
    {
        int cardMaxLevel = CardMaxLevel();
        var sysActorRank = NGlobal.SysActorRankList[cardMaxLevel + 1];
        if (cardInfo.Exp >= sysActorRank.exp - 1)
        {
            return true;
        }
        return false;
    }

    public bool CardIsMaxLevel(OwnedCardInfo cardInfo)
    {
        int cardMaxLevel = CardMaxLevel();
        return cardInfo.Level == cardMaxLevel;
    }

    /// <summary>
    /// The card level cap depends on the player's level, looked up through PlayerRankInfoList's
    /// actor_Level_Max.
    /// </summary>
    public int CardMaxLevel()
    {
        int playerLevel = NGlobal.MGame.playerInfo.Level;
        var playerRank = NGlobal.PlayerRankInfoList[playerLevel];
        int actorMaxLevel = playerRank.actor_Level_Max;
        return actorMaxLevel;
    }

    /// <summary>
    /// Returns a new card and leaves the owned list unchanged; storing the result is up to the
    /// caller, for example through ReplaceOwnedCardInfo. Exp is cumulative, so levelling up never
    /// subtracts from it. Worked example: cap 11, row 11 at 1000, row 12 at 1500. A level 10 card
    /// with 900 exp gains 700, giving 1600. It climbs to level 12, is then clamped to level 11 and
    /// exp 1499.
    /// </summary>
    public OwnedCardInfo CardAddExp(OwnedCardInfo cardInfo, int exp)
    {
        var cardBuilder = cardInfo.ToBuilder();
        cardBuilder.Exp += exp;
        var sysActorRank = NGlobal.SysActorRankList[cardBuilder.Level + 1];
        // Levels keep rising while the next rank row exists and its threshold is reached. The loop
        // stops at the first null row.
        while (sysActorRank != null && cardBuilder.Exp >= sysActorRank.exp)
        {
            cardBuilder.Level += 1;
            sysActorRank = NGlobal.SysActorRankList[cardBuilder.Level + 1];
        }
        // The clamp runs after the loop, so a large gain can first overshoot the cap and is then
        // pulled back to the cap level, with exp one below the next threshold.
        if (CardIsMaxExp(cardBuilder.Build()))
        {
            cardBuilder.Level = CardMaxLevel();
            sysActorRank = NGlobal.SysActorRankList[cardBuilder.Level + 1];
            cardBuilder.Exp = sysActorRank.exp - 1;
        }
        return cardBuilder.Build();
    }

    /// <summary>
    /// Counts owned cards at or above the given star. GetQualityCardCount and GetLevelCardCount do
    /// the same for quality and level.
    /// </summary>
    public int GetStarCardCount(int starCount)
    {
        int ret = 0;
        var cards = GetOwnedCards();
        for (int i = 0; i < cards.Count; i++)
        {
            if (cards[i].Star >= starCount)
            {
                ret += 1;
            }
        }
        return ret;
    }

    public int GetQualityCardCount(int quality)
    {
        int ret = 0;
        var cards = GetOwnedCards();
        for (int i = 0; i < cards.Count; i++)
        {
            if (cards[i].Quality >= quality)
            {
                ret += 1;
            }
        }
        return ret;
    }

    public int GetLevelCardCount(int level)
    {
        int ret = 0;
        var cards = GetOwnedCards();
        for (int i = 0; i < cards.Count; i++)
        {
            if (cards[i].Level >= level)
            {
                ret += 1;
            }
        }
		return ret;
   }

    /// <summary>
    /// Returns how many owned cards have the CanJoinGuildBoss flag set, not a yes/no answer.
    /// </summary>
    public int CanJoinGuildBoss()
    {
        var lists = GetOwnedCards();
        int retCount = 0;
        for (int i = 0; i < lists.Count; i++)
        {
            if (lists[i].CanJoinGuildBoss)
            {
                retCount += 1;
            }
        }
        return retCount;
    }

    /// <summary>
    /// Rebuilds every owned card with the guild-boss flag cleared and puts each one back at the
    /// same index. The last step stores the same list object back into slot 0.
    /// </summary>
    public void AllCanNotJoinGuildBoss()
    {
        object[] args = m_pData as object[];
        List<OwnedCardInfo> ownCards = args[0] as List<OwnedCardInfo>;
        for (int i = 0; i < ownCards.Count; i++)
        {
            var builder = ownCards[i].ToBuilder();
            builder.CanJoinGuildBoss = false;
            ownCards[i] = builder.Build();
        }
        args[0] = ownCards;
    }

    /// <summary>
    /// Linear search by actor id.
    /// </summary>
    public bool IsOwnedCard(int actorId)
    {
        List<OwnedCardInfo> ownCards = GetOwnedCards();
        for (int i = 0; i < ownCards.Count; i++)
        {
            if (ownCards[i].ActorId == actorId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True only when the card is owned and its quality is at or above the given value.
    /// </summary>
    public bool IsOwnedCard(int actorId, int quality)
    {
        bool ret = false;
        if (IsOwnedCard(actorId))
        {
            var ownCard = GetOwnedCardInfo(actorId);
            if (ownCard.Quality >= quality)
            {
				ret = true;
			}
        }
        return ret;
    }

    public int GetOwnedCardCount()
    {
        return GetOwnedCards().Count;
    }

    /// <summary>
    /// Puts a card set aside by GuildIgnoreCard back into the owned list, matched by actor id. It
    /// does nothing when no set-aside entry matches. The entry is removed from m_guildIgnoreList
    /// when it is restored.
    /// </summary>
    public void GuildRestoreCard(int actorId)
    {
        OwnedCardInfo restoreInfo = null;
        for (int i = 0; i < m_guildIgnoreList.Count; i++)
        {
            OwnedCardInfo card = m_guildIgnoreList[i] as OwnedCardInfo;
            if (card != null)
            {
                if (card.ActorId == actorId)
                {
                    restoreInfo = card;
                    m_guildIgnoreList.RemoveAt(i);
                    break;
                }
            }
        }
        if (restoreInfo != null)
        {
            // The restored card goes to the end of the list. It is added without checking whether
            // the owned list already holds a card with that actor id.
            GetOwnedCards().Add(restoreInfo);
        }
    }

    /// <summary>
    /// Moves the card out of the owned list and into m_guildIgnoreList. A second call for the same
    /// actor finds no owned card and does nothing.
    /// </summary>
    public void GuildIgnoreCard(int actorId)
    {
        var card = GetOwnedCardInfo(actorId);
        if (card != null)
        {
            m_guildIgnoreList.Add(card);
            GetOwnedCards().Remove(card);
        }
    }

    /// <summary>
    /// Returns the live list, so callers that add or remove entries change the package itself.
    /// Unlike GetOwnedCardInfo, there is no null check on m_pData, so a null m_pData causes a
    /// NullReferenceException here.
    /// </summary>
    [NoToLua]
    public List<OwnedCardInfo> GetOwnedCards()
    {
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<OwnedCardInfo> ownCards = args[0] as List<OwnedCardInfo>;
        return ownCards;
    }

    /// <summary>
    /// Wraps the owned cards in a fresh ArrayList, for callers that work with ArrayList instead of
    /// the generic list.
    /// </summary>
    public ArrayList GetOwnedCardsList()
    {
        var ownCards = GetOwnedCards();
        var retList = new ArrayList();
        retList.CopyFromEnumerator(ownCards.GetEnumerator());
        return retList;
    }

    /// <summary>
    /// This method is static, so it finds cards through NGlobal.MActor.CardInfoPackage rather than
    /// through this instance. Order: higher level first, then higher quality, then higher star,
    /// then lower actor id. For example, two level-20 cards with quality 3 and 5 put the quality-5
    /// card first. An id that package does not own gives a null card, and comparing it throws.
    /// </summary>
    private static int CompareCard(int actorId1, int actorId2)
    {
        int ret = 0;
        var card1 = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(actorId1);
        var card2 = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(actorId2);
        if (card1.Level != card2.Level)
        {
            ret = card2.Level.CompareTo(card1.Level);
        }
        else if (card1.Quality != card2.Quality)
        {
            ret = card2.Quality.CompareTo(card1.Quality);
        }
        else if (card1.Star != card2.Star)
        {
            ret = card2.Star.CompareTo(card1.Star);
        }
        else
        {
            ret = card1.ActorId.CompareTo(card2.ActorId);
        }
        return ret;
    }

    [NoToLua]
    public List<int> GetOwnedCardIdsBySort()
    {
        List<int> ownCardIds = new List<int>();
        List<OwnedCardInfo> ownCards = GetOwnedCards();
        for (int i = 0; i < ownCards.Count; i++)
        {
            ownCardIds.Add(ownCards[i].ActorId);
        }
        // Every comparison does two linear lookups, so sorting costs about n log n list scans.
        ownCardIds.Sort(CompareCard);
        return ownCardIds;
    }

    /// <summary>
    /// Returns the first id in sort order. Throws ArgumentOutOfRangeException when no cards are
    /// owned.
    /// </summary>
    public int GetFirstCardId()
    {
        return GetOwnedCardIdsBySort()[0];
    }

    public ArrayList GetOwnedCardIdsListBySort()
    {
        var ownCardList = GetOwnedCardIdsBySort();
        var retList = new ArrayList();
        retList.CopyFromEnumerator(ownCardList.GetEnumerator());
        return retList;
    }

    [NoToLua]
    public List<WantedCardInfo> GetWantedCards()
    {
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<WantedCardInfo> wantedCard = args[1] as List<WantedCardInfo>;
        return wantedCard;
    }

    public ArrayList GetWantedCardsList()
    {
        var wantedCards = GetWantedCards();
        var retList = new ArrayList();
        retList.CopyFromEnumerator(wantedCards.GetEnumerator());
        return retList;
    }

    /// <summary>
    /// Returns the first owned card with this actor id, or null when there is no match or m_pData
    /// is null.
    /// </summary>
    public OwnedCardInfo GetOwnedCardInfo(int actorId)
    {
        if (m_pData == null)
        {
            return null;
        }
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<OwnedCardInfo> ownCards = args[0] as List<OwnedCardInfo>;
        foreach (var item in ownCards)
        {
            if (actorId == item.ActorId)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Matches on the card's own Id field, not on ActorId.
    /// </summary>
    public OwnedCardInfo GetOwnedCardInfoById(int id)
    {
        if (m_pData == null)
        {
            return null;
        }
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<OwnedCardInfo> ownCards = args[0] as List<OwnedCardInfo>;
        foreach (var item in ownCards)
        {
            if (id == item.Id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Gives the same result as GetOwnedCardInfoById; it matches Id with an index loop and stops at
    /// the first hit.
    /// </summary>
    public OwnedCardInfo GetOwnedCardInfoByPlayerCardId(int playerCardI)
    {
        if (m_pData == null)
        {
            return null;
        }
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<OwnedCardInfo> ownCards = args[0] as List<OwnedCardInfo>;

        OwnedCardInfo card = null;
        for (int i = 0; i < ownCards.Count; i++)
        {
            OwnedCardInfo info = ownCards[i];
            if (info.Id == playerCardI)
            {
                card = info;
                break;
            }
        }
        return card;
    }

    /// <summary>
    /// Unlike the owned-card lookups, this does not check m_pData for null first.
    /// </summary>
    public WantedCardInfo GetWantedCardInfo(int actorId)
    {
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<WantedCardInfo> wantedCards = args[1] as List<WantedCardInfo>;
        foreach (var item in wantedCards)
        {
            if (actorId == item.ActorId)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the snapshot saved before the last replacement of this actor's card, or null when
    /// none is stored.
    /// </summary>
    public OwnedCardInfo GetOldOwnCardInfo(int cardId)
    {
        if (m_cacheOldMap.ContainsKey(cardId))
        {
            return m_cacheOldMap[cardId];
        }
        return null;
    }

    /// <summary>
    /// Stores the current owned version of the card. When the card is not owned, nothing is stored
    /// and any earlier snapshot stays in place.
    /// </summary>
    void CacheOldOwnCardInfo(int cardId)
    {
        var cardInfo = GetOwnedCardInfo(cardId);
        if (cardInfo == null)
        {
            return;
        }
        if (m_cacheOldMap.ContainsKey(cardId))
        {
            m_cacheOldMap[cardId] = cardInfo;
        }
        else
        {
            m_cacheOldMap.Add(cardId, cardInfo);
        }
    }

    /// <summary>
    /// Replaces the first owned card with the same actor id, or appends the card when none matches.
    /// EventCardInfoChanged is then fired in both cases. When cacheOld is false, the previous
    /// snapshot for this actor is left unchanged.
    /// </summary>
    public void ReplaceOwnedCardInfo(OwnedCardInfo info, bool cacheOld = true)
    {
        if (m_pData == null)
        {
            NDebug.Log("ReplaceOwnedCardInfo m_pData is null!");
            return;
        }
        // The snapshot has to be taken before the loop overwrites the entry. Otherwise it would
        // capture the new info instead of the old.
        if (cacheOld)
        {
            CacheOldOwnCardInfo(info.ActorId);
        }
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<OwnedCardInfo> ownCards = args[0] as List<OwnedCardInfo>;
        bool isReplace = false;
        for (int i = 0; i < ownCards.Count; i++)
        {
            if (info.ActorId == ownCards[i].ActorId)
            {
                ownCards[i] = info;
                isReplace = true;
                break;
            }
        }
        if (!isReplace)
        {
            ownCards.Add(info);
        }
        NGlobal.MEventSystem.TriggerEvents(
            EEvent.SystemCard,
            "EventCardInfoChanged"
            );
    }

    /// <summary>
    /// Passes the owned list itself to NManagerGame.ListSort with the keys Level, Quality, Star and
    /// ActorId, the same tie-break order that CompareCard uses.
    /// </summary>
    public void SortOwnedCardInfo()
    {
        if (m_pData == null)
        {
            NDebug.Log("SortOwnedCardInfo m_pData is null!");
            return;
        }
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<OwnedCardInfo> ownCards = args[0] as List<OwnedCardInfo>;
        List<SortProperty> sortPropertys = new List<SortProperty>();
        sortPropertys.Add(new SortProperty("Level", false));
        sortPropertys.Add(new SortProperty("Quality", false));
        sortPropertys.Add(new SortProperty("Star", false));
        sortPropertys.Add(new SortProperty("ActorId", true));
        NManagerGame.ListSort(ownCards, sortPropertys);
    }

    /// <summary>
    /// For every owned card, rewrites the hp and mp of the entry at typeindex in
    /// OwnedCardInfoHpMpList, then rebuilds both the inner and the outer message. typeindex must be
    /// a valid index into every card's list. BuildPartial skips the required-field check that Build
    /// performs.
    /// </summary>
    public void ResetCardInfoHpMp(int typeindex,float hp,float mp)
    {
        int index= typeindex;
        object[] args = m_pData as object[];
        List<OwnedCardInfo> ownCards = args[0] as List<OwnedCardInfo>;
        for (int i = 0; i < ownCards.Count; i++)
        {
            OwnedCardInfo.Builder builder = ownCards[i].ToBuilder();
            OwnedCardInfoHpMp.Builder builder1 = builder.OwnedCardInfoHpMpList[index].ToBuilder();
            builder1.Hp = hp;
            builder1.Mp = mp;

            builder.OwnedCardInfoHpMpList[index] = builder1.BuildPartial();

            ownCards[i] = builder.BuildPartial();
        }
        
    }

    /// <summary>
    /// FillWantedCardData runs first so that StoneValue is current before sorting. Because it runs
    /// before the null check, a null m_pData logs twice.
    /// </summary>
    public void SortWantedCardInfo()
    {
        FillWantedCardData();
        if (m_pData == null)
        {
            NDebug.Log("SortWantedCardInfo m_pData is null!");
            return;
        }
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<WantedCardInfo> wantedCards = args[1] as List<WantedCardInfo>;
        List<SortProperty> sortPropertys = new List<SortProperty>();
        sortPropertys.Add(new SortProperty("StoneValue", false));
        sortPropertys.Add(new SortProperty("ActorId", true));
        NManagerGame.ListSort(wantedCards, sortPropertys);
    }

    /// <summary>
    /// Refreshes every wanted card's stone count and progress ratio from the player's current
    /// stones.
    /// </summary>
    public void FillWantedCardData()
    {
        if (m_pData == null)
        {
            NDebug.Log("FillWantedCardData m_pData is null!");
            return;
        }
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<WantedCardInfo> wantedCards = args[1] as List<WantedCardInfo>;

        for (int i = 0; i < wantedCards.Count; i++)
        {
            WantedCardInfo.Builder builder = wantedCards[i].ToBuilder();
            int stone = NGlobal.MGame.GetStoneByActorID((int)builder.ActorId);
            builder.HaveStone = stone;
            // Float division: holding 30 stones of a 60-stone requirement gives 0.5. A GhostStone
            // of 0 yields Infinity, or NaN when no stones are held, rather than throwing.
            builder.StoneValue = (float)stone / (float)builder.GhostStone;
            // IsShow only changes from false to true once any stones are held; nothing here sets
            // it back to false.
            if (builder.IsShow == false && stone > 0)
            {
                builder.IsShow = true;
            }
            wantedCards[i] = builder.Build();
        }
    }

    /// <summary>
    /// Removes every wanted entry with this actor id, not just the first one.
    /// </summary>
    public void RemoveWantedCardInfo(int actorid)
    {
        if (m_pData == null)
        {
            NDebug.Log("SortWantedCardInfo m_pData is null!");
            return;
        }
        object[] args = m_pData as object[];
        //1.拥有卡列表
        //2.期望卡列表
        List<WantedCardInfo> wantedCards = args[1] as List<WantedCardInfo>;

        for (int i = 0; i < wantedCards.Count; i++)
        {
            if (wantedCards[i].ActorId == actorid)
            {
                wantedCards.RemoveAt(i);
                // Stepping back after RemoveAt keeps the loop from skipping the element that moved
                // into the freed index.
                i--;
            }
        }
    }

    /// <summary>
    /// Returns true when the card has an unequipped slot it can fill now, or when all six slots are
    /// full. It returns false when the card is at the configured max quality with every slot
    /// equipped, when no item config exists for its actor and quality, or when there is nothing to
    /// do.
    /// </summary>
    public bool CheckCardEquipItemPoint(OwnedCardInfo card)
    {
        int maxQuality = NGlobal.SysConfig.GetIntConfigValue("cardItem_max_quality");
        if (card.Quality == maxQuality && IsEquipAll(card.ActorId))
        {
            return false;
        }

        var cardItemList = NGlobal.ActorItemConfigList.GetValue(card.ActorId, card.Quality);
        if (cardItemList == null)
        {
            return false;
        }
        int equipPointCount = 0;
        for (int i = 0; i < cardItemList.Count; i++)
        {
            ConfigValue configData = cardItemList[i];
            if (!card.EquipedItemSeq.SeqList.Contains(configData.seq))
            {
                var stuffInfo = NGlobal.MGame.GetStuffInfo(configData.itemid);
                // Because && binds tighter than ||, this reads as "(held in stock with a positive
                // count) or ItemCanEquip". The level check below still applies either way.
                if (stuffInfo != null && stuffInfo.Count > 0 || NGlobal.MGame.ItemCanEquip(configData.itemid))
                {
                    NSysItemInfo configItem = NGlobal.SysItemInfoList[configData.itemid];
                    if (card.Level >= configItem.RankLimit)
                    {
                        return true;
                    }
                }

            }
            else
            {
                equipPointCount += 1;
            }
        }
        // Six filled slots also count as actionable, since that is the condition CardCanQualityUp
        // needs.
        if (equipPointCount == 6)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A card can be summoned only when it is not owned yet and the player holds enough of its
    /// stones.
    /// </summary>
    public bool CanCallCard(int actorId)
    {
        return GetOwnedCardInfo(actorId) == null && StoneIsEnoughByActorId(actorId);
    }

    /// <summary>
    /// True when at least one wanted card can be summoned.
    /// </summary>
    public bool CanCallCard()
    {
        bool ret = false;
        var cardList = GetWantedCards();
        for (int i = 0; i < cardList.Count; i++)
        {
            int actorId = (int)cardList[i].ActorId;
            if (CanCallCard(actorId))
            {
                ret = true;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Gets the requirement through NGlobal.MActor.CardInfoPackage rather than this instance. When
    /// the requirement comes back as 0 for an unknown id, any non-negative stone count passes.
    /// </summary>
    public bool StoneIsEnoughByActorId(int actorId)
    {
        int curStore = NGlobal.MGame.GetStoneByActorID(actorId);
        int ghostStone = NGlobal.MActor.CardInfoPackage.GhostStoneCountByActorId(actorId);

        if (curStore < ghostStone)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// For an owned card, the requirement is the next star's stone cost; at star 7 it is the full
    /// StarUpStone(7) total. For a card that is only wanted, it is GhostStone. When the card is
    /// neither owned nor wanted, the method logs an error and returns 0.
    /// </summary>
    public int GhostStoneCountByActorId(int actorId)
    {
        var ownCardInfo = GetOwnedCardInfo(actorId);
        if (ownCardInfo != null)
        {
            if (ownCardInfo.Star.Equals(7))
            {
                return NManagerGame.StarUpStone(7);
            }
            else
            {
                int count = NManagerGame.StarUpStone(ownCardInfo.Star + 1);
                count -= NManagerGame.StarUpStone(ownCardInfo.Star);
                return count;
            }
        }
        var wantedCardInfo = GetWantedCardInfo(actorId);
        if (wantedCardInfo != null)
        {
            return wantedCardInfo.GhostStone;
        }
        NDebug.LogError("ghostStore ..actorId : {0} not exit!", actorId);
        return 0;
    }

    /// <summary>
    /// Clears the old-card snapshots before asking for a fresh card list. No completion callback is
    /// passed.
    /// </summary>
    protected override void RequestData()
    {
        m_cacheOldMap.Clear();
        base.RequestData();
        NRequest.RequestCardInfoList(null);
    }

    /// <summary>
    /// 根据技能类型确定技能等级
    /// </summary>
    public int SkillLevelIndexByType(ESkillType skillType)
    {
        // Maps A, F, J and P to 1 to 4 in that order; any other type gives 0. The list is built
        // anew on every call.
        List<ESkillType> skillTypes = new List<ESkillType>();
        skillTypes.Add(ESkillType.ASkill);
        skillTypes.Add(ESkillType.FSkill);
        skillTypes.Add(ESkillType.JSkill);
        skillTypes.Add(ESkillType.PSkill);
        int ret = 0;
        for (int i = 0; i < skillTypes.Count; i++)
        {
            if (skillTypes[i] == skillType)
            {
                ret = i + 1;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Builds a lookup on each call from the four skill-level fields. A type outside the four
    /// throws KeyNotFoundException.
    /// </summary>
    public int SkillLevelByType(OwnedCardInfo cardInfo, ESkillType skillType)
    {
        Dictionary<ESkillType, int> skillLevelMap = new Dictionary<ESkillType, int>();
        skillLevelMap.Add(ESkillType.ASkill, cardInfo.Skill1Level);
        skillLevelMap.Add(ESkillType.FSkill, cardInfo.Skill2Level);
        skillLevelMap.Add(ESkillType.JSkill, cardInfo.Skill3Level);
        skillLevelMap.Add(ESkillType.PSkill, cardInfo.Skill4Level);
        int skillLevel = skillLevelMap[skillType];
        return skillLevel;
    }

    /// <summary>
    /// Returns a new card with one skill level changed by addCount. addCount is not range-checked,
    /// and an unmapped type logs an error and returns an unchanged copy.
    /// </summary>
    public OwnedCardInfo AddSkillLevelByType(OwnedCardInfo cardInfo, ESkillType skillType, int addCount)
    {
        var builder = cardInfo.ToBuilder();
        switch (skillType)
        {
            case ESkillType.ASkill:
                builder.Skill1Level += addCount;
                break;
            case ESkillType.FSkill:
                builder.Skill2Level += addCount;
                break;
            case ESkillType.JSkill:
                builder.Skill3Level += addCount;
                break;
            case ESkillType.PSkill:
                builder.Skill4Level += addCount;
                break;
            default:
                NDebug.LogError("no impl!");
                break;
        }
        return builder.Build();
    }

    /// <summary>
    /// Looks up the hero config first, then the move config by its MoveID; an actor missing from
    /// either table is not handled here.
    /// </summary>
    public EMoveType ActorMoveType(int actorId)
    {
        var heroInfo = NGlobal.HeroInfoList[actorId];
        var moveInfo = NGlobal.MoveInfoList[heroInfo.MoveID];
        return moveInfo.MoveType;
    }

    public string ActorMoveTypeName(int actorId)
    {
        var heroInfo = NGlobal.HeroInfoList[actorId];
        var moveInfo = NGlobal.MoveInfoList[heroInfo.MoveID];
        return moveInfo.MoveTypeName;
    }

    /// <summary>
    /// Quick equip is open when either the VIP unlock or the regular function unlock allows it.
    /// </summary>
    private bool QuickEquipIsOpen()
    {
        bool isOpen = true;
        if (NGlobal.VipFunctionList.IsOpenByVipType(EVipFunctionItem.QuickEquipItem) || NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.QuickEquipItem))
        {
            isOpen = true;
        }
        else
        {
            isOpen = false;
        }
        return isOpen;
    }

    /// <summary>
    /// Uses the equipment config for the card's current quality and slot, so the card must be
    /// owned; a null card throws.
    /// </summary>
    public bool HasSeqItem(int actorId, int seq)
    {
        var cardInfo = GetOwnedCardInfo(actorId);
        var equipInfo = NGlobal.ActorItemConfigList.ActorEquipConfig(actorId, cardInfo.Quality, seq);
        int itemCount = NGlobal.MGame.StuffInfoPackage.ItemCount(equipInfo.ItemID);
        return itemCount > 0;
    }

    public int GetActorEquipItemBySeq(int actorId, int seq)
    {
        var cardInfo = GetOwnedCardInfo(actorId);
        var equipInfo = NGlobal.ActorItemConfigList.ActorEquipConfig(actorId, cardInfo.Quality, seq);
        return equipInfo.ItemID;
    }

    /// <summary>
    /// True only when the slot is empty, its item is buyable, the card meets the item's rank limit,
    /// and the item cannot already be equipped from the bag, which leaves buying as the only way to
    /// fill the slot.
    /// </summary>
    public bool CanQuickEquipItemSeq(int actorId, int seq)
    {
        bool canQuick = false;
        if (QuickEquipIsOpen())
        {
            var cardInfo = GetOwnedCardInfo(actorId);
            var equipInfo = NGlobal.ActorItemConfigList.ActorEquipConfig(actorId, cardInfo.Quality, seq);
            NSysItemInfo sysItemInfo = NGlobal.SysItemInfoList[equipInfo.ItemID];
            if (sysItemInfo.CanBuy && CanEquipMeetLevel(actorId, equipInfo.ItemID) && !IsEquip(actorId, seq) && !NGlobal.MGame.ItemCanEquip(equipInfo.ItemID))
            {
                canQuick = true;
            }
        }
        return canQuick;
    }

    /// <summary>
    /// Starts as true and ends false when the feature is closed or every slot is full. Slots 1 to 6
    /// are scanned. Any empty slot that can be equipped from the bag makes the answer false,
    /// because normal equipping applies. Otherwise at least one empty, buyable, level-eligible slot
    /// is needed.
    /// </summary>
    public bool CanQuickEquipItem(int actorId)
    {
        bool canQuick = true;
        if (QuickEquipIsOpen() && !IsEquipAll(actorId))
        {
            bool canBuy = false;
            var cardInfo = GetOwnedCardInfo(actorId);
            for (int i = 1; i <= 6; i++)
            {
                var equipInfo = NGlobal.ActorItemConfigList.ActorEquipConfig(actorId, cardInfo.Quality, i);
                NSysItemInfo sysItemInfo = NGlobal.SysItemInfoList[equipInfo.ItemID];
                if (!IsEquip(actorId, i)
                    && NGlobal.MGame.ItemCanEquip(equipInfo.ItemID)  //背包存在，可穿戴
                    && CanEquipMeetLevel(actorId, equipInfo.ItemID) //满足等级条件
                    )
                {
                    canQuick = false;
                    break;
                }
                else
                {
             
                    if (!IsEquip(actorId, i) && sysItemInfo.CanBuy && CanEquipMeetLevel(actorId, equipInfo.ItemID))   //可以购买并且满足等级条件
                    {
                        canBuy = true;
                    }
                }
            }
            if (!canBuy)
            {
                canQuick = false;
            }
        }
        else
        {
            canQuick = false;
        }
        return canQuick;
    }

    /// <summary>
    /// Returns either an empty ArrayList or a two-element list: item ids first, then the matching
    /// counts to buy, in the same order. A chip item needs its chip count minus the chips already
    /// held. A composite item counts each buyable sub item; for example, SubItem [5, 5, 7] while
    /// holding one item 5 gives 5×1 and 7×1.
    /// </summary>
    public ArrayList CanQuickBuyItem(int itemId)
    {
        ArrayList result = new ArrayList();
        ArrayList itemIdArray = new ArrayList();
        ArrayList countArray = new ArrayList();
        if (QuickEquipIsOpen())
        {
            var chipData = NGlobal.SysItemInfoList.ChipDataByItemId(itemId);
            var combItemCfg = NGlobal.SysItemConfigList[itemId];
            if(chipData!=null)
            {
                NSysItemInfo sysItemInfo = NGlobal.SysItemInfoList[chipData.ItemId];
                var buyCount = chipData.ItemCount - NGlobal.MGame.StuffInfoPackage.ItemCount(chipData.ItemId);
                if (sysItemInfo.CanBuy && buyCount > 0)
                {
                    itemIdArray.Add(chipData.ItemId);
                    countArray.Add(buyCount);
                }
            }
            else if(combItemCfg != null)
            {
                Dictionary<int, int> subItemMap = new Dictionary<int, int>();
                // Counts how often each buyable sub item appears, so repeated entries add up to
                // the total quantity needed.
                Callback<int> addNumber = (subItemId) =>{
                    if (subItemMap.ContainsKey(subItemId))
                    {
                        subItemMap[subItemId] += 1;
                    }
                    else
                    {
                        subItemMap.Add(subItemId,1);
                    }
                };
                for (int i = 0; i < combItemCfg.SubItem.Count; i++)
                {
                    var subItemId = combItemCfg.SubItem[i];
                    var sysItemInfo = NGlobal.SysItemInfoList[subItemId];
                    if(sysItemInfo.CanBuy)
                    {
                        addNumber(subItemId);
                    }
                }
                foreach(var key in subItemMap.Keys)
                {
                    int buyCount = subItemMap[key] - NGlobal.MGame.StuffInfoPackage.ItemCount(key);
                    if(buyCount > 0)
                    {
                        itemIdArray.Add(key);
                        countArray.Add(buyCount);
                    }
                }
            }
        }
        // When nothing needs buying, both arrays stay empty, so the result is an empty list
        // instead of two empty lists.
        if (itemIdArray.Count > 0 && countArray.Count > 0)
        {
            result.Add(itemIdArray);
            result.Add(countArray);
        }

        return result;
    }

    /// <summary>
    /// False when the item has no config. The card must be owned, because its level is read without
    /// a null check.
    /// </summary>
    public bool CanEquipMeetLevel(int actorId, int itemId)
    {
        bool ret = false;
        var cardInfo = GetOwnedCardInfo(actorId);
        NSysItemInfo sysItemInfo = NGlobal.SysItemInfoList[itemId];
        if (sysItemInfo != null && sysItemInfo.RankLimit <= cardInfo.Level)
        {
            ret = true;
        }
        return ret;
    }

	/// <summary>
	/// Scans the card's equipped slot numbers for seq; the card must be owned.
	/// </summary>
	public bool IsEquip(int actorId, int seq)
    {
        bool ret = false;
        var cardInfo = GetOwnedCardInfo(actorId);
        for (int i = 0; i < cardInfo.EquipedItemSeq.SeqCount; i++)
        {
            if (cardInfo.EquipedItemSeq.GetSeq(i) == seq)
            {
                ret = true;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Full means exactly six slots equipped, matching the 1 to 6 slot loop in CanQuickEquipItem.
    /// </summary>
    public bool IsEquipAll(int actorId)
    {
        var cardInfo = GetOwnedCardInfo(actorId);
        return cardInfo.EquipedItemSeq.SeqCount == 6;
    }

    /// <summary>
    /// A skill shows as new when it is unlocked and no tag has been stored yet for this actor and
    /// skill type.
    /// </summary>
    public bool SkillTagNew(int actorId, ESkillType skillType)
    {
        bool ret = true;
        if (ret && !SkillUnlock(actorId, skillType))
        {
            NDebug.Log("skillTagNew.lock");
            ret = false;
        }
        if (ret)
        {
            // The key must be built exactly like SetSkillTag's key, with the enum's int value, or
            // tags stored earlier would never match.
            string key = string.Format("{0}_{1}", actorId, (int)skillType);
            if (m_skillTagMap.ContainsKey(key))
            {
                NDebug.Log("skillTagNew has exit!");
                ret = false;
            }
        }
        return ret;
    }

    /// <summary>
    /// Adding a tag marks the set dirty; an existing key is left as it is and does not set the
    /// dirty flag.
    /// </summary>
    public void SetSkillTag(int actorId, int skillType)
    {
        string key = string.Format("{0}_{1}", actorId, skillType);
        if (!m_skillTagMap.ContainsKey(key))
        {
            m_skillTagMap.Add(key, true);
            m_skillDirtyTag = true;
        }
    }

    /// <summary>
    /// Writes every key followed by ';' under "&lt;UserId&gt;_skill" and saves PlayerPrefs. For
    /// example, keys "1001_0" and "1001_2" are stored as "1001_0;1001_2;".
    /// </summary>
    public void SaveSkillTag()
    {
        if (m_skillDirtyTag)
        {
            m_skillDirtyTag = false;
            System.Text.StringBuilder sbkey = new System.Text.StringBuilder();
            foreach (var key in m_skillTagMap.Keys)
            {
                sbkey.Append(key).Append(";");
            }
            string userKey = string.Format("{0}_skill", NGlobal.MGame.playerInfo.UserId);
            NDebug.Log("skillTag : {0}", sbkey.ToString());
            PlayerPrefs.SetString(userKey, sbkey.ToString());
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Replaces the map with the keys stored under this user's PlayerPrefs key. A missing
    /// preference yields an empty string and therefore an empty map. Empty pieces from the trailing
    /// ';' and duplicate keys are skipped.
    /// </summary>
    public void InitSkillTag()
    {
        m_skillDirtyTag = false;
        m_skillTagMap = new Dictionary<string, bool>();
        string userKey = string.Format("{0}_skill", NGlobal.MGame.playerInfo.UserId);
        string str = PlayerPrefs.GetString(userKey, string.Empty);
        string[] strArr = str.Split(new char[] { ';' });
        foreach (var key in strArr)
        {
            if (!string.IsNullOrEmpty(key))
            {
                if (!m_skillTagMap.ContainsKey(key))
                {
                    m_skillTagMap.Add(key, true);
                }
            }
        }
    }

    public int getRewardsValue
    {
        get { return m_getRewardsValue; }
        set { m_getRewardsValue = value; }
    }

    public int nextRewardsValue
    {
        get { return m_nextRewardsValue; }
        set { m_nextRewardsValue = value; }
    }

    /// <summary>
    /// Passes straight through to SysActorStarConfigList for the given actor and star.
    /// </summary>
    public float GetStarConfigByActorIdAndStar(int actorId, int star)
    {
        float value = NGlobal.SysActorStarConfigList.GetConfigByActorIdAndStar(actorId, star);
        return value;
    }

    /// <summary>
    /// Requests the card list again and invokes the Lua callback when the request's completion
    /// fires. Unlike RequestData, it leaves m_cacheOldMap untouched, and callback must not be null.
    /// </summary>
    public void SyncCards(LuaInterface.LuaFunction callback)
    {
        NRequest.RequestCardInfoList(() =>
        {
            callback.Call();
        });
    }
}
