// Stand-in for the game server's equipment: a card's six slots take the items NActorItemConfig names for
// its actor and quality; an equipped item leaves the bag, or the quick equip buys it for its RMB_VALUE
// diamonds; the quick buy buys what an item's compose lacks, and the compose makes the item of its materials.
using System;
using System.Collections.Generic;
using System.IO;
using com.norbelio.common.proto.client;

public partial class Player
{
    private Dictionary<int, Dictionary<string, string>> m_actorItemTable;

    // The item of a card's slot, 0 when the table has none.
    private int SlotItem(OwnedCardInfo card, int seq)
    {
        if (m_actorItemTable == null)
            m_actorItemTable = ReadTable(Path.Combine(m_dataDir, "Resources/Text/NActorItemConfig.bytes"));
        Dictionary<string, string> row = Row(m_actorItemTable, "ACTOR_ID", card.ActorId.ToString(), "QUALITY", card.Quality.ToString(),
            "SEQ", seq.ToString());
        return row == null ? 0 : int.Parse(row["ITEM_ID"]);
    }

    // Whether a slot is empty and its item held and within the card's level (RANK_LIMIT).
    private bool CanEquip(OwnedCardInfo card, int seq)
    {
        int itemId = SlotItem(card, seq);
        return itemId != 0 && !card.EquipedItemSeq.SeqList.Contains(seq) && StuffByItemId(itemId).Count > 0
            && Column(m_itemTable, itemId, "RANK_LIMIT") <= card.Level;
    }

    // The item goes from the bag into the slot.
    private StuffInfo Equip(ref OwnedCardInfo card, int seq)
    {
        StuffInfo stuff = TakeStuff(SlotItem(card, seq), 1);
        card = card.ToBuilder().SetEquipedItemSeq(card.EquipedItemSeq.ToBuilder().AddSeq(seq)).Build();
        ReplaceCard(card);
        return stuff;
    }

    /// <summary>
    /// One slot of a card (its id), refused when it cannot be equipped.
    /// </summary>
    public EquipItemResponse EquipItem(int cardId, int seq)
    {
        lock (m_lock)
        {
            OwnedCardInfo card = CardById(cardId);
            if (!CanEquip(card, seq)) throw new RpcRefused(ErrorNoItems);
            StuffInfo stuff = Equip(ref card, seq);
            Console.WriteLine("GameServer: EquipItem card=" + cardId + " seq=" + seq + " item=" + stuff.ItemId + " left=" + stuff.Count);
            return EquipItemResponse.CreateBuilder().SetOwnedCardInfo(card).SetOwnedStuffInfo(stuff).SetResult(0).Build();
        }
    }

