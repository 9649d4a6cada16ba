/*
 * Keeps every actor's placed runes and answers rule questions about rune slots for the rune
 * screens. It stores placed runes per actor, then per quality line, then per slot sequence, and
 * reads slot unlock rules, item data and rune attributes from global config tables. GetSlotState
 * is the core check, and the red-point logic, the cover check and the put check build on it and on
 * CanCover. Events only set a flag; the home-page event then runs the full HasOperateRuneSlot scan
 * once and broadcasts the result. The totals and stuff amounts near the end are scratch state for
 * the rune upgrade screen, reset through ClearAllSet.
 */
using System.Collections;
using System.Collections.Generic;

using com.norbelio.common.proto.client;

/**
 * 符文的逻辑数据部分
 */
public sealed class NDataRunePackage : NDataPackage
{
    // slot具体是哪个品质下的几号位置，可能是某个非rune的配置表开启，所以在这里要做一下字段的定义和指向
    private Dictionary<int, int> m_qualityLineToUnlockQuality;
    /// <summary>
    /// Set by any rune, card or stuff event. RefreshRuneRedPoint clears it after recomputing, so
    /// the costly scan runs at most once per return to the home page.
    /// </summary>
    private bool m_hasRuneEventTriggered = false; // 是否在某个操作下已经做了符文的逻辑，可以判断是否需要更新符文部分的红点显示了

    /// <summary>
    /// This field and the fields below it hold the upgrade screen's state between visits.
    /// ClearAllSet resets them for a newly chosen rune.
    /// </summary>
    private int m_totalExp = 0; // 当前的总exp
    private int m_totalPrice = 0; // 当前的总价钱
    // 如果不存的话，在重置之后就算回到当前页面也会初始化
    private float m_lowerStuff = 0.0f; // 下级符文的吸收数量
    private float m_middleStuff = 0.0f; // 中级符文的吸收数量
    private float m_highStuff = 0.0f; // 高级符文的吸收数量

    /// <summary>
    /// Filled only through UpdateRuneInfo. An actor missing from this dictionary has no placed
    /// runes.
    /// </summary>
    private Dictionary<int, ActorRuneInfo> m_runePutInfo = new Dictionary<int, ActorRuneInfo>(); // actorId到每个actor的符文部分的数据的字典
    private int m_curRuneLevel = 1; // 符文的当前等级，主要是用在符文升级的界面里的
    private int m_oldRuneExp = 0; // 原始的符文经验
    private int m_itemId; // 某个符文

    /// <summary>
    /// Registers event listeners when the object is built. Nothing in this class removes them.
    /// </summary>
    public NDataRunePackage()
    {
        NGlobal.MEventSystem.AddListener("SystemRune", "EventRunePut", ChangeRuneRedPointEventState);
        NGlobal.MEventSystem.AddListener("SystemRune", "EventRuneCover", ChangeRuneRedPointEventState);
        NGlobal.MEventSystem.AddListener("SystemCard", "EventCardInfoChanged", ChangeRuneRedPointEventState);
        NGlobal.MEventSystem.AddListener("SystemStuff", "EventStuffChanged", ChangeRuneRedPointEventState);
        // Returning to the home page is the only event that triggers the recompute; the other four
        // events only mark the state as changed.
        NGlobal.MEventSystem.AddListener("SystemLobby", "EventBackToHomePage", RefreshRuneRedPoint);
    }

    /// <summary>
    /// Built on first read from config, so the lookup is ready the first time it is used.
    /// </summary>
    public Dictionary<int, int> QualityLineToUnlockQuality
    {
        get
        {
            if (m_qualityLineToUnlockQuality == null)
            {
                InitConfig();
            }
            return m_qualityLineToUnlockQuality;
        }
    }

    private void RefreshRuneRedPoint(object[] param)
    {
        // Without the flag, the home-page event does nothing and the last broadcast value stays in
        // effect.
        if (m_hasRuneEventTriggered)
        {
            NForestRoot.Broadcast("_runePoint",HasOperateRuneSlot());
            m_hasRuneEventTriggered = false;
        }
    }

    private void ChangeRuneRedPointEventState(object[] param)
    {
        m_hasRuneEventTriggered = true;
    }

