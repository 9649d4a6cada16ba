/*
 * Keeps the player's talent records keyed by static talent id, joins them with static talent and
 * per-quality attribute tables, and answers lookups, upgrade checks and damage multipliers from
 * them. SetData replaces the player records, rebuilds the id-to-quality attribute lookup and then
 * recomputes the guide-interface flag; ReplacePlayerTalentInfo swaps one record and recomputes the
 * flag too. GetValue gathers one talent's player record, static row, current-quality attribute row
 * and prerequisite rows, which the level-up and quality-up checks consume. The flag is true when
 * an unlocked talent of the requested subtypes can level up or raise quality. DamageRatioByTalent
 * reads talent dictionaries from the two actors, not this package's records.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using com.norbelio.common.proto.client;


/// <summary>
/// 天赋数据包
/// </summary>
public class NDataTalentPackage : NDataPackage
{
    /// <summary>
    /// Cached result of the last ToGuideInterface pass; IsDirtyToGuideInterface returns it without
    /// recomputing.
    /// </summary>
    private bool m_bDirtyToGuideInterface;

    /// <summary>
    /// Player talent records keyed by SysTalentId; SetData replaces the whole dictionary, while
    /// ReplacePlayerTalentInfo only overwrites keys that already exist.
    /// </summary>
    private Dictionary<int , PlayerTalentInfo0> m_pPlayerTalentInfoDict = new Dictionary<int , PlayerTalentInfo0>();
    /// <summary>
    /// Maps each static talent id to a map from quality to that talent's attribute row; rebuilt in
    /// SetData.
    /// </summary>
    private Dictionary<int , Dictionary<int, NSysTalentAttrInfo>> m_pSysTalentAttrInfoDict = new Dictionary<int, Dictionary<int, NSysTalentAttrInfo>>();
    /// <summary>
    /// CanTalentQualityUp refuses a quality-up when the player's quality equals this value.
    /// </summary>
    private int m_iMaxQuality = 43;

    public NDataTalentPackage()
    {

    }

    protected override void RequestData()
    {

    }

    public override void SetData( object pData )
    {
        base.SetData(pData);

        // pData must be a List<PlayerTalentInfo0>; each SysTalentId becomes a key, and a repeated
        // id makes ToDictionary throw ArgumentException.
        List<PlayerTalentInfo0> list = pData as List<PlayerTalentInfo0>;
        m_pPlayerTalentInfoDict = list.Select(info => new { key = info.SysTalentId, value = info })
            .ToDictionary(x => x.key, x => x.value);

        // Builds, for every static talent, a quality-to-attribute lookup from the rows sharing its
        // AttributeType. The lookup is cleared first, so SetData may run again on the same
        // instance.
        m_pSysTalentAttrInfoDict.Clear();
        foreach (NSysTalentInfo info in NGlobal.SysTalentInfoList.ElementList)
        {
            // Rows are fetched by the talent's AttributeType string, so talents sharing a type get
            // identical quality maps.
            ArrayList list0 = GetSysTalentAttrInfoByType(info.AttributeType);
            // Each row is keyed by its Quality; two rows with the same quality for one type make
            // ToDictionary throw.
            Dictionary<int, NSysTalentAttrInfo> dict = list0.ToArray()
                .Select(item => new { t0 = item, t1 = item as NSysTalentAttrInfo })
                .Select(a => new { key = a.t1.Quality, value = a.t1 })
                .ToDictionary(x => x.key, x => x.value);
            // Add throws if two static talents carry the same SysTalentID.
            m_pSysTalentAttrInfoDict.Add(info.SysTalentID, dict);
        }

        // Both subtypes are rechecked because every record may have changed.
        RefreshTalentData(true, true);
    }

    /// <summary>
    /// 天赋类型得到所有天赋数据
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public ArrayList GetAllPlayerTalentInfoByType(int type)
    {
        // Result order follows the dictionary's enumeration, not Seq; a type with no records
        // yields an empty list.
        ArrayList list = new ArrayList();
        foreach (KeyValuePair<int , PlayerTalentInfo0> pair in m_pPlayerTalentInfoDict)
        {
            PlayerTalentInfo0 info = pair.Value;
            if (info.SubType == type)
            {
                list.Add(info);
            }
        }

        return list;
    }

    /// <summary>
    /// 天赋属性静态数据通过id、品质 得到
    /// </summary>
    /// <param name="sysTalentId"></param>
    /// <param name="quality"></param>
    /// <returns></returns>
    public NSysTalentAttrInfo GetSysTalentAttrBySysTalentIdAndQuality(int sysTalentId, int quality)
    {
        // Returns null when either the talent id or the quality is missing, without logging,
        // unlike GetPlayerTalentInfoBySysTalentID.
        if (m_pSysTalentAttrInfoDict.ContainsKey(sysTalentId))
        {
            Dictionary<int, NSysTalentAttrInfo> tempDict = m_pSysTalentAttrInfoDict[sysTalentId];
            if (tempDict.ContainsKey(quality))
            {
                return tempDict[quality];
            }
            else
            {
                return null;
            }
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 天赋通过sysTalentId 得到PlayerTalentInfo
    /// </summary>
    /// <param name="iSysTalentID"></param>
    /// <returns></returns>
    public PlayerTalentInfo0 GetPlayerTalentInfoBySysTalentID( int iSysTalentID )
    {
        // A missing id logs an error and returns null, so callers must check the result.
        if( m_pPlayerTalentInfoDict.ContainsKey( iSysTalentID ) )
        {
            return m_pPlayerTalentInfoDict[iSysTalentID];
        }
        else
        {
            NDebug.LogError("SysTalentID {0} does not in m_pPlayerTalentInfoDict!", iSysTalentID);
            return null;
        }
    }

    /// <summary>
    /// 得到sysTalentInfo
    /// </summary>
    /// <param name="iIndex"></param>
    /// <param name="iType"></param>
    /// <returns></returns>
    public NSysTalentInfo GetSysTalentInfoByIndexAndType( int iIndex , int iType)
    {
        // Only attack and defence subtypes are resolved; any other type returns null without a
        // log.
        if( (int)ETalentSubType.ETST_Attack == iType)
        {
            if( NGlobal.SysTalentInfoList.AttackSysTalentInfoList.Count > iIndex )
            {
                return NGlobal.SysTalentInfoList.AttackSysTalentInfoList[iIndex];
            }
            else
            {
                NDebug.LogError("Index {0} is bigger than AttackSysTalentInfoList Length!", iIndex);
                return null;
            }
        }
        else if ( (int)ETalentSubType.ETST_Defence == iType )
        {
            if ( NGlobal.SysTalentInfoList.DefenceSysTalentInfoList.Count > iIndex)
            {
                return NGlobal.SysTalentInfoList.DefenceSysTalentInfoList[iIndex];
            }
            else
            {
                NDebug.LogError("Index {0} is bigger than DefenceSysTalentInfoList Length!", iIndex);
                return null;
            }
        }

        return null;
    } 

    public ArrayList GetSysTalentAttrInfoByType( string sType )
    {
        // Delegates to the global attribute table; SetData relies on it to build the per-talent
        // quality maps.
        return NGlobal.SysTalentAttrInfoList.GetSysTalentAttrInfoByType(sType);
    }

    /// <summary>
    /// 取代旧的PlayerTalentInfo
    /// </summary>
    /// <param name="pInfo"></param>
    public void ReplacePlayerTalentInfo( PlayerTalentInfo0 pInfo )
    {
        // Calls made before SetData has stored data are dropped with only a log line.
        if( null == m_pData )
        {
            NDebug.Log("ReplacePlayerTalentInfo m_pData is null!");
            return;
        }

        // Only known ids are replaced; an unknown id is logged and not added, yet the guide flag
        // is still recomputed below.
        if (m_pPlayerTalentInfoDict.ContainsKey(pInfo.SysTalentId))
        {
            m_pPlayerTalentInfoDict[pInfo.SysTalentId] = pInfo;
        }
        else
        {
            NDebug.LogError("SysTalent Id {0} does not exist in m_pPlayerTalentInfoDict", pInfo.SysTalentId);
        }

        RefreshTalentData(true, true);
    }

    /// <summary>
    /// 得到品质不低于指定品质的天赋个数
    /// </summary>
    /// <param name="iQuality"></param>
    /// <returns></returns>
    public int GetTalentCountByQuality(int iQuality)
    {
        // Counts records with quality at or above iQuality; e.g. qualities 2, 3 and 5 with
        // iQuality 3 give 2.
        var list = m_pPlayerTalentInfoDict.Values
            .Where(info => iQuality <= info.Quality);

        return list.Count();
    }

    /// <summary>
    /// 天赋系统：攻击加成
    /// </summary>
    /// <param name="pFrom"></param>
    /// <param name="pTo"></param>
    /// <returns></returns>
    public float DamageRatioByTalent(NActor pFrom, NActor pTo)
    {
        // Starts neutral; later steps multiply by (1 + attacker value) for bonuses and divide by
        // (1 + defender value) for resistances.
        float fRatio = 1.0f;

        EGameType enumGameType = NGlobal.MBattleField.BattleFieldState.GameType;

        Dictionary<int, PlayerTalentInfo0> pDtFrom = null;
        // A non-hero actor keeps a null dictionary, so GetTalentValue returns 0 and that actor's
        // factors stay at 1.
        if (null != pFrom && pFrom is NActorHero)
        {
            pDtFrom = (pFrom as NActorHero).TalentInfoDict;
        }

        Dictionary<int, PlayerTalentInfo0> pDtTo = null;
        if (null != pTo && pTo is NActorHero)
        {
            pDtTo = (pTo as NActorHero).TalentInfoDict;
        }

        // Bitwise test: the class matchup applies whenever the game type shares a bit with
        // EGT_PVP, while the switch below matches exact values.
        if ((enumGameType & EGameType.EGT_PVP) > 0)
        {
            NActorHero pActorHeroFrom = pFrom as NActorHero;
            NActorHero pActorHeroTo = pTo as NActorHero;
            // Here a non-hero on either side returns 1 at once, skipping the game-type and general
            // factors as well.
            if (pActorHeroFrom == null || pActorHeroTo == null)
            {
                return fRatio;
            }

            EClassType enumClassTypeFrom = pActorHeroFrom.HeroInfo.ClassType;
            EClassType enumClassTypeTo = pActorHeroTo.HeroInfo.ClassType;

            // 远程打近战
            if (enumClassTypeFrom == EClassType.ECT_Remote && enumClassTypeTo == EClassType.ECT_Melee)
            {
                // Attacker-side matchups raise damage; e.g. a talent value of 0.2 gives a ratio of
                // 1.2.
                fRatio = 1.0f + GetTalentValue(890003, pDtFrom);
            }
            // 辅助和法师打远程
            else if ((enumClassTypeFrom == EClassType.ECT_Assist || enumClassTypeFrom == EClassType.ECT_Magic)
                && enumClassTypeTo == EClassType.ECT_Remote)
            {
                fRatio = 1.0f + GetTalentValue(890004, pDtFrom);
            }
            // 近战打辅助和法师
            else if (enumClassTypeFrom == EClassType.ECT_Melee
                && (enumClassTypeTo == EClassType.ECT_Assist || enumClassTypeTo == EClassType.ECT_Magic))
            {
                fRatio = 1.0f + GetTalentValue(890005, pDtFrom);
            }
            // 远程被近战打
            else if (enumClassTypeFrom == EClassType.ECT_Melee && enumClassTypeTo == EClassType.ECT_Remote)
            {
                // Defender-side matchups reduce damage; e.g. a talent value of 0.25 gives 1 / 1.25
                // = 0.8.
                fRatio = 1.0f / (1.0f + GetTalentValue(890013, pDtTo));
            }
            // 辅助和法师被远程打
            else if (enumClassTypeFrom == EClassType.ECT_Remote && (enumClassTypeTo == EClassType.ECT_Assist || enumClassTypeTo == EClassType.ECT_Magic))
            {
                fRatio = 1.0f / (1.0f + GetTalentValue(890014, pDtTo));
            }
            // 近战被辅助和法师打
            else if ((enumClassTypeFrom == EClassType.ECT_Assist || enumClassTypeFrom == EClassType.ECT_Magic)
                && enumClassTypeTo == EClassType.ECT_Melee)
            {
                fRatio = 1.0f / (1.0f + GetTalentValue(890015, pDtTo));
            }
        }

		// The game-type factor multiplies the matchup ratio; e.g. PVP with matchup 1.2, attacker
		// value 0.1 and defender value 0.1 keeps 1.2 * 1.1 / 1.1 = 1.2. Other game types add no
		// factor here.
		switch( enumGameType )
		{
		case EGameType.EGT_GodRoad:
			//【PVP所有天赋协议】攻击神殿怪物 （伤害 + ）
			fRatio = fRatio * (1.0f + GetTalentValue(890006, pDtFrom))/ (1.0f + GetTalentValue(890016, pDtTo));
			break;
			
		case EGameType.EGT_Cloister:
			//【PVP所有天赋协议】攻击副本boss（伤害+）
			fRatio = fRatio * (1.0f + GetTalentValue(890007, pDtFrom))/ (1.0f + GetTalentValue(890017, pDtTo));
			break;
			
		case EGameType.EGT_PVP:
        case EGameType.EGT_MPVP:
        case EGameType.EGT_APVP:
			//【PVP所有天赋协议】攻击PVP（伤害+）
			fRatio = fRatio * (1.0f + GetTalentValue(890008, pDtFrom))/ (1.0f + GetTalentValue(890018, pDtTo));
			break;
		}

		// 天赋：降低攻击伤害/降低受到伤害
		fRatio *= 1.0f + GetTalentValue( 890009, pDtFrom );
		fRatio *= 1.0f / ( 1.0f + GetTalentValue( 890019, pDtTo ) );

        return fRatio;
    }

    private float GetTalentValue( int iTalentID , Dictionary<int, PlayerTalentInfo0> pDict )
    {
        // A null dictionary means the actor has no talents, so 0 is returned without a warning.
        if( null == pDict ) return 0f;

        // Reads the record's first value via GetValue(0).
        if( pDict.ContainsKey( iTalentID ) ) return pDict[iTalentID].GetValue(0);
            
        NDebug.LogWarning("talent info has no id : {0}", iTalentID );
        
        return 0f;
    }

    /// <summary>
    /// 指引界面提示
    /// </summary>
    /// <returns></returns>
    public bool IsDirtyToGuideInterface()
    {
        // The cached flag changes only when SetData, ReplacePlayerTalentInfo or IsDirtyToLobbyMenu
        // recompute it.
        return m_bDirtyToGuideInterface;
    }

    public bool IsDirtyToLobbyMenu( bool bDirtyAttack , bool bDirtyDefence )
    {
        // Recomputes using only the requested subtypes; passing false for both skips attack and
        // defence records, leaving only other subtypes to be checked.
        RefreshTalentData(bDirtyAttack, bDirtyDefence);
        return m_bDirtyToGuideInterface;
    }

    /// <summary>
    /// 指示该天赋是否可升级
    /// </summary>
    /// <param name="iSysTalentID"></param>
    /// <returns></returns>
    public bool IsDirtyToLevelUp( int iSysTalentID )
    {
        // Unlike the guide pass, no unlock check is made; GetValue throws if the id has no record.
        PlayerTalentInfo0 pPlayerTalentInfo = null;
        NSysTalentInfo pSysTalentInfo = null;
        NSysTalentAttrInfo pSysTalentAttrInfo = null;
        NSysTalentInfo[] pPreSysTalentInfos = null;

        GetValue(iSysTalentID, out pPlayerTalentInfo, out pSysTalentInfo, out pSysTalentAttrInfo, out pPreSysTalentInfos);

        return CanTalentLevelUp(pPlayerTalentInfo, pSysTalentInfo, pSysTalentAttrInfo, pPreSysTalentInfos);
    }

    /// <summary>
    /// 指示该天赋是否可提品
    /// </summary>
    public bool IsDirtyToQualityUp(int iSysTalentID)
    {
        PlayerTalentInfo0 pPlayerTalentInfo = null;
        NSysTalentInfo pSysTalentInfo = null;
        NSysTalentAttrInfo pSysTalentAttrInfo = null;
        NSysTalentInfo[] pPreSysTalentInfos = null;

        GetValue(iSysTalentID, out pPlayerTalentInfo, out pSysTalentInfo, out pSysTalentAttrInfo, out pPreSysTalentInfos);

        return CanTalentQualityUp(pPlayerTalentInfo, pSysTalentInfo, pSysTalentAttrInfo, pPreSysTalentInfos);
    }

    private void RefreshTalentData( bool bDirtyAttack , bool bDirtyDefence )
    {
        // Recomputing the guide flag is the only refresh step.
        ToGuideInterface(bDirtyAttack,bDirtyDefence);
    }

    private void GetValue( int iSysTalentID ,
        out PlayerTalentInfo0 pPlayerTalentInfo , 
        out NSysTalentInfo pSysTalentInfo , 
        out NSysTalentAttrInfo pSysTalentAttrInfo , 
        out NSysTalentInfo[] pPreSysTalentInfos )
    {
        // These indexers throw KeyNotFoundException unless the id has a record, its static
        // attribute map exists, and that map holds the record's current quality.
        pPlayerTalentInfo = m_pPlayerTalentInfoDict[iSysTalentID];
        Dictionary<int, NSysTalentAttrInfo> dict = m_pSysTalentAttrInfoDict[pPlayerTalentInfo.SysTalentId];
        pSysTalentAttrInfo = dict[pPlayerTalentInfo.Quality];

        // Seq indexes the attack or defence list chosen by the record's SubType.
        pSysTalentInfo = (int)ETalentSubType.ETST_Attack == pPlayerTalentInfo.SubType ?
             NGlobal.SysTalentInfoList.AttackSysTalentInfoList[pPlayerTalentInfo.Seq]
             : NGlobal.SysTalentInfoList.DefenceSysTalentInfoList[pPlayerTalentInfo.Seq];

        ETalentSubType eType = pSysTalentInfo.Type;
        // Negative prerequisite indexes are dropped; the rest index the list matching the static
        // row's Type.
        pPreSysTalentInfos = pSysTalentInfo.PreTalentIndexes.Where(index => index >= 0)
            .Select(index => ETalentSubType.ETST_Attack == eType ?
                 NGlobal.SysTalentInfoList.AttackSysTalentInfoList[index]
                 : NGlobal.SysTalentInfoList.DefenceSysTalentInfoList[index]).ToArray();
    }

    private void ToGuideInterface( bool bDirtyAttack , bool bDirtyDefence )
    {
        foreach( KeyValuePair<int , PlayerTalentInfo0> pair in m_pPlayerTalentInfoDict )
        {
            // Records of a subtype whose flag is false are skipped; records of other subtypes are
            // always checked.
            if ( ( (int)ETalentSubType.ETST_Attack == pair.Value.SubType && !bDirtyAttack )
                || ((int)ETalentSubType.ETST_Defence == pair.Value.SubType && !bDirtyDefence) )
            {
                continue;
            }

            PlayerTalentInfo0 pPlayerTalentInfo = null;
            NSysTalentInfo pSysTalentInfo = null;
            NSysTalentAttrInfo pSysTalentAttrInfo = null;
            NSysTalentInfo[] pPreSysTalentInfos = null;

            GetValue(pair.Key, out pPlayerTalentInfo, out pSysTalentInfo, out pSysTalentAttrInfo, out pPreSysTalentInfos);

            if (CanTalentUnlock(pSysTalentInfo))
            {
                if (CanTalentLevelUp(pPlayerTalentInfo, pSysTalentInfo, pSysTalentAttrInfo, pPreSysTalentInfos)
                    || CanTalentQualityUp(pPlayerTalentInfo, pSysTalentInfo, pSysTalentAttrInfo, pPreSysTalentInfos) )
                {
                    // Stops at the first unlocked talent that can level up or raise quality.
                    m_bDirtyToGuideInterface = true;
                    return;
                }
            }
        }

        // Reached only when no checked talent qualifies, including when the dictionary is empty.
        m_bDirtyToGuideInterface = false;
    }

    /// <summary>
    /// 能否解锁
    /// </summary>
    /// <param name="pSysTalentInfo"></param>
    /// <returns></returns>
    private bool CanTalentUnlock(NSysTalentInfo pSysTalentInfo)
    {
        // A talent unlocks once the team level reaches the static TeamLevel; e.g. level 20 against
        // TeamLevel 20 unlocks.
        return NGlobal.MGame.playerInfo.Level >= pSysTalentInfo.TeamLevel;
    }

    /// <summary>
    /// Checks, in order, the level cap of the current quality row, prerequisite qualities, upgrade
    /// items and gold; the first failure returns false.
    /// </summary>
    private bool CanTalentLevelUp( PlayerTalentInfo0 pPlayerTalentInfo , 
        NSysTalentInfo pSysTalentInfo , 
        NSysTalentAttrInfo pSysTalentAttrInfo , 
        NSysTalentInfo[] pPreSysTalentInfos )
    {
        // 天赋已经满级
        if( pPlayerTalentInfo.Rank == pSysTalentAttrInfo.Level ) 
        {
            return false;
        }

        // 前置天赋条件不满足要求
        for( int i = 0 ; i < pPreSysTalentInfos.Length ; i++ )
        {
            // Each prerequisite must have a player record, or the indexer throws.
            PlayerTalentInfo0 pPreTalentInfo = m_pPlayerTalentInfoDict[
                pPreSysTalentInfos[i].SysTalentID];

            // The required quality comes from the current quality row; e.g. a requirement of 3
            // with the prerequisite at quality 2 blocks the upgrade.
            int iQuality = pSysTalentAttrInfo.GetPreTalentAddPointQuality(
                pPreTalentInfo.SysTalentId);

            if( pPreTalentInfo.Quality < iQuality )
            {
                return false;
            }
        }

        // 天赋升级道具不足
        int iTalentItemID = 0;
        // The item id follows the static Type; any other type leaves it at 0.
        if( ETalentSubType.ETST_Attack == pSysTalentInfo.Type )
        {
            iTalentItemID = 880071;
        }
        else if( ETalentSubType.ETST_Defence == pSysTalentInfo.Type )
        {
            iTalentItemID = 880072;
        }

        int iCount = pSysTalentAttrInfo.GetLevelUpTalentPropCount(iTalentItemID);
        int iPackageCount = NGlobal.MGame.StuffInfoPackage.ItemCount(iTalentItemID);
        // A cost above the bag count blocks the upgrade; equal counts pass.
        if ( iCount > iPackageCount )
        {
            return false;
        }

        // 天赋升级钱币不足

        int iLevelUpGoldCount = pSysTalentAttrInfo.GetLevelUpGoldCount();
        int iPlayerInfoCount = NGlobal.MGame.playerInfo.Gold;
        // Gold follows the same rule: the cost may equal but not exceed the player's gold.
        if ( iLevelUpGoldCount > iPlayerInfoCount)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Quality-up needs the rank to have reached the row's Level, the very state where
    /// CanTalentLevelUp refuses; e.g. with Level 10 and rank 10, level-up is blocked but this check
    /// goes on to prerequisites, items and gold.
    /// </summary>
    private bool CanTalentQualityUp( PlayerTalentInfo0 pPlayerTalentInfo ,
        NSysTalentInfo pSysTalentInfo ,
        NSysTalentAttrInfo pSysTalentAttrInfo ,
        NSysTalentInfo[] pPreSysTalentInfos )
    {
        // 品质已达到最高
        if (pPlayerTalentInfo.Quality == m_iMaxQuality)
        {
            return false;
        }

        // 天赋揭示等级不足
        if( pPlayerTalentInfo.Rank < pSysTalentAttrInfo.Level )
        {
            return false;
        }

        // 前置天赋条件不满足要求
        for (int i = 0; i < pPreSysTalentInfos.Length; i++)
        {
            // Same prerequisite lookup as for level-up, but the required quality comes from
            // GetPreTalentAdvancedQuality.
            PlayerTalentInfo0 pPreTalentInfo = m_pPlayerTalentInfoDict[
                pPreSysTalentInfos[i].SysTalentID];

            int iQuality = pSysTalentAttrInfo.GetPreTalentAdvancedQuality(pPreTalentInfo.SysTalentId);

            if (pPreTalentInfo.Quality < iQuality)
            {
                return false;
            }
        }

        // 提品所需道具都需要查询
        int[] iPropIDs = pSysTalentAttrInfo.GetQualityUpPropIDs();
        // Every listed item must be held in the required count; an empty list passes.
        for(int i = 0 ; i < iPropIDs.Length ; i++)
        {
            int iCount = pSysTalentAttrInfo.GetQualityUpPropCount(iPropIDs[i]);
            int iPackageCount = NGlobal.MGame.StuffInfoPackage.ItemCount(iPropIDs[i]);
            if (iCount > iPackageCount)
            {
                return false;
            }
        }

        // 天赋提示钱币不足
        int iQualityUpGoldCount = pSysTalentAttrInfo.GetQualityUpGoldCount();
        int iPlayerGold = NGlobal.MGame.playerInfo.Gold;
        // The gold cost may equal but not exceed the player's gold.
        if (iQualityUpGoldCount > iPlayerGold)
        {
            return false;
        }

        return true;
    }
}
