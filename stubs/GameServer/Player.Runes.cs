// Stand-in for the game server's runes: the player's runes (NSysItemInfos TYPE 7) and a rune put in a
// hero's slot.
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public partial class Player
{
    private const int ItemTypeRune = 7;
    // The runes in the heroes' slots: "card,quality,sequence" to the rune's item.
    private readonly Dictionary<string, int> m_putRunes = new Dictionary<string, int>();

    // Each rune of the item table, once.
    private void InitRunes()
    {
        foreach (int itemId in m_itemTable.Keys)
        {
            if (Column(m_itemTable, itemId, "TYPE") == ItemTypeRune) AddStuff(itemId, 1);
        }
    }

    /// <summary>
    /// A rune into an empty slot of a hero: the rune leaves the bag.
    /// </summary>
    public RunePutActorResponse RunePutActor(RunePutActorRequest request)
    {
        lock (m_lock)
        {
            OwnedCardInfo card = null;
            foreach (OwnedCardInfo owned in m_cards)
            {
                if (owned.ActorId == request.OwnerCardId) card = owned;
            }
            string slot = request.OwnerCardId + "," + request.SlotQuality + "," + request.SlotSeq;
            if (card == null || m_putRunes.ContainsKey(slot) || Column(m_itemTable, request.ItemId, "TYPE") != ItemTypeRune)
                throw new RpcRefused(ErrorNoItems);
            StuffInfo stuff = TakeStuff(request.ItemId, 1);
            m_putRunes[slot] = request.ItemId;
            Console.WriteLine("GameServer: RunePutActor actor=" + card.ActorId + " slot=" + request.SlotQuality + "/" + request.SlotSeq
                + " rune=" + request.ItemId + " left=" + stuff.Count);
            return RunePutActorResponse.CreateBuilder().SetCardInfo(card).AddStuffInfo(stuff).Build();
        }
    }
}
