// Stand-in for the game server's weapons: each card's three weapons (NSysWeaponActorConfig), their
// quality, rank and star ups (NSysWeaponQualityConsume, NSysWeaponRankConsume, NSysWeaponStarConsume) and
// the item exchange (NSysItemExchange).
using System;
using System.Collections.Generic;
using System.IO;
using com.norbelio.common.proto.client;

public partial class Player
{
    // The weapon quality tiers, in the order the client walks them.
    private static readonly int[] s_weaponQualities = { 10, 20, 21, 30, 31, 32, 40, 41, 42, 43 };
    private Dictionary<int, Dictionary<string, string>> m_weaponActorTable;
    private Dictionary<int, Dictionary<string, string>> m_weaponQualityTable;
    private Dictionary<int, Dictionary<string, string>> m_weaponRankTable;
    private Dictionary<int, Dictionary<string, string>> m_weaponLevelMaxTable;
    private Dictionary<int, Dictionary<string, string>> m_weaponStarTable;
    private Dictionary<int, Dictionary<string, string>> m_itemExchangeTable;
    // Weapons by actor and WeaponType (1 special weapon, 2 holy stone, 3 holy ring).
    private readonly Dictionary<int, WeaponItem[]> m_weapons = new Dictionary<int, WeaponItem[]>();

    private void InitWeapons(string dataDir)
    {
        m_weaponActorTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysWeaponActorConfig.bytes"));
        m_weaponQualityTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysWeaponQualityConsume.bytes"));
        m_weaponRankTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysWeaponRankConsume.bytes"));
        m_weaponLevelMaxTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysWeaponQualityLevelMax.bytes"));
        m_weaponStarTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysWeaponStarConsume.bytes"));
        m_itemExchangeTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysItemExchange.bytes"));
    }

    private WeaponItem[] Weapons(int actorId)
    {
        WeaponItem[] weapons;
        if (!m_weapons.TryGetValue(actorId, out weapons))
        {
            // Not raised yet: the first quality, star 0, rank 1.
            weapons = new WeaponItem[4];
            foreach (var row in m_weaponActorTable.Values)
            {
                if (row["ACTOR_ID"] != actorId.ToString()) continue;
                weapons[int.Parse(row["WEAPON_TYPE"])] = WeaponItem.CreateBuilder().SetItemId(int.Parse(row["ITEM_ID"]))
                    .SetStar(0).SetRank(1).SetQuality(s_weaponQualities[0]).SetExp(0).Build();
            }
            m_weapons[actorId] = weapons;
        }
        return weapons;
    }

    /// <summary>
    /// The cards' weapons for the login data.
    /// </summary>
    public ActorWeaponResponse ActorWeapons()
    {
        ActorWeaponResponse.Builder builder = ActorWeaponResponse.CreateBuilder();
        foreach (OwnedCardInfo card in m_cards)
        {
            WeaponItem[] weapons = Weapons(card.ActorId);
            ActorWeaponInfo.Builder info = ActorWeaponInfo.CreateBuilder().SetActorId(card.ActorId);
            if (weapons[1] != null) info.SetSepcialWeapon(weapons[1]);
            if (weapons[2] != null) info.SetHolyStone(weapons[2]);
            if (weapons[3] != null) info.SetHolyRing(weapons[3]);
            builder.AddInfos(info);
        }
        return builder.Build();
    }

    /// <summary>
    /// The next quality tier of one weapon: it takes the ITEM_LIST and COST of its row for the weapon's
    /// item and current quality; no row (the last tier) is refused.
    /// </summary>
    public WeaponQualityUpResponse WeaponQualityUp(int actorId, int itemId)
    {
        lock (m_lock)
        {
            WeaponItem[] weapons = Weapons(actorId);
            int type = Array.FindIndex(weapons, w => w != null && w.ItemId == itemId);
            if (type < 0) throw new RpcRefused(ErrorNoItems);
            WeaponItem weapon = weapons[type];
            Dictionary<string, string> consume = Row(m_weaponQualityTable, "ITEM_ID", itemId.ToString(), "QUALITY", weapon.Quality.ToString());
            int tier = Array.IndexOf(s_weaponQualities, weapon.Quality);
            if (consume == null || tier < 0 || tier + 1 >= s_weaponQualities.Length) throw new RpcRefused(ErrorNoItems);
            List<int[]> items = new List<int[]>();
            int gold = int.Parse(consume["COST"]) + Awards(consume["ITEM_LIST"], items);
            CommonRewardRes.Builder res = Pay(gold, items);
            weapons[type] = weapon.ToBuilder().SetQuality(s_weaponQualities[tier + 1]).Build();
            Console.WriteLine("GameServer: WeaponQualityUp actor=" + actorId + " item=" + itemId + " quality="
                + weapon.Quality + " -> " + weapons[type].Quality + " gold=" + m_gold);
            return WeaponQualityUpResponse.CreateBuilder().SetCommonRes(res).SetWeaponInfo(weapons[type]).Build();
        }
    }

