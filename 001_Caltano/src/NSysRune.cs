/*
 * Holds rune config tables loaded from CSV: per-item rune attributes by rank, and per-actor slot
 * unlock rules nested by quality and slot sequence. Each loader reads every CSV row once and
 * creates outer dictionary entries the first time a key appears. It then adds the row at the
 * innermost level, so a repeated key there throws from Dictionary.Add. The attribute list converts
 * accumulated exp into a rank and reads one stat for a rank and subtype. The slot list answers
 * unlock rules and collects fetter actor IDs across the qualities named by the runeLineQuality
 * config value.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 单级符文属性
/// </summary>
public class OneRankRuneInfo
{
    private int m_exp;
    public int Exp
    {
        get { return m_exp; }
        set { m_exp = value; }
    }
	private float m_blood;
    public float Blood
    {
        get { return m_blood; }
        set { m_blood = value; }
    }
	private float m_physicsAttack;
    public float PhysicsAttack
    {
        get { return m_physicsAttack; }
        set { m_physicsAttack = value; }
    }
	private float m_magicAttack;
    public float MagicAttack
    {
        get { return m_magicAttack; }
        set { m_magicAttack = value; }
    }
	private float m_physicsCrit;
    public float PhysicsCrit
    {
        get { return m_physicsCrit; }
        set { m_physicsCrit = value; }
    }
	private float m_magicCrit;
    public float MagicCrit
    {
        get { return m_magicCrit; }
        set { m_magicCrit = value; }
    }
	private float m_physicsDefend;
    public float PhysicsDefend
    {
        get { return m_physicsDefend; }
        set { m_physicsDefend = value; }
    }
	private float m_magicDefend;
    public float MagicDefend
    {
        get { return m_magicDefend; }
        set { m_magicDefend = value; }
    }
	private int m_returnExp;
    public int ReturnExp
    {
        get { return m_returnExp; }
        set { m_returnExp = value; }
    }
	private float m_growUpValue;
    public float GrowUpValue
    {
        get { return m_growUpValue; }
        set { m_growUpValue = value; }
    }
}

/// <summary>
/// 某一颜色的符文属性表
/// </summary>
public class NSysRuneAttr
{
    /// <summary>
    /// Rank to that rank's row for one item; ranks are expected to run 1..N without gaps, because
    /// GetMaxRank treats the entry count as the top rank.
    /// </summary>
    private Dictionary<int, OneRankRuneInfo> m_runeAttr = new Dictionary<int, OneRankRuneInfo>();

    public void AddOneRankRuneInfo(int rank, OneRankRuneInfo oneRankRuneInfo)
    {
        m_runeAttr.Add(rank, oneRankRuneInfo);
    }

    public OneRankRuneInfo GetOneRankRuneAttr(int rank)
    {
        if(m_runeAttr.ContainsKey(rank))
        {
            return m_runeAttr[rank];
        }
        return null;
    }

    /// <summary>
    /// Returns the number of ranks stored, not the largest key; ranks 1, 2, 5 would report 3.
    /// </summary>
    public int GetMaxRank()
    {
        return m_runeAttr.Count;
    }
}

/// <summary>
/// 符文属性总表
/// </summary>
public class NSysRuneAttrList
{
    /// <summary>
    /// key:ItemId
    /// </summary>
    /// <see cref="NSysRuneAttr"/>
    private Dictionary<int, NSysRuneAttr> m_runeAttr = new Dictionary<int,NSysRuneAttr>();

    public NSysRuneAttr GetRuneAttrByItemId(int itemId)
    {
        if(m_runeAttr.ContainsKey(itemId))
        {
            return m_runeAttr[itemId];
        }
        return null;
    }

    public void AddRuneAttr(int itemId, NSysRuneAttr runeAttr)
    {
        m_runeAttr.Add(itemId, runeAttr);
    }

    /// <summary>
    /// Walks ranks upward and returns the rank before the first one whose Exp exceeds totalExp, or
    /// the top rank once totalExp reaches the top rank's Exp. For example, take Exp 0, 100 and 300
    /// for ranks 1..3: totalExp 150 stops at rank 3 and returns 2, totalExp 400 returns 3 on the
    /// first pass, and totalExp below rank 1's Exp returns 0. The trailing return 1 is reached only
    /// when the item has no ranks. An unknown item logs an error and returns -1.
    /// </summary>
    public int GetRuneRankByTotalExp(int itemId, int totalExp)
    {
        NSysRuneAttr runeAttr = GetRuneAttrByItemId(itemId);
        if(runeAttr != null)
        {
            for(int i = 1 ; i <= runeAttr.GetMaxRank(); ++i)
            {
                // A missing rank key makes GetOneRankRuneAttr return null and this access throw,
                // hence the gapless-ranks rule.
                if(totalExp < runeAttr.GetOneRankRuneAttr(i).Exp)
                {
                    return i - 1;
                }
                else if (totalExp >= runeAttr.GetOneRankRuneAttr(runeAttr.GetMaxRank()).Exp)
                {
                    return runeAttr.GetMaxRank();
                }
            }
            return 1;
        }
        else
        {
            NDebug.LogError("The itemId is not exist, itemId = {0}", itemId);
            return -1;
        }     
    }


    /// <summary>
    /// 根据符文item的subType从sys_rune表中获得Value
    /// </summary>
    public float GetAttrValueBySubType(int itemId, int rank, int subType)
    {
        // Maps a backpack subtype to the matching stat of that item's rank row. A subtype outside
        // the seven handled cases returns 0 without touching the tables. A handled subtype needs
        // the item and rank to exist, or the lookup throws. Exp, ReturnExp and GrowUpValue are not
        // reachable through this method.
        float value = 0;
        NSysRuneAttr subTypeInfo = GetRuneAttrByItemId(itemId);
        switch (subType)
        {
            case (int)NBackpackUIType.ePhysicsAttack:
                value = subTypeInfo.GetOneRankRuneAttr(rank).PhysicsAttack;
                break;
            case (int)NBackpackUIType.ePhysicsCrit:
                value = subTypeInfo.GetOneRankRuneAttr(rank).PhysicsCrit;
                break;
            case (int)NBackpackUIType.ePhysicsDefend:
                value = subTypeInfo.GetOneRankRuneAttr(rank).PhysicsDefend;
                break;
            case (int)NBackpackUIType.eMagicAttack:
                value = subTypeInfo.GetOneRankRuneAttr(rank).MagicAttack;
                break;
            case (int)NBackpackUIType.eMagicCrit:
                value = subTypeInfo.GetOneRankRuneAttr(rank).MagicCrit;
                break;
            case (int)NBackpackUIType.eMagicDefend:
                value = subTypeInfo.GetOneRankRuneAttr(rank).MagicDefend;
                break;
            case (int)NBackpackUIType.eHp:
                value = subTypeInfo.GetOneRankRuneAttr(rank).Blood;
                break;
            default:
                break;
        }
        return value;
    }
}

/// <summary>  
/// csv load工具
/// </summary>
public class NSysRuneAttrCSVLoadHelper
{
    public static NSysRuneAttrList LoadCSV()
    {
        // Each CSV row becomes one rank entry, and an item's NSysRuneAttr is created the first
        // time its SYS_ITEM_ID appears; a repeated item and rank pair throws from
        // AddOneRankRuneInfo.
        NSysRuneAttrList retList = new NSysRuneAttrList();
        NSimpleCSVData attrListCsv = NSimpleCSVLoader.LoadCSV(NConstValue.SysRuneAttr);

        for(int i = 0; i < attrListCsv.Data.Count; ++i)
        {
            int itemId = attrListCsv.GetData(i, "SYS_ITEM_ID", -1);
            int rank = attrListCsv.GetData(i, "RANK", -1);
            OneRankRuneInfo oneRankRuneInfo = new OneRankRuneInfo();
            oneRankRuneInfo.Exp = attrListCsv.GetData(i, "EXP", -1);
            oneRankRuneInfo.Blood = attrListCsv.GetData(i, "BLOOD", -1f);
            oneRankRuneInfo.PhysicsAttack = attrListCsv.GetData(i, "PHYSICS_ATTACK", -1f);
            oneRankRuneInfo.MagicAttack = attrListCsv.GetData(i, "MAGIC_ATTACK", -1f);
            oneRankRuneInfo.PhysicsCrit = attrListCsv.GetData(i, "PHYSICS_CRIT", -1f);
            oneRankRuneInfo.MagicCrit = attrListCsv.GetData(i, "MAGIC_CRIT", -1f);
            oneRankRuneInfo.PhysicsDefend = attrListCsv.GetData(i, "PHYSICS_DEFEND", 1f);
            oneRankRuneInfo.MagicDefend = attrListCsv.GetData(i, "MAGIC_DEFEND", -1f);
            oneRankRuneInfo.ReturnExp = attrListCsv.GetData(i, "RETURN_EXP", -1);
            oneRankRuneInfo.GrowUpValue = attrListCsv.GetData(i, "GROW_UP", -1f);
            if(retList.GetRuneAttrByItemId(itemId) == null)
            {
                retList.AddRuneAttr(itemId, new NSysRuneAttr());
            }
            retList.GetRuneAttrByItemId(itemId).AddOneRankRuneInfo(rank, oneRankRuneInfo);
        }

        return retList;
    }
}

/// <summary>
/// Unlock rule for one rune slot; a positive UnlockFetterActorId names another actor tied to the
/// slot, which GetAllFetterActorIdForOneQualityRune collects.
/// </summary>
public class OneSlotInfo
{
    public int SubType { get; set; }
    public int UnlockActorLevel { get; set; }
    public int UnlockActorQuality { get; set; }
    public int UnlockFetterActorId { get; set; }
    public int UnlockFetterActorQuality { get; set; }
}

/// <summary>
/// Slot sequence to slot rule, for one actor at one quality.
/// </summary>
public class OneQualitySlotInfo
{
    private Dictionary<int, OneSlotInfo> m_oneQualitySlotInfo = new Dictionary<int,OneSlotInfo>();

    public OneSlotInfo GetSlotInfoBySequence(int sequence)
    {
        if(m_oneQualitySlotInfo.ContainsKey(sequence))
        {
            return m_oneQualitySlotInfo[sequence];
        }
        return null;
    }

    public void AddOneSlotInfo(int sequence, OneSlotInfo oneSlotInfo)
    {
        m_oneQualitySlotInfo.Add(sequence, oneSlotInfo);
    }
}

/// <summary>
/// Quality to that quality's slot rules, for one actor.
/// </summary>
public class OneActorSlotInfo
{
    private Dictionary<int, OneQualitySlotInfo> m_oneActorSlotInfo = new Dictionary<int,OneQualitySlotInfo>();

    public OneQualitySlotInfo GetSlotInfoByQuality(int quality)
    {
        if(m_oneActorSlotInfo.ContainsKey(quality))
        {
            return m_oneActorSlotInfo[quality];
        }
        return null;
    }

    public void AddOneQualitySlotInfo(int quality, OneQualitySlotInfo oneQualitySlotInfo)
    {
        m_oneActorSlotInfo.Add(quality, oneQualitySlotInfo);
    }
}

public class NSysRuneOpenSlotList
{
    private Dictionary<int, OneActorSlotInfo> m_slotInfo = new Dictionary<int,OneActorSlotInfo>();

    public OneActorSlotInfo GetSlotInfoByActorId(int actorId)
    {
        if(m_slotInfo.ContainsKey(actorId))
        {
            return m_slotInfo[actorId];
        }
        return null;
    }

    /// <summary>
    /// Walks actor, quality and sequence in turn and returns null at the first missing key.
    /// </summary>
    public OneSlotInfo GetSlotInfo(int actorId, int quality, int sequence)
    {
        OneActorSlotInfo oneActorSlotInfo = GetSlotInfoByActorId(actorId);
        if(oneActorSlotInfo != null)
        {
            OneQualitySlotInfo oneQualitySlotInfo = oneActorSlotInfo.GetSlotInfoByQuality(quality);
            if(oneQualitySlotInfo != null)
            {
                return oneQualitySlotInfo.GetSlotInfoBySequence(sequence);
            }
            return null;
        }
        return null;
    }

    public void AddOneActorSlotInfo(int actorId, OneActorSlotInfo oneActorSlotInfo)
    {
        m_slotInfo.Add(actorId, oneActorSlotInfo);
    }

    /// <summary>
    /// 返回ID集合，用于玩家背包当中ID的搜索
    /// </summary>
    public ArrayList GetAllFetterActorIdForOneQualityRune(int actorId, int quality)
    {
        // Scans sequences Slot_1 through Slot_5 and keeps each positive UnlockFetterActorId that
        // differs from actorId, duplicates included. A missing actor or quality gives null. A
        // known quality with no such slots gives an empty list, so callers must handle both.
        ArrayList ret = new ArrayList();
        OneActorSlotInfo oneActorSlotInfo = GetSlotInfoByActorId(actorId);
        if(oneActorSlotInfo != null)
        {
            OneQualitySlotInfo oneQualitySlotInfo = oneActorSlotInfo.GetSlotInfoByQuality(quality);
            if(oneQualitySlotInfo != null)
            {
                for(int sequence = (int)eRUNE_SLOT.Slot_1; sequence <= (int)eRUNE_SLOT.Slot_5; ++sequence)
                {
                    OneSlotInfo oneSlotInfo = oneQualitySlotInfo.GetSlotInfoBySequence(sequence);
                    if(oneSlotInfo != null && oneSlotInfo.UnlockFetterActorId > 0
                        && oneSlotInfo.UnlockFetterActorId != actorId)
                    {
                        ret.Add(oneSlotInfo.UnlockFetterActorId);
                    }
                }
                return ret;
            }
            return null;
        }
        return null;
    }

    /// <summary>
    /// 找到该英雄所有符文上可以激活的羁绊英雄
    /// </summary>
    public ArrayList GetAllFetterActorIdForOneQualityRune(int actorId)
    {
        // Concatenates the per-quality results in runeLineQuality order, skipping nulls, and turns
        // an all-empty result into null; an ID found under several qualities appears once per
        // quality.
        ArrayList ret = new ArrayList();
        //符文品质从"runeLineQuality"中读取
        int[] runeAttrs = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");

        foreach(int quality in runeAttrs)
        {
            ArrayList oneQuality = GetAllFetterActorIdForOneQualityRune(actorId, quality);
            if(oneQuality != null)
            {
                ret.AddRange(oneQuality);
            }
        }

        if(ret.Count == 0)
        {
            return null;
        }
        return ret;
    }
}

public class NSysRuneOpenSlotCSVLoadHelper
{
    public static NSysRuneOpenSlotList LoadCSV()
    {
        // Builds the actor, quality and sequence nesting, creating the outer two levels on first
        // sight; a repeated actor, quality and SEQ triple throws from AddOneSlotInfo.
        NSysRuneOpenSlotList retList = new NSysRuneOpenSlotList();
        NSimpleCSVData attrListCsv = NSimpleCSVLoader.LoadCSV(NConstValue.SysRuneOpenSlot);

        for (int i = 0; i < attrListCsv.Data.Count; ++i)
        {
            int actorId = attrListCsv.GetData(i, "SYS_ACTOR_ID", -1);
            int quality = attrListCsv.GetData(i, "QUALITY", -1);
            int sequence = attrListCsv.GetData(i, "SEQ", -1);

            OneSlotInfo oneSlotInfo = new OneSlotInfo();
            oneSlotInfo.SubType = attrListCsv.GetData(i, "SUB_TYPE", -1);
            oneSlotInfo.UnlockActorLevel = attrListCsv.GetData(i, "UNLOCK_ACTOR_LEVEL", -1);
            oneSlotInfo.UnlockActorQuality = attrListCsv.GetData(i, "UNLOCK_ACTOR_QUALITY", -1); 
            oneSlotInfo.UnlockFetterActorId = attrListCsv.GetData(i, "UNLOCK_FETTER_ACTOR_ID", -1);
            oneSlotInfo.UnlockFetterActorQuality = attrListCsv.GetData(i, "UNLOCK_FETTER_ACTOR_QUALITY", -1);

            OneActorSlotInfo oneActorSlotInfo = retList.GetSlotInfoByActorId(actorId);
            if(oneActorSlotInfo == null)
            {
                oneActorSlotInfo = new OneActorSlotInfo();
                retList.AddOneActorSlotInfo(actorId, oneActorSlotInfo);
            }
            OneQualitySlotInfo oneQualitySlotInfo = oneActorSlotInfo.GetSlotInfoByQuality(quality);
            if(oneQualitySlotInfo == null)
            {
                oneQualitySlotInfo = new OneQualitySlotInfo();
                oneActorSlotInfo.AddOneQualitySlotInfo(quality, oneQualitySlotInfo);
            }
            oneQualitySlotInfo.AddOneSlotInfo(sequence, oneSlotInfo);
        }

        return retList;
    }
}