    private void InitConfig()
    {
        m_qualityLineToUnlockQuality = new Dictionary<int, int>();
        int[] qualityLines = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");
        int[] unlockQualities = NGlobal.SysConfig.GetIntArrayValue("runeLineUnlockQuality");
        // Pairs the two config arrays by position. unlockQualities must be at least as long as
        // qualityLines, and a repeated quality line would make Dictionary.Add throw.
        for (int i = 0; i < qualityLines.Length; i++)
        {
            m_qualityLineToUnlockQuality.Add(qualityLines[i], unlockQualities[i]);
        }
    }

    public int GetPutRuneCountByQuality(int quality, bool isIncludeHighterQuality = false)
    {
        int count = 0;
        int[] qualityLines = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");
        if (isIncludeHighterQuality)
        {
            foreach (var key in m_runePutInfo)
            {
                ActorRuneInfo actorRuneInfo = key.Value;

                for (int i = 0; i < qualityLines.Length; i++)
                {
                    int curQuality = qualityLines[i];
                    if (curQuality >= quality)
                    {
                        OneQualityRuneInfo qualityRuneInfo = actorRuneInfo.GetOneQualityRuneInfo(curQuality);
                        if (qualityRuneInfo != null)
                        {
                            // The loop starts at ERuneSequence.FIRST but stops at the literal 5,
                            // so it matches the other loops only if FIRST is 1.
                            for (int sequence = (int) ERuneSequence.FIRST; sequence <= 5; sequence++)
                            {
                                RuneInfo runeInfo = qualityRuneInfo.GetOneRuneInfo(sequence);
                                if (runeInfo != null)
                                {
                                    count++;
                                }
                            }
                        }
                    }
                }
            }

        }
        else
        {
            foreach (var key in m_runePutInfo)
            {
                ActorRuneInfo actorRuneInfo = key.Value;
                OneQualityRuneInfo qualityRuneInfo = actorRuneInfo.GetOneQualityRuneInfo(quality);
                if (qualityRuneInfo != null)
                {
                    for (int sequence = (int) ERuneSequence.FIRST; sequence <= 5; sequence++)
                    {
                        RuneInfo runeInfo = qualityRuneInfo.GetOneRuneInfo(sequence);
                        if (runeInfo != null)
                        {
                            count++;
                        }
                    }
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Lists every slot of this actor that is unlocked by some other actor, with that actor's id
    /// and required quality. Returns null when the actor has no slot config, and an empty list when
    /// no slot has such a condition.
    /// </summary>
    public ArrayList GetAllRuneFetterActorInfo(int actorId)
    {
        ArrayList runeFetterActors = new ArrayList();

        OneActorSlotInfo allSlotInfo = NGlobal.SysRuneOpenSlotList.GetSlotInfoByActorId(actorId);
        if (allSlotInfo != null)
        {
            int[] qualityLines = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");
            foreach (int quality in qualityLines)
            {
                OneQualitySlotInfo qualityInfo = allSlotInfo.GetSlotInfoByQuality(quality);
                if (qualityInfo != null)
                {
                    for (int i = 1; i < 6; i++)
                    {
                        OneSlotInfo slotInfo = qualityInfo.GetSlotInfoBySequence(i);
                        // Slots whose fetter actor is the actor itself are left out, and so are
                        // slots with no fetter actor (id 0 or less).
                        if (slotInfo != null
                            && slotInfo.UnlockFetterActorId > 0
                            && slotInfo.UnlockFetterActorId != actorId)
                        {
                            RuneUnlockFetterActorInfo info = new RuneUnlockFetterActorInfo();
                            info.FetterActorId = slotInfo.UnlockFetterActorId;
                            info.FetterActorQuality = slotInfo.UnlockFetterActorQuality;
                            info.ActorId = actorId;
                            info.RuneQuality = quality;
                            info.RuneSeq = i;
                            info.RuneType = slotInfo.SubType;
                            runeFetterActors.Add(info);
                        }
                    }
                }
            }
            return runeFetterActors;
        }
        return null;
    }


    /// <summary>
    /// Looks up the attribute of the rune at this rank that matches the item's sub type. Any sub
    /// type not handled below returns -1.
    /// </summary>
    public float GetRuneEffectValue(int itemId, int rank)
    {
        int type = NGlobal.SysItemInfoList[itemId].SubType;
        OneRankRuneInfo runeInfo = NGlobal.SysRuneAttrList.GetRuneAttrByItemId(itemId).GetOneRankRuneAttr(rank);
        switch (type)
        {
            case (int) ERuneSubType.MAXBLOOD:
                return runeInfo.Blood;
            case (int) ERuneSubType.MAGIC_ATTACK:
                return runeInfo.MagicAttack;
            case (int) ERuneSubType.MAGIC_CRIT:
                return runeInfo.MagicCrit;
            case (int) ERuneSubType.MAGIC_DEFEND:
                return runeInfo.MagicDefend;
            case (int) ERuneSubType.PHYSICAL_ATTACK:
                return runeInfo.PhysicsAttack;
            case (int) ERuneSubType.PHYSICAL_CRIT:
                return runeInfo.PhysicsCrit;
            case (int) ERuneSubType.PHYSICAL_DEFEND:
                return runeInfo.PhysicsDefend;
            default:
                return -1;
        }
    }

    /// <summary>
    /// Uses the dictionary indexer, so a quality that is not configured throws KeyNotFoundException
    /// instead of returning a default.
    /// </summary>
    public int GetUnlockQuality(int quality)
    {
        return QualityLineToUnlockQuality[quality];
    }

    public ActorRuneInfo GetActorRuneInfo(int actorId)
    {
        if (m_runePutInfo.ContainsKey(actorId))
        {
            return m_runePutInfo[actorId];
        }
        return null;
    }

    /// <summary>
    /// Returns null when the actor has no runes, the quality line is empty, or, through
    /// GetOneRuneInfo, the slot is empty. The -1 getters below depend on this null.
    /// </summary>
    public RuneInfo GetRuneInfo(int actorId, int quality, int sequence)
    {
        ActorRuneInfo actorRuneInfo = GetActorRuneInfo(actorId);
        if (actorRuneInfo != null)
        {
            OneQualityRuneInfo qualityInfo = actorRuneInfo.GetOneQualityRuneInfo(quality);
            if (qualityInfo != null)
            {
                return qualityInfo.GetOneRuneInfo(sequence);
            }
            return null;
        }
        else
        {
            return null;
        }
    }

    public OneQualityRuneInfo GetOneQualityRuneInfo(int actorId, int quality)
    {
        ActorRuneInfo actorRuneInfo = GetActorRuneInfo(actorId);
        if (actorRuneInfo != null)
        {
            return actorRuneInfo.GetOneQualityRuneInfo(quality);
        }
        return null;
    }

    public void UpdateRuneInfo(int actorId, int quality, int sequence, RuneInfo runeInfo)
    {
        ActorRuneInfo actorRuneInfo = null;
        // 先判断一下这个actorInfo还存不存在
        if (m_runePutInfo.ContainsKey(actorId))
        {
            // The actor already exists, so the slot is updated on the actor's existing entry.
            actorRuneInfo = m_runePutInfo[actorId];
            actorRuneInfo.UpdateRuneInfo(quality, sequence, runeInfo);
        }
        else
        {
            // The actor's entry is created on its first placed rune.
            actorRuneInfo = new ActorRuneInfo();
            actorRuneInfo.UpdateRuneInfo(quality, sequence, runeInfo);
            m_runePutInfo.Add(actorId, actorRuneInfo);
        }
    }

    // 判断是否有什么精灵可以进行符文覆盖
    public int HasActorCanCoverRune()
    {
        // Walks owned cards in their sorted order and returns the first actor that can cover a
        // rune, or -1 when none can.
        List<int> ownedCardIds = NGlobal.MGame.CardInfoPackage.GetOwnedCardIdsBySort();
        for (int i = 0; i < ownedCardIds.Count; i++)
        {
            int actorId = ownedCardIds[i];
            if (CanCoverRuneByActorId(actorId))
            {
                return actorId;
            }
        }
        return -1;
    }

    // 找到第一个可以放置符文的精灵
    public int GetCardIdCanPutRune()
    {
        // Unlike HasActorCanCoverRune, this returns 0, not -1, when no card can take a rune.
        int cardId = 0;
        List<int> ownedCardIds = NGlobal.MGame.CardInfoPackage.GetOwnedCardIdsBySort();
        for (int i = 0; i < ownedCardIds.Count; i++)
        {
            if (CanPutRuneByActor(ownedCardIds[i]))
            {
                cardId = ownedCardIds[i];
                break;
            }
        }
        return cardId;
    }

    // 通过精灵的id来判断这个精灵有没有可以操作的符文
    public bool CanCoverRuneByActorId(int actorId)
    {
        // Tries every quality line and every sequence from FIRST up to, but not including, MAX,
        // and stops at the first coverable slot.
        int[] qualityLines = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");
        ActorRuneInfo actorRuneInfo = GetActorRuneInfo(actorId);
        if (actorRuneInfo != null)
        {
            for (int i = 0; i < qualityLines.Length; i++)
            {
                int quality = qualityLines[i];
                for (int j = (int) ERuneSequence.FIRST; j < (int) ERuneSequence.MAX; j++)
                {
                    if (CanCover(actorId, quality, j))
                    {
                        return true;
                    }
                }
            }
        }
        else
        {
            return false;
        }
        return false;
    }

    public bool CanPutRuneByActor(int actorId)
    {
        int[] qualityLines = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");
        foreach (int quality in qualityLines)
        {
            for (int i = 1; i < 6; i++)
            {
                // Goes through the global RunePackage and not this instance, so the answer follows
                // whichever package NGlobal holds.
                int state = NGlobal.MGame.RunePackage.GetSlotState(actorId, quality, i);
                if (state == ERuneSlotState.CAN_PUT)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns 8 values: index 0 is always 0 and indexes 1..7 are the summed effects by rune sub
    /// type. A rune's value is raised by the targets reached on its quality line.
    /// </summary>
    public ArrayList GetOneActorAllPutRuneEffect(int actorId)
    {
        ArrayList effectList = new ArrayList();
        // 和meter这个类型的index保持一致,并且第一个不行
        effectList.Add(0.0f);
        // Only the first three quality lines are read below, so the config must list at least
        // three.
        int[] qualityLines = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");
        // Indexed by sub type, so every rune sub type must be between 0 and 7.
        float[] effects = new float[8];
        ActorRuneInfo actorRuneInfo = GetActorRuneInfo(actorId);
        if (actorRuneInfo != null)
        {
            for (int i = 0; i <= 2; i++)
            {
                int quality = qualityLines[i];
                // Starts at 100 percent, and each reached condition 1..3 adds its AttrParam.
                // Example: reaching targets with 10 and 20 gives 130, so a rune value of 50 adds
                // 65.
                float coeffi = 100; // 这个系数是目标达成，增加的符文属性效果的系数
                for (int condition = 1; condition < 4; condition++)
                {
                    if (IsReachGoal(actorId, quality, condition))
                    {
                        OneRuneTarget targetAttr = NGlobal.SysRuneTargetList.GetOneRuneTarget(actorId, quality, condition);
                        coeffi += targetAttr.AttrParam;
                    }
                }
                // 这个品质下有符文
                OneQualityRuneInfo qualityAttr = actorRuneInfo.GetOneQualityRuneInfo(quality);
                if (qualityAttr != null)
                {
                    // 然后是遍历每个符文位置上的符文
                    for (int sequence = (int) ERuneSequence.FIRST; sequence <= (int) ERuneSequence.FIFTH; sequence++)
                    {
                        RuneInfo info = qualityAttr.GetOneRuneInfo(sequence);
                        if (info != null) // 有符文
                        {
                            float curRuneAttr = GetRuneEffectValue(info.ItemId, info.Rank);
                            int curType = NGlobal.SysItemInfoList.GetItemByIndex(info.ItemId).SubType;
                            effects[curType] = effects[curType] + curRuneAttr * (1.0f * coeffi / 100.0f);
                        }
                    }
                }
            }
            // 已经把数值进行了加成操作
            for (int i = 1; i <= 7; i++)
            {
                // Only indexes 1..7 are copied; effects[0] is never output.
                effectList.Add(effects[i]);
            }
        }
        else
        {
            // An actor with no runes still gets 7 zeros, so the list is always 8 entries long.
            for (int i = 1; i <= 7; i++)
            {
                effectList.Add(0.0f);
            }
        }
        return effectList;
    }
    /// <summary>
    /// Same layout and loops as GetOneActorAllPutRuneEffect, but each rune's raw value is added
    /// with no target coefficient.
    /// </summary>
    public ArrayList GetOneActorAllPutRuneEffectWithoutTarget(int actorId)
    {
        ArrayList effectList = new ArrayList();
        // 和meter这个类型的index保持一致,并且第一个不行
        effectList.Add(0.0f);
        int[] qualityLines = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");
        float[] effects = new float[8];
        ActorRuneInfo actorRuneInfo = GetActorRuneInfo(actorId);
        if (actorRuneInfo != null)
        {
            for (int i = 0; i <= 2; i++)
            {
                int quality = qualityLines[i];
                // 这个品质下有符文
                OneQualityRuneInfo qualityAttr = actorRuneInfo.GetOneQualityRuneInfo(quality);
                if (qualityAttr != null)
                {
                    // 然后是遍历每个符文位置上的符文
                    for (int sequence = (int)ERuneSequence.FIRST; sequence <= (int)ERuneSequence.FIFTH; sequence++)
                    {
                        RuneInfo info = qualityAttr.GetOneRuneInfo(sequence);
                        if (info != null) // 有符文
                        {
                            float curRuneAttr = GetRuneEffectValue(info.ItemId, info.Rank);
                            int curType = NGlobal.SysItemInfoList.GetItemByIndex(info.ItemId).SubType;
                            effects[curType] = effects[curType] + curRuneAttr;
                        }
                    }
                }
            }
            for (int i = 1; i <= 7; i++)
            {
                effectList.Add(effects[i]);
            }
        }
        else
        {
            for (int i = 1; i <= 7; i++)
            {
                effectList.Add(0.0f);
            }
        }
        return effectList;
    }   

    public bool CanCover(int actorId, int quality, int sequence)
    {
        // Star -1 means the slot is empty, and an empty slot cannot be covered.
        int star = GetPutRuneStar(actorId, quality, sequence);
        if (star == -1)
        {
            return false;
        }
        // A rune at runeMaxStar or above cannot be covered.
        if (star < NGlobal.SysConfig.GetIntConfigValue("runeMaxStar"))
        {
            // Looks for owned runes of the same quality line and the slot's sub type at the given
            // star, and returns true if there is at least one. GetSlotInfo is not null-checked
            // here.
            int subType = NGlobal.SysRuneOpenSlotList.GetSlotInfo(actorId, quality, sequence).SubType;
            ArrayList list = NGlobal.MGame.StuffInfoPackage.GetAllRuneByQualityAndSubType(quality, subType, star);
            return list!=null && list.Count>0;
        }
        else
        {
            return false;
        }
    }

    public bool IsUnlockOneQualityRuneSlot(int actorId, int quality)
    {
        OwnedCardInfo cardInfo = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);
        if (cardInfo != null)
        {
            int actorQuality = cardInfo.Quality;
            // The card's quality must reach the unlock quality configured for this line. An
            // unknown line throws through the dictionary indexer.
            return actorQuality >= QualityLineToUnlockQuality[quality];
        }
        else
        {
            NDebug.LogWarning("The actor is not exist, but you want to get it's rune info, actorId = {0}", actorId);
            return false;
        }
    }

    public bool CanUpdate(int actorId, int quality, int sequence)
    {
        RuneInfo info = GetRuneInfo(actorId, quality, sequence);
        if (info != null)
        {
            int itemId = info.ItemId;
            NSysRuneAttr attr = NGlobal.SysRuneAttrList.GetRuneAttrByItemId(itemId);
            // True while the placed rune's rank is below the highest rank its attribute table
            // defines. An empty slot gives false.
            int maxRank = attr.GetMaxRank();
            return info.Rank < maxRank;
        }
        else
        {
            return false;
        }
    }

    public int GetPutRuneStar(int actorId, int quality, int sequence)
    {
        RuneInfo info = GetRuneInfo(actorId, quality, sequence);
        if (info != null)
        {
            int itemId = info.ItemId;
            NSysItemInfo curItemInfo = NGlobal.SysItemInfoList.GetItemByIndex(itemId);
            return curItemInfo.RuneStar;
        }
        else
        {
            // 表示这个slot上没有符文数据
            return -1;
        }
    }

    public int GetPutRuneRank(int actorId, int quality, int sequence)
    {
        RuneInfo info = GetRuneInfo(actorId, quality, sequence);
        if (info != null)
        {
            return info.Rank;
        }
        else
        {
            return -1;
        }
    }

    public int GetPutRuneTotalExp(int actorId, int quality, int sequence)
    {
        RuneInfo info = GetRuneInfo(actorId, quality, sequence);
        if (info != null)
        {
            return info.TotalExp;
        }
        else
        {
            return -1;
        }
    }

    public int GetSlotState(int actorId, int quality, int sequence)
    {
        
        // An occupied slot is reported as HAS_PUT before any unlock rule is checked.
        if (GetRuneInfo(actorId, quality, sequence) != null) // HAS_PUT
        {
            return ERuneSlotState.HAS_PUT;
        }
        else
        {
            OneSlotInfo slotInfo = NGlobal.SysRuneOpenSlotList.GetSlotInfo(actorId, quality, sequence);
            if (slotInfo == null)
            {
                // A missing slotInfo or curActor is logged and the slot is reported as CANT_OPEN.
                NDebug.LogError("Rune slot info is not filled ! actorId = {0}, quality = {1}, sequence = {2}", actorId, quality, sequence);
                return ERuneSlotState.CANT_OPEN;
            }
            // The checks below run in a fixed order, and the first one that fails decides the
            // state: card quality, card level, fetter actor owned, fetter actor quality. Example:
            // a card below both the required quality and level gets ACTOR_NOT_QUALITY.
            OwnedCardInfo curActor = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);
            if (curActor == null)
            {
                NDebug.LogError("Player don't have the card, id = {0}", actorId);
                return ERuneSlotState.CANT_OPEN;
            }
            OwnedCardInfo unlockFetterActor = null;

            // 1, actor not quality
            if (curActor.Quality < slotInfo.UnlockActorQuality)
            {
                return ERuneSlotState.ACTOR_NOT_QUALITY;
            }
            // 2, actor not level
            else if (curActor.Level < slotInfo.UnlockActorLevel)
            {
                return ERuneSlotState.ACTOR_NOT_LEVEL;
            }
            // 3, actor not owned
            else if (slotInfo.UnlockFetterActorId > 0)
            {
                unlockFetterActor = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(slotInfo.UnlockFetterActorId);
                if (unlockFetterActor == null)
                {
                    return ERuneSlotState.FETTER_ACTOR_NOT_OWNED;
                }
                else if (unlockFetterActor.Quality < slotInfo.UnlockFetterActorQuality)
                {
                    return ERuneSlotState.FETTER_ACTOR_NOT_QUALITY;
                }
            }

            // to the last , can put or can get
            if (NGlobal.MGame.StuffInfoPackage.HasRuneByQualityAndSubType(quality, (ERuneSubType)slotInfo.SubType))
            {
                // Every unlock rule passed and a rune of this quality and slot sub type is owned.
                return ERuneSlotState.CAN_PUT;
            }
            else
            {
                // No matching rune, but an unchecked rune of this quality exists, so the slot
                // reports CAN_GET; otherwise it reports CANT_OPEN.
                if (NGlobal.MGame.StuffInfoPackage.HasNoCheckupRuneByQuality(quality))
                {
                    return ERuneSlotState.CAN_GET;
                }
                else
                {
                    return ERuneSlotState.CANT_OPEN;
                }
            }

            
        }
    }

    /// <summary>
    /// Drives the rune red point. It is true when any owned card has an empty slot that can take a
    /// rune, or an occupied slot that can be covered.
    /// </summary>
    public bool HasOperateRuneSlot()
    {
        int[] qualityLines = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");
        List<OwnedCardInfo> OwnedCard = NGlobal.MGame.CardInfoPackage.GetOwnedCards();
        foreach (OwnedCardInfo ownedCardInfo in OwnedCard)
        {
            // Cards whose quality is at or below the first quality line are skipped without
            // checking their slots.
            if (ownedCardInfo.Quality <= qualityLines[0]) // 是否开启
            {
                continue;
            }
            int actorId = ownedCardInfo.ActorId;
            for (int i = 0; i < qualityLines.Length; i++)
            {
                int quality = qualityLines[i];
                for (int sequence = (int)ERuneSequence.FIRST; sequence < (int)ERuneSequence.MAX; sequence++)
                {
                    int state = NGlobal.MGame.RunePackage.GetSlotState(actorId, quality, sequence);
                    if (state == ERuneSlotState.CAN_PUT)
                    {
                        return true;
                    }
                    else if (state == ERuneSlotState.HAS_PUT)
                    {
                        // An occupied slot counts only if a higher-star rune could replace it.
                        if (NGlobal.MGame.RunePackage.CanCover(actorId, quality, sequence))
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    public int TotalExp
    {
        get { return m_totalExp; }
        set { m_totalExp = value;}
    }

    public int TotalPrice
    {
        get { return m_totalPrice; }
        set { m_totalPrice = value; }
    }

    public float LowerStuff
    {
        get { return m_lowerStuff; }
        set { m_lowerStuff = value; }
    }

    public float MiddleStuff
    {
        get { return m_middleStuff; }
        set { m_middleStuff = value; }
    }

    public float HighStuff
    {
        get { return m_highStuff; }
        set { m_highStuff = value; }
    }

    public int CurRuneLevel
    {
        get { return m_curRuneLevel; }
        set { m_curRuneLevel = value; }
    }

    public int OldRuneExp
    {
        get { return m_oldRuneExp; }
        set { m_oldRuneExp = value; }
    }

    public int ItemId
    {
        get { return m_itemId; }
        set { m_itemId = value; }
    }

    /// <summary>
    /// Resets the upgrade screen's totals, old exp and stuff amounts, and selects itemId.
    /// m_curRuneLevel is left unchanged.
    /// </summary>
    public void ClearAllSet(int itemId)
    {
        m_totalPrice = 0;
        m_oldRuneExp = 0;
        m_lowerStuff = 0;
        m_middleStuff = 0;
        m_highStuff = 0;
        m_itemId = itemId;
        m_totalExp = 0;
    }

    /// <summary>
    /// False when the actor has no runes on this quality line. Otherwise it checks the target table
    /// entry for this actor, line and condition against the runes placed on that line.
    /// </summary>
    public bool IsReachGoal(int actorId, int quality, int conditionId)
    {
        OneQualityRuneInfo oneQualityRuneInfo = GetOneQualityRuneInfo(actorId, quality);
        if (oneQualityRuneInfo == null)
        {
            return false;
        }
        OneRuneTarget curRuneTarget = NGlobal.SysRuneTargetList.GetOneRuneTarget(actorId, quality, conditionId);
        List<RuneInfo> curAllRuneInfos = oneQualityRuneInfo.GetOneQualityAllPutRuneInfo();
        int finalRuneStarNum = 0;
        int finalRuneMaxRankNum = 0;
        // NUMOFRUNE needs at least Param1 placed runes. The other two types count the runes whose
        // rank or star is at least Param2 and need at least Param1 of them. Example: Param1 3 and
        // Param2 5 need three runes at rank 5 or more.
        if (curRuneTarget.Condition == (int)ERuneAttributeConditionType.NUMOFRUNE)
        {
            return curAllRuneInfos.Count >= curRuneTarget.Param1;
        }
        else if (curRuneTarget.Condition == (int)ERuneAttributeConditionType.RANKOFPUTRUNE)
        {
            foreach (RuneInfo curRuneInfo in curAllRuneInfos)
            {
                if (curRuneInfo.Rank >= curRuneTarget.Param2)
                {
                    finalRuneMaxRankNum++;
                }
            }
            return finalRuneMaxRankNum >= curRuneTarget.Param1;
        }
        else if (curRuneTarget.Condition == (int)ERuneAttributeConditionType.STAROFPUTRUNE)
        {
            foreach (RuneInfo curRuneInfo in curAllRuneInfos)
            {
                if (curRuneInfo.RuneStar >= curRuneTarget.Param2)
                {
                    finalRuneStarNum++;
                }
            }
            return finalRuneStarNum >= curRuneTarget.Param1;
        }
        else
        {
            // Any other condition type is logged and treated as not reached.
            NDebug.LogError("Unknow rune target condition");
            return false;
        }
    }
}
