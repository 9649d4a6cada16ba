// Stand-in for the game server's weapons: each card's three weapons (NSysWeaponActorConfig) and their
// quality ups (NSysWeaponQualityConsume).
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
    // Weapons by actor and WeaponType (1 special weapon, 2 holy stone, 3 holy ring).
    private readonly Dictionary<int, WeaponItem[]> m_weapons = new Dictionary<int, WeaponItem[]>();

    private void InitWeapons(string dataDir)
    {
        m_weaponActorTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysWeaponActorConfig.bytes"));
        m_weaponQualityTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysWeaponQualityConsume.bytes"));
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
            Dictionary<string, string> consume = null;
            foreach (var row in m_weaponQualityTable.Values)
            {
                if (row["ITEM_ID"] == itemId.ToString() && row["QUALITY"] == weapon.Quality.ToString()) consume = row;
            }
            int tier = Array.IndexOf(s_weaponQualities, weapon.Quality);
            if (consume == null || tier < 0 || tier + 1 >= s_weaponQualities.Length) throw new RpcRefused(ErrorNoItems);
            // "type,id,count;..." as the client's ParseAward reads it; type 2 is gold.
            List<int[]> items = new List<int[]>();
            int gold = int.Parse(consume["COST"]);
            foreach (string award in consume["ITEM_LIST"].Split(';'))
            {
                if (award.Length == 0) continue;
                string[] parts = award.Split(',');
                if (parts[0] == "2") gold += int.Parse(parts[2]);
                else items.Add(new[] { int.Parse(parts[1]), int.Parse(parts[2]) });
            }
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
            weapons[type] = weapon.ToBuilder().SetQuality(s_weaponQualities[tier + 1]).Build();
            Console.WriteLine("GameServer: WeaponQualityUp actor=" + actorId + " item=" + itemId + " quality="
                + weapon.Quality + " -> " + weapons[type].Quality + " gold=" + m_gold);
            return WeaponQualityUpResponse.CreateBuilder().SetCommonRes(res).SetWeaponInfo(weapons[type]).Build();
        }
    }
}