    /// <summary>
    /// Every slot of a card that can be equipped, in order; the reply carries the whole bag and the slots.
    /// </summary>
    public OnePieceEquipItemResponse OnePieceEquipItem(int cardId)
    {
        lock (m_lock)
        {
            OwnedCardInfo card = CardById(cardId);
            OnePieceEquipItemResponse.Builder builder = OnePieceEquipItemResponse.CreateBuilder();
            for (int seq = 1; seq <= 6; seq++)
            {
                if (!CanEquip(card, seq)) continue;
                Equip(ref card, seq);
                builder.AddSeq(seq);
            }
            Console.WriteLine("GameServer: OnePieceEquipItem card=" + cardId + " seqs=" + string.Join(",", builder.SeqList)
                + " worn=" + string.Join(",", card.EquipedItemSeq.SeqList));
            return builder.SetOwnedCardInfo(card).AddRangeOwnedStuffInfo(m_stuff).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// What OnePieceEquipItem would take: the held items of the slots it can fill, by item; no gold.
    /// </summary>
    public OnePieceEquipItemPreResponse OnePieceEquipItemPre(int cardId)
    {
        lock (m_lock)
        {
            OwnedCardInfo card = CardById(cardId);
            Dictionary<int, int> items = new Dictionary<int, int>();
            for (int seq = 1; seq <= 6; seq++)
            {
                int itemId = SlotItem(card, seq);
                int taken = items.ContainsKey(itemId) ? items[itemId] : 0;
                if (CanEquip(card, seq) && StuffByItemId(itemId).Count > taken) items[itemId] = taken + 1;
            }
            OnePieceEquipItemPreResponse.Builder builder = OnePieceEquipItemPreResponse.CreateBuilder().SetTotalGold(0);
            List<string> costs = new List<string>();
            foreach (KeyValuePair<int, int> item in items)
            {
                builder.AddOnePieceEquipCost(OnePieceEquipCost.CreateBuilder().SetItemId(item.Key).SetCount(item.Value));
                costs.Add(item.Key + "x" + item.Value);
            }
            Console.WriteLine("GameServer: OnePieceEquipItemPre card=" + cardId + " items=" + string.Join(",", costs) + " gold=0");
            return builder.Build();
        }
    }

    /// <summary>
    /// Every empty slot within the card's level: from the bag when held, else bought for the item's
    /// RMB_VALUE diamonds (999999: not for sale); refused, with nothing changed, when the diamonds fall short.
    /// </summary>
    public QuickEquipItemResponse QuickEquipItem(int cardId)
    {
        lock (m_lock)
        {
            OwnedCardInfo card = CardById(cardId);
            List<int> held = new List<int>(), bought = new List<int>();
            Dictionary<int, int> left = new Dictionary<int, int>();
            int price = 0;
            for (int seq = 1; seq <= 6; seq++)
            {
                int itemId = SlotItem(card, seq);
                if (itemId == 0 || card.EquipedItemSeq.SeqList.Contains(seq) || Column(m_itemTable, itemId, "RANK_LIMIT") > card.Level) continue;
                if (!left.ContainsKey(itemId)) left[itemId] = StuffByItemId(itemId).Count;
                if (left[itemId] > 0)
                {
                    left[itemId]--;
                    held.Add(seq);
                    continue;
                }
                if (Column(m_itemTable, itemId, "RMB_VALUE") == 999999) continue;
                price += Column(m_itemTable, itemId, "RMB_VALUE");
                bought.Add(seq);
            }
            if (m_rmb < price) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            m_rmb -= price;
            for (int seq = 1; seq <= 6; seq++)
            {
                if (held.Contains(seq)) Equip(ref card, seq);
                else if (bought.Contains(seq)) card = card.ToBuilder().SetEquipedItemSeq(card.EquipedItemSeq.ToBuilder().AddSeq(seq)).Build();
            }
            ReplaceCard(card);
            Console.WriteLine("GameServer: QuickEquipItem card=" + cardId + " bought=" + string.Join(",", bought)
                + " worn=" + string.Join(",", card.EquipedItemSeq.SeqList) + " rmb=" + m_rmb);
            return QuickEquipItemResponse.CreateBuilder().SetOwnedCardInfo(card).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    // The item's NSysItemConfigs row, null when it has none.
    private Dictionary<string, string> ItemConfig(int itemId)
    {
        return ReadRows(Path.Combine(m_dataDir, "Resources/Text/NSysItemConfigs.bytes")).Find(row => row["ITEM_ID"] == itemId.ToString());
    }

    // The sub-items of an NSysItemConfigs row, each as often as listed.
    private static Dictionary<int, int> SubItems(Dictionary<string, string> config)
    {
        Dictionary<int, int> need = new Dictionary<int, int>();
        for (int i = 1; config != null && i <= 5; i++)
        {
            int sub = Value(config, "SUB_ITEM" + i);
            if (sub != 0) need[sub] = (need.ContainsKey(sub) ? need[sub] : 0) + 1;
        }
        return need;
    }

    /// <summary>
    /// Composes one item of its NSysItemConfigs row: its sub-items leave the bag and its COMPOSE_GOLD is
    /// paid; refused with the game's codes when a sub-item is not held (55) or the gold falls short (11).
    /// </summary>
    public ComposeItemResponse ComposeItem(int itemId)
    {
        lock (m_lock)
        {
            Dictionary<string, string> config = ItemConfig(itemId);
            Dictionary<int, int> need = SubItems(config);
            if (config == null) throw new RpcRefused(ErrorNoItems);
            foreach (KeyValuePair<int, int> sub in need)
            {
                if (StuffByItemId(sub.Key).Count < sub.Value) throw new RpcRefused(ErrorNoItems);
            }
            TakeGold(Value(config, "COMPOSE_GOLD"));
            ComposeItemResponse.Builder builder = ComposeItemResponse.CreateBuilder();
            foreach (KeyValuePair<int, int> sub in need)
            {
                builder.AddOwnedStuffInfo(TakeStuff(sub.Key, sub.Value));
            }
            StuffInfo item = AddStuff(itemId, 1);
            builder.AddOwnedStuffInfo(item);
            Console.WriteLine("GameServer: ComposeItem item=" + itemId + " held=" + item.Count + " used=" + string.Join(",", need.Keys) + " gold=" + m_gold);
            return builder.SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// Buys what an item's compose lacks for each one's RMB_VALUE diamonds: its chips up to CHIP_REQ, or
    /// its NSysItemConfigs sub-items (each as often as listed) less those held; refused, with nothing
    /// changed, when the diamonds fall short.
    /// </summary>
    public QuickBuyItemResponse QuickBuyItem(int itemId)
    {
        lock (m_lock)
        {
            Dictionary<int, int> need = new Dictionary<int, int>();
            Dictionary<string, string> chip = Row(m_itemTable, "TYPE", ItemTypeChip.ToString(), "COMPOSE_TO", itemId.ToString());
            if (chip != null) need[int.Parse(chip["ID"])] = int.Parse(chip["CHIP_REQ"]);
            else need = SubItems(ItemConfig(itemId));
            int price = 0;
            foreach (int id in new List<int>(need.Keys))
            {
                need[id] -= StuffByItemId(id).Count;
                int rmb = Column(m_itemTable, id, "RMB_VALUE");
                if (need[id] > 0 && rmb != 999999) price += need[id] * rmb;
                else need.Remove(id);
            }
            if (m_rmb < price) throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            m_rmb -= price;
            QuickBuyItemResponse.Builder builder = QuickBuyItemResponse.CreateBuilder();
            List<string> bought = new List<string>();
            foreach (KeyValuePair<int, int> item in need)
            {
                builder.AddOwnedStuffInfo(AddStuff(item.Key, item.Value));
                bought.Add(item.Key + "x" + item.Value);
            }
            Console.WriteLine("GameServer: QuickBuyItem item=" + itemId + " bought=" + string.Join(",", bought) + " rmb=" + m_rmb);
            return builder.SetPlayerInfo(PlayerInfo()).Build();
        }
    }
}
