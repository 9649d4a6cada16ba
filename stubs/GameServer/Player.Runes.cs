// Stand-in for the game server's runes: the player's runes (NSysItemInfos TYPE 7) and unappraised runes
// (TYPE 6), their appraisal, a rune put in a hero's slot (or covering the one in it) and its level up
// (NSysRuneAttr), or quick level up (rune strength materials, COMSUME_TYPE 5, bought for diamonds).
using System;
using System.Collections.Generic;
using System.IO;
using com.norbelio.common.proto.client;

public partial class Player
{
    private const int ItemTypeRune = 7;
    private const int ItemTypeUnappraisedRune = 6;
    private const int ConsumeTypeRuneMaterial = 5;
    // The runes in the heroes' slots: "card,quality,sequence" to the rune's item, and to its exp.
    private readonly Dictionary<string, int> m_putRunes = new Dictionary<string, int>();
    private readonly Dictionary<string, int> m_putRuneExp = new Dictionary<string, int>();
    // NSysRuneAttr: one row a rune and rank.
    private readonly List<Dictionary<string, string>> m_runeAttrRows = new List<Dictionary<string, string>>();

    // Each rune and unappraised rune of the item table, once.
    private void InitRunes(string dataDir)
    {
        foreach (int itemId in m_itemTable.Keys)
        {
            int type = Column(m_itemTable, itemId, "TYPE");
            if (type == ItemTypeRune || type == ItemTypeUnappraisedRune) AddStuff(itemId, 1);
        }
        string path = Path.Combine(dataDir, "Resources/Text/NSysRuneAttr.bytes");
        if (!File.Exists(path)) return;
        string[] lines = File.ReadAllText(path).Replace("\r", "").Split('\n');
        string[] columns = lines[0].Split('@');
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0) continue;
            string[] values = lines[i].Split('@');
            var row = new Dictionary<string, string>();
            for (int c = 0; c < columns.Length && c < values.Length; c++) row[columns[c]] = values[c];
            m_runeAttrRows.Add(row);
        }
    }

    // The NSysRuneAttr column of a rune's rank, 0 when it has no such row.
    private int RuneAttr(int itemId, int rank, string column)
    {
        foreach (var row in m_runeAttrRows)
        {
            if (row["SYS_ITEM_ID"] == itemId.ToString() && row["RANK"] == rank.ToString()) return int.Parse(row[column]);
        }
        return 0;
    }

    // The highest rank of a rune whose EXP the exp reaches.
    private int RuneRank(int itemId, int exp)
    {
        int rank = 1;
        foreach (var row in m_runeAttrRows)
        {
            if (row["SYS_ITEM_ID"] == itemId.ToString() && int.Parse(row["EXP"]) <= exp) rank = Math.Max(rank, int.Parse(row["RANK"]));
        }
        return rank;
    }

    private OwnedCardInfo Card(int actorId)
    {
        foreach (OwnedCardInfo owned in m_cards)
        {
            if (owned.ActorId == actorId) return owned;
        }
        return null;
    }

    /// <summary>
    /// Appraises num unappraised runes: each gives the first rune (TYPE 7) of the item table of its
    /// quality. The reply carries the whole bag, which the client puts in place of its own.
    /// </summary>
    public RuneCheckUpResultResponse RuneCheckUpResult(int itemId, int num)
    {
        lock (m_lock)
        {
            int quality = Column(m_itemTable, itemId, "QUALITY");
            int rune = 0;
            foreach (int id in m_itemTable.Keys)
            {
                if (rune == 0 && Column(m_itemTable, id, "TYPE") == ItemTypeRune && Column(m_itemTable, id, "QUALITY") == quality) rune = id;
            }
            if (num < 1 || rune == 0 || Column(m_itemTable, itemId, "TYPE") != ItemTypeUnappraisedRune) throw new RpcRefused(ErrorNoItems);
            StuffInfo left = TakeStuff(itemId, num);
            AddStuff(rune, num);
            RuneCheckUpResultResponse.Builder builder = RuneCheckUpResultResponse.CreateBuilder();
            for (int i = 0; i < num; i++) builder.AddItemIds(rune);
            Console.WriteLine("GameServer: RuneCheckUpResult item=" + itemId + " num=" + num + " left=" + left.Count + " rune=" + rune
                + " count=" + StuffByItemId(rune).Count);
            return builder.SetPlayerInfo(PlayerInfo()).AddRangeStuffInfos(m_stuff).Build();
        }
    }

    /// <summary>
    /// A put rune's level up: the materials (runes give their rank 1 RETURN_EXP, other items their
    /// COMSUME_VALUE) leave the bag and their exp raises the rune's rank (NSysRuneAttr EXP). Refused with
    /// no materials or an empty slot.
    /// </summary>
    public RuneLevelUpResponse RuneLevelUp(RuneLevelUpRequest request)
    {
        lock (m_lock)
        {
            string slot = request.OwnerCardId + "," + request.SlotQuality + "," + request.SlotSeq;
            OwnedCardInfo card = Card(request.OwnerCardId);
            if (card == null || !m_putRunes.ContainsKey(slot) || request.ItemInfosCount == 0) throw new RpcRefused(ErrorNoItems);
            foreach (CommonItem item in request.ItemInfosList)
            {
                if (StuffByItemId(item.StuffItemId).Count < item.StuffItemCount) throw new RpcRefused(ErrorNoItems);
            }
            int exp;
            m_putRuneExp.TryGetValue(slot, out exp);
            foreach (CommonItem item in request.ItemInfosList)
            {
                TakeStuff(item.StuffItemId, item.StuffItemCount);
                int each = Column(m_itemTable, item.StuffItemId, "TYPE") == ItemTypeRune ? RuneAttr(item.StuffItemId, 1, "RETURN_EXP")
                    : Column(m_itemTable, item.StuffItemId, "COMSUME_VALUE");
                exp += each * item.StuffItemCount;
            }
            int rune = m_putRunes[slot];
            m_putRuneExp[slot] = exp;
            int rank = RuneRank(rune, exp);
            Console.WriteLine("GameServer: RuneLevelUp actor=" + card.ActorId + " slot=" + request.SlotQuality + "/" + request.SlotSeq
                + " rune=" + rune + " exp=" + exp + " rank=" + rank);
            return RuneLevelUpResponse.CreateBuilder().SetCardInfo(card).SetPlayerInfo(PlayerInfo())
                .SetRuneStuffInfo(RuneStuffInfo.CreateBuilder().SetItemId(rune).SetRank(rank).SetExp(exp)).AddRangeStuffInfo(m_stuff).Build();
        }
    }

    /// <summary>
    /// A rune into a slot of a hero: the rune leaves the bag; a rune already in the slot (a cover) goes
    /// back to the bag at rank 1, its exp lost.
    /// </summary>
    public RunePutActorResponse RunePutActor(RunePutActorRequest request)
    {
        lock (m_lock)
        {
            OwnedCardInfo card = Card(request.OwnerCardId);
            string slot = request.OwnerCardId + "," + request.SlotQuality + "," + request.SlotSeq;
            if (card == null || Column(m_itemTable, request.ItemId, "TYPE") != ItemTypeRune)
                throw new RpcRefused(ErrorNoItems);
            TakeStuff(request.ItemId, 1);
            RunePutActorResponse.Builder builder = RunePutActorResponse.CreateBuilder().SetCardInfo(card);
            int covered;
            if (m_putRunes.TryGetValue(slot, out covered))
            {
                builder.AddReturnItems(CommonItem.CreateBuilder().SetAwardType(CommonAwardType.CAT_Item).SetStuffItemId(covered).SetStuffItemCount(1));
                if (covered != request.ItemId) builder.AddStuffInfo(AddStuff(covered, 1));
                else AddStuff(covered, 1);
                m_putRuneExp.Remove(slot);
            }
            StuffInfo stuff = StuffByItemId(request.ItemId);
            m_putRunes[slot] = request.ItemId;
            Console.WriteLine("GameServer: RunePutActor actor=" + card.ActorId + " slot=" + request.SlotQuality + "/" + request.SlotSeq
                + " rune=" + request.ItemId + " left=" + stuff.Count + (covered != 0 ? " covered=" + covered : ""));
            return builder.AddStuffInfo(stuff).Build();
        }
    }

    /// <summary>
    /// A put rune's quick level up to its next rank: the exp it lacks (NSysRuneAttr EXP) is made of the first
    /// rune strength material (COMSUME_TYPE 5, its COMSUME_VALUE exp), bought for its RMB_VALUE diamonds, the
    /// bag untouched. Refused with an empty slot or at the top rank (55), or short of diamonds (2).
    /// </summary>
    public QuickRuneLevelUpResponse QuickRuneLevelUp(QuickRuneLevelUpRequest request)
    {
        lock (m_lock)
        {
            string slot = request.OwnerCardId + "," + request.SlotQuality + "," + request.SlotSeq;
            OwnedCardInfo card = Card(request.OwnerCardId);
            int material = 0;
            foreach (int id in m_itemTable.Keys)
            {
                if (material == 0 && Column(m_itemTable, id, "COMSUME_TYPE") == ConsumeTypeRuneMaterial && Column(m_itemTable, id, "COMSUME_VALUE") > 0
                    && Column(m_itemTable, id, "RMB_VALUE") != 999999) material = id;
            }
            if (card == null || !m_putRunes.ContainsKey(slot) || material == 0) throw new RpcRefused(ErrorNoItems);
            int rune = m_putRunes[slot];
            int exp;
            m_putRuneExp.TryGetValue(slot, out exp);
            int next = RuneRank(rune, exp) + 1;
            if (RuneRank(rune, int.MaxValue) < next) throw new RpcRefused(ErrorNoItems);
            int need = RuneAttr(rune, next, "EXP") - exp;
            int value = Column(m_itemTable, material, "COMSUME_VALUE");
            int count = (need + value - 1) / value;
            int price = count * Column(m_itemTable, material, "RMB_VALUE");
            if (m_rmb < price) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            m_rmb -= price;
            exp += count * value;
            m_putRuneExp[slot] = exp;
            int rank = RuneRank(rune, exp);
            Console.WriteLine("GameServer: QuickRuneLevelUp actor=" + card.ActorId + " slot=" + request.SlotQuality + "/" + request.SlotSeq
                + " rune=" + rune + " bought=" + material + "x" + count + " exp=" + exp + " rank=" + rank + " rmb=" + m_rmb);
            return QuickRuneLevelUpResponse.CreateBuilder().SetCardInfo(card).SetPlayerInfo(PlayerInfo())
                .SetRuneStuffInfo(RuneStuffInfo.CreateBuilder().SetItemId(rune).SetRank(rank).SetExp(exp)).Build();
        }
    }
}
