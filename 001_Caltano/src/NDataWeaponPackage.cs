/*
 * Keeps the client's copy of each actor's weapon items, one per WeaponType slot, and answers the
 * upgrade screens' questions about them: stats, costs, level caps, avatars and whether an upgrade
 * is possible. Init fills the cache from the server response, and any slot that is asked for but
 * not yet cached gets a default item built from the actor's weapon config. Most queries combine
 * the cached item with static config tables on NGlobal and with the player's gold, level and stuff
 * inventory. The Request methods check the same Can… rules first, send the server request, and on
 * the response overwrite the cached item before invoking the Lua callback.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NDataWeaponPackage : NDataPackage
{
    /// <summary>
    /// Cache of weapon items keyed by GetHashCode(actorId, type); it holds both server-sent items
    /// and lazily created defaults.
    /// </summary>
    private Dictionary<int, WeaponItem> m_actorWeaponMap = new Dictionary<int, WeaponItem>();

    /// <summary>
    /// Star thresholds indexed by avatar number minus one; read by IsShowAvatarByActorIdAndType,
    /// GetStarByAvatar and GetSpecialWeaponAvatarByActorId.
    /// </summary>
    private int[] m_weaponAvatarConfig;

    /// <summary>
    /// Gold per point of weapon experience, applied with rounding up in GetRankUpCostByExp.
    /// </summary>
    private float m_rankGoldFactorByExp;

    /// <summary>
    /// Quality value that IsRankAndQualityMax treats as the top quality.
    /// </summary>
    private int m_weaponMaxQuality;

    /// <summary>
    /// Star value that IsStarMax treats as fully upgraded.
    /// </summary>
    private int m_weaponMaxStar;

    /// <summary>
    /// Cached item id found by GetWeaponQuanItemId; 0 means no lookup has found one yet.
    /// </summary>
    private int m_weaponQuanItemId;

    /// <summary>
    /// Snapshot of GetMaxStarActorCount taken at Init; callers may overwrite it through
    /// SaveHeroCount, and it is not recomputed when stars change later.
    /// </summary>
    private int m_saveHeroCount;

    [NoToLuaAttribute]
    public NDataWeaponPackage()
    {
        // All four values are read once at construction, so config changes after that are not seen
        // by this instance.
        m_weaponAvatarConfig = NGlobal.SysConfig.GetIntArrayValue("weapon_avatar_by_star_config");
        m_rankGoldFactorByExp = NGlobal.SysConfig.GetFloatValue("weapon_rank_gold_factor_by_exp");
        m_weaponMaxQuality = NGlobal.SysConfig.GetIntConfigValue("weapon_max_quality");
        m_weaponMaxStar = NGlobal.SysConfig.GetIntConfigValue("weapon_max_star");
    }

    /// <summary>
    /// Overload of GetHashCode taking arguments, not an override of object.GetHashCode. Keys stay
    /// distinct only while every WeaponType value is below 10: actor 7 with a type value of 2 gives
    /// 72.
    /// </summary>
    private int GetHashCode(int actorId, WeaponType type)
    {
        return actorId * 10 + (int)type;
    }

    /// <summary>
    /// Returns the cached item or, failing that, builds a default at star 0, rank 1 and exp 0 with
    /// the item's configured quality and caches it. Null comes back only when the actor has no
    /// weapon config for this type.
    /// </summary>
    private WeaponItem GetInfoByActorIdAndType(int actorId, WeaponType type)
    {
        int typeSpecialHashCode = GetHashCode(actorId, type);

        if (IsExistInfo(actorId, type))
        {
            return m_actorWeaponMap[typeSpecialHashCode];
        }
        else
        {
            NSysWeaponActorConfig sysConfig = NGlobal.SysWeaponActorConfigList.GetConfigByActorIdAndType(actorId, type);

            if (sysConfig != null)
            {
                int itemId = sysConfig.ItemId;

                NSysItemInfo SysInfo = NGlobal.SysItemInfoList[itemId];

                WeaponItem.Builder builder = WeaponItem.CreateBuilder();
                builder.ItemId = itemId;
                builder.Quality = SysInfo.Quality;
                builder.Star = 0;
                builder.Rank = 1;
                builder.Exp = 0;

                WeaponItem info = builder.Build();

                // Storing the default means later IsExistInfo calls return true for this slot even
                // though the server never sent it.
                m_actorWeaponMap[typeSpecialHashCode] = info;

                return info;
            }
            else
            {
                NDebug.LogWarning("create weaponItem failed, actorId : {0}, weaponType : {1}", actorId, type);
            }

            return null;
        }
    }

    private bool IsExistInfo(int actorId, WeaponType type)
    {
        int hashCode = GetHashCode(actorId, type);

        return m_actorWeaponMap.ContainsKey(hashCode);
    }

    /// <summary>
    /// Adds or replaces the cached item. The null check only logs, so a null info is still stored.
    /// </summary>
    private void UpdateWeaponInfo(int actorId, WeaponType type, WeaponItem info)
    {
        if (null == info)
        {
            NDebug.LogError("info is null");
        }

        int hashCode = GetHashCode(actorId, type);

        if (IsExistInfo(actorId, type))
        {
            m_actorWeaponMap[hashCode] = info;
        }
        else
        {
            m_actorWeaponMap.Add(hashCode, info);
        }
    }

    /// <summary>
    /// Each slot is written only when the server message sets it; the others keep whatever the map
    /// holds, which after Init's Clear means nothing until a lookup creates a default.
    /// </summary>
    private void InitActorWeaponInfo(ActorWeaponInfo info)
    {
        if (info.HasSepcialWeapon)
        {
            UpdateWeaponInfo(info.ActorId, WeaponType.SpecialWeapon, info.SepcialWeapon);
        }

        if (info.HasHolyStone)
        {
            UpdateWeaponInfo(info.ActorId, WeaponType.HolyStone, info.HolyStone);;
        }

        if (info.HasHolyRing)
        {
            UpdateWeaponInfo(info.ActorId, WeaponType.HolyRing, info.HolyRing);;
        }
    }

    public void Init(ActorWeaponResponse response)
    {

        NDebug.LogWarning("actor weapon response : {0}", response);

        // A null response returns before the Clear, so the previous cache is kept.
        if (null == response)
        {
            return;
        }

        m_actorWeaponMap.Clear();

        for (int i = 0; i < response.InfosCount; ++i)
        {
            ActorWeaponInfo info = response.GetInfos(i);

            InitActorWeaponInfo(info);
        }

        // Must run after the loop so the count reflects the freshly loaded stars.
        m_saveHeroCount = GetMaxStarActorCount();
    }

    /// <summary>
    /// Counts owned cards whose three weapon slots checked by IsStarAllMax are all at
    /// m_weaponMaxStar.
    /// </summary>
    public int GetMaxStarActorCount()
    {
        ArrayList cards = NGlobal.MGame.CardInfoPackage.GetOwnedCardsList();
        int maxStarCount = 0;
        for (int i = 0; i < cards.Count;++i )
        {
            OwnedCardInfo card = cards[i] as OwnedCardInfo;
            if (IsStarAllMax(card.ActorId))
            {
                ++maxStarCount;
            }
        }
        return maxStarCount;
    }

    public int SaveHeroCount
    {
        get { return m_saveHeroCount; }
        set { m_saveHeroCount = value; }
    }


    

    /// <summary>
    /// 是否显示头像
    /// </summary>
    public bool IsShowAvatarByActorIdAndType(int actorId, WeaponType type)
    {
        // The avatar shows for this slot only if its star equals the lowest star across all slots
        // and that lowest star appears in m_weaponAvatarConfig.
        bool isShow = false;

        int minStar = 0;

        WeaponItem selfItem = GetWeaponItemByActorIdAndType(actorId, type);

        if (null != selfItem)
        {
            // A missing item leaves minStar at 0.
            minStar = selfItem.Star;
        }

        // Minimum star over every slot from SpecialWeapon up to Max; it stays int.MaxValue if no
        // slot has an item.
        int maxMinStar = int.MaxValue;

        for (int weaponIndex = (int)WeaponType.SpecialWeapon; weaponIndex < (int)WeaponType.Max; ++weaponIndex)
        {
            WeaponItem item = GetWeaponItemByActorIdAndType(actorId, (WeaponType)weaponIndex);

            if (null != item)
            {
                maxMinStar = Mathf.Min(maxMinStar, item.Star);
            }
        }


        //不为最小值
        if (maxMinStar != minStar)
        {
            return false;
        }

        for (int index = 0; index < m_weaponAvatarConfig.Length; ++index)
        {
            if (m_weaponAvatarConfig[index] == maxMinStar)
            {
                isShow = true;
                break;
            }
        }

        return isShow;
    }

    /// <summary>
    /// avatarIndex is one-based: avatar 1 reads element 0, and 0 or any index past the end gives
    /// star 0.
    /// </summary>
    public int GetStarByAvatar(int avatarIndex)
    {
        avatarIndex -= 1;

        if (avatarIndex >= 0 && avatarIndex < m_weaponAvatarConfig.Length)
        {
            return m_weaponAvatarConfig[avatarIndex];
        }

        return 0;
    }

    /// <summary>
    /// Result is one plus the last index whose threshold is at or below the special weapon's star,
    /// or 0 if none is. With thresholds {3, 5, 8} and star 6 the result is 2; for ascending
    /// thresholds this is the highest avatar reached.
    /// </summary>
    public int GetSpecialWeaponAvatarByActorId(int actorId)
    {
        int avatarIndex = 0;
        WeaponItem item = GetWeaponItemByActorIdAndType(actorId, WeaponType.SpecialWeapon);

        for (int starIndex = 0; starIndex < m_weaponAvatarConfig.Length; ++starIndex)
        {
            if (item.Star >= m_weaponAvatarConfig[starIndex])
            {
                avatarIndex = starIndex + 1;
            }
        }

        return avatarIndex;
    }

    /// <summary>
    /// Reads the avatar stored on the owned card, not one derived from weapon stars.
    /// </summary>
    public int GetAvatarTypeByActorId(int actorId)
    {
        OwnedCardInfo info = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);

        return info.Avatar;
    }

    /// <summary>
    /// Static item info for the weapon in this slot; triggers default creation like every other
    /// lookup here.
    /// </summary>
    public NSysItemInfo GetItemByActorIdAndType(int actorId, WeaponType type)
    {
        WeaponItem weaponInfo = GetInfoByActorIdAndType(actorId, type);

        if (null != weaponInfo)
        {
            NSysItemInfo itemInfo = NGlobal.SysItemInfoList[weaponInfo.ItemId];

            return itemInfo;
        }

        return null;
    }

    public WeaponItem GetWeaponItemByActorIdAndType(int actorId, WeaponType type)
    {
        return GetInfoByActorIdAndType(actorId, type);
    }

    /// <summary>
    /// Uses the item without a null check, so the actor must have a weapon config for this type.
    /// </summary>
    public int GetWeaponRankByActorIdAndType(int actorId, WeaponType type)
    {
        WeaponItem weapon = GetWeaponItemByActorIdAndType(actorId, type);

        return weapon.Rank;
    }

    /// <summary>
    /// 等级与品阶是否已经达到满值
    /// </summary>
    public bool IsRankAndQualityMax(int actorId, WeaponType type)
    {
        // True only when rank has reached the current quality's level cap and quality also equals
        // m_weaponMaxQuality.
        bool isMax = false;

        if (IsQualityStageByActorIdAndType(actorId, type))
        {
            WeaponItem weapon = GetWeaponItemByActorIdAndType(actorId, type);

            isMax = weapon.Quality == m_weaponMaxQuality;
        }

        return isMax;
    }

    public bool IsStarAllMax(int actorId)
    {
        return IsStarMax(actorId, WeaponType.SpecialWeapon)
            && IsStarMax(actorId, WeaponType.HolyRing)
            && IsStarMax(actorId, WeaponType.HolyStone);
    }

    /// <summary>
    /// 星级是否已经升到满级
    /// </summary>
    public bool IsStarMax(int actorId, WeaponType type)
    {
        WeaponItem weapon = GetWeaponItemByActorIdAndType(actorId, type);

        // A missing item counts as not at max star.
        return null != weapon && weapon.Star == m_weaponMaxStar;
    }

    /// <summary>
    /// 计算出即时属性，提升的属性
    /// </summary>
    public void GetValidPropertyByActorId(int actorId, ArrayList propertyTypes, ArrayList propertyValues)
    {
        propertyTypes.Clear();
        propertyValues.Clear();

        float[] propertys = new float[(int)PropertyType.Max];

        for (int i = 0; i < (int)PropertyType.Max; ++i)
        {
            propertys[i] = 0;
        }

        // Scratch lists reused for each slot; GetValidPropertyByParams clears them before filling.
        ArrayList types = new ArrayList();
        ArrayList values = new ArrayList();
        for (int i = (int)WeaponType.SpecialWeapon; i < (int)WeaponType.Max; ++i)
        {
            GetValidPropertyByActorIdAndType(actorId, (WeaponType)i, types, values);

            // 增加
            for (int j = 0; j < types.Count && j < values.Count; ++j)
            {
                int propertyType = (int)types[j];
                float propertyValue = (float)values[j];
                propertys[propertyType] += propertyValue;
            }
        }
        for (int i = 0; i < propertys.Length; ++i)
        {
            // The 0.09 threshold drops zero and near-zero totals so only meaningful bonuses are
            // listed.
            if (propertys[i] > 0.09f)
            {
                propertyTypes.Add(i);
                propertyValues.Add(propertys[i]);
            }
        }
    }

    /// <summary>
    /// 计算出即时属性，提升的属性
    /// </summary>
    public void GetValidPropertyByActorIdAndType(int actorId, WeaponType type, ArrayList propertyTypes, ArrayList propertyValues)
    {
        WeaponItem weapon = GetWeaponItemByActorIdAndType(actorId, type);

        if (null == weapon)
        {
            return;
        }
        GetValidPropertyByParams(actorId, weapon.ItemId, weapon.Quality, weapon.Rank, weapon.Star, propertyTypes, propertyValues);
        
    }

    /// <summary>
    /// Rebuilds a weapon's total bonus from config in four stages: one quality bonus per quality
    /// passed, per-level rank bonuses for each passed quality's level span, per-level rank bonuses
    /// for the current quality, and one star bonus per star earned. Lets callers preview stats for
    /// arbitrary parameters.
    /// </summary>
    public void GetValidPropertyByParams(
        int actorId,
        int itemId,
        int qualityParam, 
        int rankParam,
        int starParam,
        ArrayList propertyTypes,
        ArrayList propertyValues)
    {
        propertyTypes.Clear();
        propertyValues.Clear();

        float[] propertys = new float[(int)PropertyType.Max];

        for (int i = 0; i < (int)PropertyType.Max; ++i)
        {
            propertys[i] = 0;
        }
        {
            ArrayList types = new ArrayList();
            ArrayList values = new ArrayList();

            // Adds whatever GetValidProperty last wrote into types and values to the totals,
            // multiplied by count; a count of zero or less is logged and adds nothing.
            Callback<int> cal = (count) =>
            {
                if (count <= 0)
                {
                    NDebug.LogWarning("Cal WeaponItem property count({0}) <= 0", count);
                    return;
                }
                for (int j = 0; j < types.Count && j < values.Count; ++j)
                {
                    int propertyType = (int)types[j];
                    float propertyValue = (float)values[j];
                    propertys[propertyType] += propertyValue * count;
                }
            };

            // Qualities are walked in this listed order, and each loop stops at the first entry
            // not below qualityParam, so the list must stay ascending. With qualityParam 30 the
            // loops visit 10, 20 and 21.
            int[] qualityList = new int[]{10, 20, 21, 30, 31, 32, 40, 41, 42, 43};


            // Each quality already passed contributes its quality bonus once.
            for (int i = 0; i < qualityList.Length && qualityList[i] < qualityParam; ++i) 
            {
                int quality = qualityList[i];

                NDataAllProperty property = NGlobal.SysWeaponQualityPropertyList.GetPropertyByItemIdAndQuality(itemId, quality);

                if (null == property)
                {
                    continue;
                }
                property.GetValidProperty(types, values);

                cal(1);
            }

            // pre holds the level cap of the last quality counted, so each quality's rank bonus is
            // multiplied by its own level span. With caps 10 and 20 for qualities 10 and 20, each
            // gets 10 levels.
            int pre = 0;
            int q = 0;
            for (int i = 0; i < qualityList.Length && qualityList[i] < qualityParam; ++i)
            {
                q = qualityList[i];

                NDataAllProperty property = NGlobal.SysWeaponRankPropertyList.GetPropertyByItemIdAndQuality(itemId, q);

                if (null == property)
                {
                    // A quality without a rank entry is skipped without moving pre, so the next
                    // quality's span also covers the skipped levels.
                    continue;
                }
                property.GetValidProperty(types, values);

                int max = NGlobal.SysWeaponQualityAndLevelMaxList.GetMaxLevelByActorIdAndItemIdAndQuality(actorId, itemId, q);
                
                cal(max - pre);

                pre = max;
            }

            // Levels gained within the current quality: with rank 25 and pre 20, the current
            // quality's per-level bonus is added 5 times.
            NDataAllProperty rankProperty = NGlobal.SysWeaponRankPropertyList.GetPropertyByItemIdAndQuality(itemId, qualityParam);

            if (null != rankProperty)
            {
                rankProperty.GetValidProperty(types, values);

                cal(rankParam - pre);
            }

            // Star entry i is the bonus for reaching star i + 1, so starParam stars apply entries
            // 0 to starParam − 1; at most 8 are applied.
            for (int i = 0; i < 8 && i < starParam; ++i)
            {
                NDataAllProperty property = NGlobal.SysWeaponStarPropertyList.GetPropertyByItemIdAndStar(itemId, i);

                if (null == property)
                {
                    continue;
                }
                property.GetValidProperty(types, values);

                cal(1);
            }
        }

        for (int i = 0; i < propertys.Length; ++i)
        {
            if (propertys[i] > 0.09f)
            {
                propertyTypes.Add(i);

                propertyValues.Add(propertys[i]);
            }
        }
    }

    /// <summary>
    /// 星级属性
    /// </summary>
    public void GetStarPropertyByActorIdAndType(int actorId, WeaponType type, bool isNextStar, ArrayList propertyTypes, ArrayList propertyValues)
    {
        propertyTypes.Clear();
        propertyValues.Clear();

        WeaponItem weapon = GetWeaponItemByActorIdAndType(actorId, type);

        if (null == weapon)
        {
            return;
        }
        
        NDataAllProperty property = null;

        // Same indexing as GetValidPropertyByParams, where star entry i is gained on reaching star
        // i + 1.
        if (isNextStar)
        {
            property = NGlobal.SysWeaponStarPropertyList.GetPropertyByItemIdAndStar(weapon.ItemId, weapon.Star);
        }
        else
        {
            property = NGlobal.SysWeaponStarPropertyList.GetPropertyByItemIdAndStar(weapon.ItemId, weapon.Star - 1);
        }

        if (null == property)
        {
            return;
        }

        property.GetValidProperty(propertyTypes, propertyValues);
    }

    /// <summary>
    /// 即时品质属性
    /// </summary>
    public void GetQualityPropertyByActorIdAndType(int actorId, WeaponType type, ArrayList propertyTypes, ArrayList propertyValues)
    {
        propertyTypes.Clear();
        propertyValues.Clear();

        WeaponItem weapon = GetWeaponItemByActorIdAndType(actorId, type);

        if (null == weapon)
        {
            return;
        }
        // Used when the Lua call does not return exactly one value.
        int prequality = 10;

        object[] retsQuality = LuaScriptMgr.Instance.CallLuaFunction("PreQuality", weapon.Quality);
        if (retsQuality.Length == 1)
        {
            // The Lua result arrives as an object, so it is converted rather than cast.
            prequality = Convert.ToInt32(retsQuality[0]);
        }

        NDataAllProperty property = NGlobal.SysWeaponQualityPropertyList.GetPropertyByItemIdAndQuality(weapon.ItemId, prequality);

        if (null == property)
        {
            return;
        }

        property.GetValidProperty(propertyTypes, propertyValues);
    }

    /// <summary>
    /// 计算经验得到等级
    /// </summary>
    public int GetRankByActorIdAndExp(int actorId, WeaponType type, int exp)
    {
        NSysWeaponActorConfig config = NGlobal.SysWeaponActorConfigList.GetConfigByActorIdAndType(actorId, type);

        int rankSolutionType = config.RankSolutionType;

        return NGlobal.SysWeaponRankSolutionList.GetRankBySolutionTypeAndExp(rankSolutionType, exp);
    }

    /// <summary>
    /// 由等级得到累计的总经验
    /// </summary>
    public int GetTotalExpByActorIdAndType(int actorId, WeaponType type, int rank)
    {
        NSysWeaponActorConfig config = NGlobal.SysWeaponActorConfigList.GetConfigByActorIdAndType(actorId, type);

        int rankSolutionType = config.RankSolutionType;

        int exp = NGlobal.SysWeaponRankSolutionList.GetExpBySolutionTypeAndRank(rankSolutionType, rank);

        return exp;
    }



    /// <summary>
    /// 当前等级最大累计经验
    /// </summary>
    public int GetCurrentMaxExpByActorId(int actorId, WeaponType type)
    {
        if (type == WeaponType.SpecialWeapon)
        {
            NDebug.LogWarning("GetCurrentExpByActorId: {0}, type : {1}", actorId, type);

            return 0;
        }

        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        int maxLevel = GetMaxLevelByActorIdAndType(actorId, type);

        return GetTotalExpByActorIdAndType(actorId, type, maxLevel) - GetTotalExpByActorIdAndType(actorId, type, info.Rank);
    }

    /// <summary>
    /// 当前等级已有经验
    /// </summary>
    public int GetCurrentExpByActorId(int actorId, WeaponType type)
    {
        if (type == WeaponType.SpecialWeapon)
        {
            NDebug.LogWarning("GetCurrentExpByActorId: {0}, type : {1}", actorId, type);

            return 0;
        }

        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);


        return info.Exp - GetTotalExpByActorIdAndType(actorId, type, info.Rank);
    }

    /// <summary>
    /// 升一级所需消耗
    /// </summary>
    public int GetRankUpCostByActorIdAndType(int actorId, WeaponType type)
    {
        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        if (type == WeaponType.SpecialWeapon)
        {
            return NGlobal.SysWeaponRankConsumeList.GetCostByItemIdAndQuality(info.ItemId, info.Quality);
        }

        NDebug.LogWarning("GetRankUpConst is Only SpecialWeapon");

        return 0;
    }

    public int GetRankUpCostByExp(int exp)
    {
        // Rounded up so any fraction costs a whole coin: with a factor of 0.4, exp 250 costs 100
        // and exp 251 costs 101.
        int cost = Mathf.CeilToInt(exp  * m_rankGoldFactorByExp);

        return cost;
    }

    /// <summary>
    /// 品质升级所需消耗
    /// </summary>
    public int GetQualityUpCostByActorIdAndType(int actorId, WeaponType type)
    {
        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        if (null == info)
        {
            return 0;
        }

        // Returns 0 when the slot has no item.
        return NGlobal.SysWeaponQualityConsumeList.GetCostByItemIdAndQuality(info.ItemId, info.Quality);
    }

    /// <summary>
    /// Returns null when the slot has no item, which callers must handle.
    /// </summary>
    public ArrayList GetQualityUpItemByActorIdAndType(int actorId, WeaponType type)
    {
        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        if (null == info)
        {
            return null;
        }

        return NGlobal.SysWeaponQualityConsumeList.GetConsumeByItemIdAndQuality(info.ItemId, info.Quality);
    }

    /// <summary>
    /// 计算当前阶级的等级上限
    /// </summary>
    public int GetMaxLevelByActorIdAndType(int actorId, WeaponType type)
    {
        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        if (null == info)
        {
            return 0;
        }

        return NGlobal.SysWeaponQualityAndLevelMaxList.GetMaxLevelByActorIdAndItemIdAndQuality(actorId, info.ItemId, info.Quality);
    }

    /// <summary>
    /// Items needed for the next star, looked up by the current star.
    /// </summary>
    public ArrayList GetStarUpItemByActorIdAndType(int actorId, WeaponType type)
    {
        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        if (null == info)
        {
            return null;
        }

        return NGlobal.SysWeaponStarConsumeList.GetConsumeItemListByItemIdAndStar(info.ItemId, info.Star);
    }



    /// <summary>
    /// 根据持有的金币或材料计算可提升到的最高等级
    /// </summary>
    public int GetRankUpMaxLevelByActorIdAndType(int actorId, WeaponType type)
    {
        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        if (null == info)
        {
            return 0;
        }

        int maxLevel = GetMaxLevelByActorIdAndType(actorId, type);

        PlayerInfo playerInfo = NGlobal.MGame.playerInfo;

        maxLevel = Mathf.Min(maxLevel, playerInfo.Level);

        int canUpLevel = maxLevel;

        if (type == WeaponType.SpecialWeapon)
        {
            int needGold = 0;

            // Running gold total per level from the current rank. With rank 5, a cost of 100 and
            // 250 gold, the total passes 250 at i = 7 and 7 is returned.
            for (int i = info.Rank; i <= maxLevel; ++i)
            {
                needGold += GetRankUpCostByActorIdAndType(actorId, type);

                if (needGold > playerInfo.Gold)
                {
                    canUpLevel = i;

                    break;
                }
            }
        }
        else
        {
            // Pools the exp of every owned material of this slot's type as count times
            // ConsumeValue.
            NDataStuffPackage package = NGlobal.MGame.StuffInfoPackage;

            ArrayList itemIds = NGlobal.SysItemInfoList.GetWeaponItemsByType(type);

            int totalExp = 0;
            for (int i = 0; i < itemIds.Count; ++i)
            {
                int itemId = (int)itemIds[i];

                if (package.IsExistItem(itemId))
                {
                    NSysItemInfo itemInfo = NGlobal.SysItemInfoList[itemId];

                    totalExp += package.ItemCount(itemId) * itemInfo.ConsumeValue;
                }
            }

            // Stops at the first level whose cumulative exp cost exceeds the pool. With Exp 500, a
            // pool of 1000 and totals of 1200 and 1600 at ranks 11 and 12, rank 12 needs 1100, so
            // 11 is returned.
            for (int i = info.Rank + 1; i <= maxLevel; ++i)
            {
                int upCost = GetTotalExpByActorIdAndType(actorId, type, i) - info.Exp;

                if (totalExp < upCost)
                {
                    canUpLevel = i - 1;
                    break;
                }
            }
        }

        return canUpLevel;
    }

    /// <summary>
    /// Gold to reach GetRankUpMaxLevelByActorIdAndType: per-level cost times levels for the special
    /// weapon, or the gold factor applied to the exp of the chosen materials for other slots.
    /// </summary>
    public int GetRankUpMaxCostByActorIdAndType(int actorId, WeaponType type)
    {
        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        if (null == info)
        {
            return 0;
        }

        int upLevel = GetRankUpMaxLevelByActorIdAndType(actorId, type);

        int cost = 0;

        if (type == WeaponType.SpecialWeapon)
        {
            // Every level costs the same, so this equals (upLevel − Rank) × per-level cost.
            for (int i = info.Rank + 1; i <= upLevel; ++i)
            {
                cost += GetRankUpCostByActorIdAndType(actorId, type);
            }
        }
        else
        {
            ArrayList itemIds = new ArrayList();
            ArrayList itemCounts = new ArrayList();

            GetRankUpMaxConsumeItemsByActorIdAndType(actorId, type, itemIds, itemCounts);


            int totalExp = 0;

            for (int i = 0; i < itemIds.Count; ++i)
            {
                int itemId = (int)itemIds[i];

                int count = (int)itemCounts[i];

                NSysItemInfo itemInfo = NGlobal.SysItemInfoList[itemId];

                totalExp += itemInfo.ConsumeValue * count;
            }

            cost = GetRankUpCostByExp(totalExp);
        }

        return cost;
    }

    /// <summary>
    /// 到最高等级一共要提供武器的经验值
    /// </summary>
    public void GetRankUpMaxConsumeItemsByActorIdAndType(int actorId, WeaponType type, ArrayList itemIds, ArrayList itemCounts)
    {
        itemIds.Clear();
        itemCounts.Clear();

        if (type == WeaponType.SpecialWeapon)
        {
            return;
        }

        int upLevel = GetRankUpMaxLevelByActorIdAndType(actorId, type);

        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        int totalExp = GetTotalExpByActorIdAndType(actorId, type, upLevel) - info.Exp;

        NDataStuffPackage package = NGlobal.MGame.StuffInfoPackage;

        ArrayList weaponItemIds = NGlobal.SysItemInfoList.GetWeaponItemsByType(type);

        for (int i = 0; i < weaponItemIds.Count && totalExp > 0; ++i)
        {
            int itemId = (int) weaponItemIds[i];

            if (package.IsExistItem(itemId))
            {
                NSysItemInfo itemInfo = NGlobal.SysItemInfoList[itemId];

                int count = package.ItemCount(itemId);

                int expValue = itemInfo.ConsumeValue;

                // Rounded up so the last item covers any remainder: 250 exp with items worth 100
                // needs 3, leaving totalExp at −50, which ends the loop.
                int needCount = Mathf.CeilToInt(totalExp * 1.0f / expValue);

                // Never takes more than the player owns; the shortfall passes on to the next
                // material.
                int realCount = Mathf.Min(needCount, count);

                totalExp -= expValue * realCount;

                itemIds.Add(itemId);

                itemCounts.Add(realCount);
            }
        }
    }





    /// <summary>
    /// True if any slot can gain quality or star; rank-up is not part of this check.
    /// </summary>
    public bool CanPointByActorId(int actorId)
    {
        bool isCan = false;

        if (CanQualityUpByActorId(actorId) || CanStarUpByActorId(actorId))
        {
            isCan = true;
        }

        return isCan;
    }

    public bool CanRankUpByActorId(int actorId)
    {
        bool isCanUpRank = false;

        for (int i = (int)WeaponType.SpecialWeapon; i < (int)WeaponType.Max; ++i)
        {
            if (CanRankUpByActorIdAndType(actorId, (WeaponType)i))
            {
                isCanUpRank = true;

                break;
            }
        }

        return isCanUpRank;
    }

    /// <summary>
    /// Rank can rise only while below the quality's level cap and below the player's level.
    /// </summary>
    public bool CanRankUpByActorIdAndType(int actorId, WeaponType type)
    {
        bool isCanUpRank = false;

        if (IsRankStageByActorIdAndType(actorId, type))
        {
            WeaponItem weaponInfo = GetWeaponItemByActorIdAndType(actorId, type);

            if (null == weaponInfo)
            {
                return false;
            }

            PlayerInfo playerInfo = NGlobal.MGame.playerInfo;

            if (playerInfo.Level <= weaponInfo.Rank)
            {
                isCanUpRank = false;
            }
            else
            {
                isCanUpRank = true;
            }
        }

        return isCanUpRank;
    }

    /// <summary>
    /// True as soon as one slot can gain quality.
    /// </summary>
    public bool CanQualityUpByActorId(int actorId)
    {
        bool isCanUpQuality = false;

        for (int i = (int)WeaponType.SpecialWeapon; i < (int)WeaponType.Max; ++i)
        {
            if (CanQualityUpByActorIdAndType(actorId, (WeaponType)i))
            {
                isCanUpQuality = true;

                break;
            }
        }

        return isCanUpQuality;
    }

    /// <summary>
    /// 只需判断是否有消耗道具就可以了
    /// </summary>
    public bool CanQualityUpByActorIdAndType(int actorId, WeaponType type)
    {
        if (IsQualityStageByActorIdAndType(actorId, type))
        {
            WeaponItem weaponInfo = GetWeaponItemByActorIdAndType(actorId, type);

            if (null == weaponInfo)
            {
                return false;
            }

            ArrayList consumeInfos = NGlobal.SysWeaponQualityConsumeList.GetConsumeByItemIdAndQuality(weaponInfo.ItemId, weaponInfo.Quality);

            if (null == consumeInfos)
            {
                return false;
            }

            if (MeetConsumeItems(consumeInfos))
            {
                return true;
            }
        }
                             
        return false;
    }

    /// <summary>
    /// Each required item's count comes from the Lua function GetRewardItemCurrentCount. Any
    /// shortfall, or a result that is not a single value, fails the check; an empty list passes.
    /// </summary>
    private bool MeetConsumeItems(ArrayList consumeInfos)
    {
        bool canUp = true;

        for (int i = 0; i < consumeInfos.Count; ++i)
        {
            NRewardItemData info = consumeInfos[i] as NRewardItemData;

            object[] rets = LuaScriptMgr.Instance.CallLuaFunction("GetRewardItemCurrentCount", info);
            if (rets.Length == 1)
            {
                int count = Convert.ToInt32(rets[0]);

                if (count < info.AwardCount)
                {
                    canUp = false;

                    break;
                }
            }
            else
            {
                canUp = false;

                break;
            }
        }


        return canUp;
    }

    /// <summary>
    /// 是否能晋升星级
    /// </summary>
    public bool CanStarUpByActorId(int actorId)
    {
        bool isCanUpStar = false;

        for (int i = (int)WeaponType.SpecialWeapon; i < (int)WeaponType.Max; ++i)
        {
            if (CanStarUpByActorIdAndType(actorId, (WeaponType)i))
            {
                isCanUpStar = true;

                break;
            }
        }

        return isCanUpStar;
    }

    /// <summary>
    /// Needs a consume entry for the current star and all its items held; when the star table has
    /// no entry the answer is false.
    /// </summary>
    public bool CanStarUpByActorIdAndType(int actorId, WeaponType type)
    {
        bool canUp = false;
        WeaponItem weaponInfo = GetWeaponItemByActorIdAndType(actorId, type);

        if (null != weaponInfo)
        {
            ArrayList consumeInfos = NGlobal.SysWeaponStarConsumeList.GetConsumeItemListByItemIdAndStar(weaponInfo.ItemId, weaponInfo.Star);

            if (null != consumeInfos && MeetConsumeItems(consumeInfos))
            {
                canUp = true;
            }
        }

        return canUp;
    }

    /// <summary>
    /// rank是否尚未达到当前品质的上限
    /// </summary>
    public bool IsRankStageByActorIdAndType(int actorId, WeaponType type)
    {
        // Uses info without a null check, so the actor must have a weapon config for this type.
        WeaponItem info = GetWeaponItemByActorIdAndType(actorId, type);

        int max = NGlobal.SysWeaponQualityAndLevelMaxList.GetMaxLevelByActorIdAndItemIdAndQuality(actorId, info.ItemId, info.Quality);


        return info.Rank < max;
    }

    /// <summary>
    /// rank是否已经进入极限
    /// </summary>
    public bool IsQualityStageByActorIdAndType(int actorId, WeaponType type)
    {
        return !IsRankStageByActorIdAndType(actorId, type);
    }

    /// <summary>
    /// Scans the item table once for the first item with consume type ECT_Weapon_Quan and caches
    /// its id. If none exists the field stays 0 and every call scans again.
    /// </summary>
    public int GetWeaponQuanItemId()
    {
        if (0 != m_weaponQuanItemId)
        {
            return m_weaponQuanItemId;
        }

        List<NSysItemInfo> infos = NGlobal.SysItemInfoList.ElementList;

        for (int i = 0; i < infos.Count; ++i)
        {
            NSysItemInfo info = infos[i];

            if (info.ConsumeType == EConsumeType.ECT_Weapon_Quan)
            {
                m_weaponQuanItemId = info.ID;

                break;
            }
        }

        return m_weaponQuanItemId;
    }

    public int GetWeaponQuanCount()
    {
        int itemId = GetWeaponQuanItemId();

        return NGlobal.MGame.StuffInfoPackage.ItemCount(itemId);
    }

    /// <summary>
    /// 快速阶级提升
    /// </summary>
    public void RequestWeaponQuickRankUp(int actorId, WeaponType type, LuaInterface.LuaFunction callback)
    {
        if (!CanRankUpByActorIdAndType(actorId, type))
        {
            callback.Call(false);

            return;
        }

        WeaponItem weaponInfo = GetWeaponItemByActorIdAndType(actorId, type);

        NRequest.WeaponQuickRankUp(actorId, weaponInfo.ItemId, (WeaponQuickRankUpResponse response) =>
        {
            NDebug.LogWarning("quick rank up : {0}", response);

            // Writing the server's item back keeps later local checks and cost queries in step
            // with the server.
            UpdateWeaponInfo(actorId, type, response.WeaponInfo);

            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);

            callback.Call(true);
        });
    }

    /// <summary>
    /// 武器使用武器提升阶级
    /// </summary>
    public void RequestWeaponRankUpBySpecialWeapon(int actorId, WeaponType type, LuaInterface.LuaFunction callback)
    {
        if (!CanRankUpByActorIdAndType(actorId, type))
        {
            callback.Call(false);

            return;
        }

        WeaponItem weaponInfo = GetWeaponItemByActorIdAndType(actorId, type);

        // The null consume list means no materials are offered, matching the special weapon's
        // gold-based levelling.
        NRequest.WeaponRankUp(actorId, weaponInfo.ItemId, null, (WeaponRankUpResponse response) =>
        {
            NDebug.LogWarning("special weapon rank up : {0}", response);

            UpdateWeaponInfo(actorId, type, response.WeaponInfo);

            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);

            callback.Call(true);
        });
    }

    /// <summary>
    /// 神兵 苍口 使用材料 提升阶级
    /// </summary>
    public void RequestWeaponRankUpByOthers(int actorId, WeaponType type, ArrayList itemIds, ArrayList itemCounts, LuaInterface.LuaFunction callback)
    {
        if (!CanRankUpByActorIdAndType(actorId, type))
        {
            callback.Call(false);

            return;
        }

        // Id and count lists are paired by index; entries past the shorter list are ignored.
        if (itemIds.Count < 0 || itemCounts.Count < 0)
        {
            callback.Call(false);

            return;
        }

        WeaponItem weaponInfo = GetWeaponItemByActorIdAndType(actorId, type);

        List<CommonItem> consumeItems = new List<CommonItem>();

        for (int i = 0; i < itemIds.Count && i < itemCounts.Count; ++i)
        {
            CommonItem.Builder builder = CommonItem.CreateBuilder();

            builder.AwardType = CommonAwardType.CAT_Item;
            // Convert accepts any boxed numeric type the Lua side puts in the lists, where a
            // direct int cast would throw.
            builder.StuffItemId = Convert.ToInt32(itemIds[i]);
            builder.StuffItemCount = Convert.ToInt32(itemCounts[i]);
            consumeItems.Add(builder.Build());
        }

        NRequest.WeaponRankUp(actorId, weaponInfo.ItemId, consumeItems, (WeaponRankUpResponse response) =>
        {
            NDebug.LogWarning("other weapon rank up : {0}", response);

            UpdateWeaponInfo(actorId, type, response.WeaponInfo);

            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);


            callback.Call(true);
        });
    }

    public void RequestWeaponQualityUp(int actorId, WeaponType type, LuaInterface.LuaFunction callback)
    {
        if (!CanQualityUpByActorIdAndType(actorId, type))
        {
            callback.Call(false);

            return;
        }

        WeaponItem weaponInfo = GetWeaponItemByActorIdAndType(actorId, type);

        NRequest.WeaponQualityUp(actorId, weaponInfo.ItemId, (WeaponQualityUpResponse response) =>
        {
            NDebug.LogWarning("quick up : {0}", response);

            UpdateWeaponInfo(actorId, type, response.WeaponInfo);

            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);

            callback.Call(true);
        });
    }

    public void RequestStarUp(int actorId, WeaponType type, LuaInterface.LuaFunction callback)
    {
        if (!CanStarUpByActorIdAndType(actorId, type))
        {
            callback.Call(false);

            return;
        }

        WeaponItem weaponInfo = GetWeaponItemByActorIdAndType(actorId, type);

        NRequest.WeaponStarUp(actorId, weaponInfo.ItemId, (WeaponStarUpResponse response) =>
        {
            NDebug.LogWarning("star up : {0}", response);

            UpdateWeaponInfo(actorId, type, response.WeaponInfo);

            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);

            callback.Call(true);
        });
    }

    /// <summary>
    /// Runs no local check before sending; the response replaces the whole stuff inventory rather
    /// than any weapon item.
    /// </summary>
    public void RequestItemExchange(int type, int exchangeId,LuaInterface.LuaFunction callback)
    {
        NRequest.ItemExchange(type, exchangeId, (ItemExchangeResponse response) =>
        {
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfoList);

            callback.Call(true);
        });
    }
}
