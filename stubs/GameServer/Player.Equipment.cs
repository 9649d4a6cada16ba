// Stand-in for the game server's equipment: a card's six slots take the items NActorItemConfig names for
// its actor and quality; an equipped item leaves the bag, or the quick equip buys it for its RMB_VALUE
// diamonds.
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
}