    // The row of a table whose columns have the given values; null when none has.
    private static Dictionary<string, string> Row(Dictionary<int, Dictionary<string, string>> table, params string[] columnsAndValues)
    {
        foreach (var row in table.Values)
        {
            bool match = true;
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                if (row[columnsAndValues[i]] != columnsAndValues[i + 1]) match = false;
            }
            if (match) return row;
        }
        return null;
    }

    // "type,id,count;..." as the client's ParseAward reads it: the gold (types 2 and 123) and the items.
    private static int Awards(string list, List<int[]> items)
    {
        int gold = 0;
        foreach (string award in list.Split(';'))
        {
            if (award.Length == 0) continue;
            string[] parts = award.Split(',');
            if (parts[0] == "2" || parts[0] == "123") gold += int.Parse(parts[2]);
            else items.Add(new[] { int.Parse(parts[1]), int.Parse(parts[2]) });
        }
        return gold;
    }

    // Takes the gold and the items (refused when any is short), with the player's new state in the reply.
    private CommonRewardRes.Builder Pay(int gold, List<int[]> items)
    {
        foreach (int[] item in items)
        {
            if (StuffByItemId(item[0]).Count < item[1]) throw new RpcRefused(ErrorNoItems);
        }
        TakeGold(gold);
        CommonRewardRes.Builder res = CommonRewardRes.CreateBuilder();
        foreach (int[] item in items)
        {
            res.AddOwnedStuffInfo(TakeStuff(item[0], item[1]));
        }
        res.PlayerInfo = PlayerInfo();
        return res;
    }

    // The slot of an actor's weapon item and the NSysWeaponQualityLevelMax row of its quality (null when none).
    private Dictionary<string, string> WeaponLevelMax(int actorId, int itemId, out int type)
    {
        type = WeaponSlot(actorId, itemId);
        return Row(m_weaponLevelMaxTable, "ACTOR_ID", actorId.ToString(), "ITEM_ID", itemId.ToString(),
            "QUALITY", Weapons(actorId)[type].Quality.ToString());
    }

    private int WeaponSlot(int actorId, int itemId)
    {
        int type = Array.FindIndex(Weapons(actorId), w => w != null && w.ItemId == itemId);
        if (type < 0) throw new RpcRefused(ErrorNoItems);
        return type;
    }

    /// <summary>
    /// One rank of the special weapon for the NSysWeaponRankConsume COST of its quality, while the rank is
    /// below the quality's MAX_LEVEL (NSysWeaponQualityLevelMax) and the player's level; quick, as many
    /// ranks as that and the gold allow.
    /// </summary>
    public WeaponRankUpResponse WeaponRankUp(int actorId, int itemId, bool quick = false)
    {
        lock (m_lock)
        {
            WeaponItem[] weapons = Weapons(actorId);
            int type;
            Dictionary<string, string> max = WeaponLevelMax(actorId, itemId, out type);
            WeaponItem weapon = weapons[type];
            Dictionary<string, string> cost = Row(m_weaponRankTable, "ITEM_ID", itemId.ToString(), "QUALITY", weapon.Quality.ToString());
            if (max == null || cost == null || weapon.Rank >= int.Parse(max["MAX_LEVEL"]) || weapon.Rank >= m_level)
                throw new RpcRefused(ErrorNoItems);
            CommonRewardRes.Builder res = Pay(int.Parse(cost["COST"]), new List<int[]>());
            weapon = weapon.ToBuilder().SetRank(weapon.Rank + 1).Build();
            while (quick && weapon.Rank < int.Parse(max["MAX_LEVEL"]) && weapon.Rank < m_level && m_gold >= int.Parse(cost["COST"]))
            {
                res = Pay(int.Parse(cost["COST"]), new List<int[]>());
                weapon = weapon.ToBuilder().SetRank(weapon.Rank + 1).Build();
            }
            weapons[type] = weapon;
            Console.WriteLine("GameServer: " + (quick ? "WeaponQuickRankUp" : "WeaponRankUp") + " actor=" + actorId + " item=" + itemId
                + " rank=" + weapon.Rank + " gold=" + m_gold);
            return WeaponRankUpResponse.CreateBuilder().SetCommonRes(res).SetWeaponInfo(weapon).Build();
        }
    }

    /// <summary>
    /// A holy stone's or ring's rank by materials: each item's COMSUME_VALUE times its count is the
    /// weapon's exp, paid with ceil(exp * weapon_rank_gold_factor_by_exp) gold (config.bytes); the rank is
    /// the last NSysWeaponRankSolution row its exp reaches, up to the quality's MAX_LEVEL and the player's level.
    /// </summary>
    public WeaponRankUpResponse WeaponRankUpByItems(int actorId, int itemId, IList<CommonItem> consumes)
    {
        lock (m_lock)
        {
            WeaponItem[] weapons = Weapons(actorId);
            int type;
            Dictionary<string, string> max = WeaponLevelMax(actorId, itemId, out type);
            WeaponItem weapon = weapons[type];
            if (type == 1 || max == null || weapon.Rank >= int.Parse(max["MAX_LEVEL"]) || weapon.Rank >= m_level || consumes.Count == 0)
                throw new RpcRefused(ErrorNoItems);
            List<int[]> items = new List<int[]>();
            int exp = 0;
            foreach (CommonItem item in consumes)
            {
                items.Add(new[] { item.StuffItemId, item.StuffItemCount });
                exp += Column(m_itemTable, item.StuffItemId, "COMSUME_VALUE") * item.StuffItemCount;
            }
            string factor = Array.Find(File.ReadAllLines(Path.Combine(m_dataDir, "Resources/Text/config.bytes")),
                l => l.StartsWith("weapon_rank_gold_factor_by_exp:"));
            CommonRewardRes.Builder res = Pay((int)Math.Ceiling(exp * float.Parse(factor.Substring(factor.IndexOf(':') + 1).Trim(),
                System.Globalization.CultureInfo.InvariantCulture)), items);
            string solution = Row(m_weaponActorTable, "ACTOR_ID", actorId.ToString(), "WEAPON_TYPE", type.ToString())["RANK_SOLUTION_TYPE"];
            int rank = weapon.Rank, cap = Math.Min(int.Parse(max["MAX_LEVEL"]), m_level);
            foreach (Dictionary<string, string> row in ReadRows(Path.Combine(m_dataDir, "Resources/Text/NSysWeaponRankSolution.bytes")))
            {
                if (row["SOLUTION_TYPE"] == solution && weapon.Exp + exp >= int.Parse(row["EXP"])) rank = Math.Max(rank, Math.Min(cap, int.Parse(row["RANK"])));
            }
            weapons[type] = weapon.ToBuilder().SetExp(weapon.Exp + exp).SetRank(rank).Build();
            Console.WriteLine("GameServer: WeaponRankUp actor=" + actorId + " item=" + itemId + " exp=" + weapons[type].Exp + " rank=" + rank + " gold=" + m_gold);
            return WeaponRankUpResponse.CreateBuilder().SetCommonRes(res).SetWeaponInfo(weapons[type]).Build();
        }
    }

    /// <summary>
    /// One star of a weapon for the ITEM_LIST of its NSysWeaponStarConsume row; no row is refused.
    /// </summary>
    public WeaponStarUpResponse WeaponStarUp(int actorId, int itemId)
    {
        lock (m_lock)
        {
            WeaponItem[] weapons = Weapons(actorId);
            int type = WeaponSlot(actorId, itemId);
            WeaponItem weapon = weapons[type];
            Dictionary<string, string> consume = Row(m_weaponStarTable, "ITEM_ID", itemId.ToString(), "STAR", weapon.Star.ToString());
            if (consume == null) throw new RpcRefused(ErrorNoItems);
            List<int[]> items = new List<int[]>();
            CommonRewardRes.Builder res = Pay(Awards(consume["ITEM_LIST"], items), items);
            weapons[type] = weapon.ToBuilder().SetStar(weapon.Star + 1).Build();
            Console.WriteLine("GameServer: WeaponStarUp actor=" + actorId + " item=" + itemId + " star=" + weapons[type].Star
                + " gold=" + m_gold);
            return WeaponStarUpResponse.CreateBuilder().SetCommonRes(res).SetWeaponInfo(weapons[type]).Build();
        }
    }

    /// <summary>
    /// An NSysItemExchange offer of the type: its ITEM_COST taken, its ITEM_GET items given; the reply is
    /// the whole bag, which the client puts in place of its own.
    /// </summary>
    public ItemExchangeResponse ItemExchange(int type, int exchangeId)
    {
        lock (m_lock)
        {
            Dictionary<string, string> offer = Row(m_itemExchangeTable, "ID", exchangeId.ToString(), "TYPE", type.ToString());
            if (offer == null) throw new RpcRefused(ErrorNoItems);
            List<int[]> costs = new List<int[]>();
            Pay(Awards(offer["ITEM_COST"], costs), costs);
            List<int[]> gets = new List<int[]>();
            Awards(offer["ITEM_GET"], gets);
            foreach (int[] item in gets)
            {
                AddStuff(item[0], item[1]);
            }
            Console.WriteLine("GameServer: ItemExchange type=" + type + " id=" + exchangeId + " got=" + gets[0][0] + " count="
                + StuffByItemId(gets[0][0]).Count + " cost=" + costs[0][0] + " left=" + StuffByItemId(costs[0][0]).Count);
            return ItemExchangeResponse.CreateBuilder().AddRangeStuffInfo(m_stuff).Build();
        }
    }
}
