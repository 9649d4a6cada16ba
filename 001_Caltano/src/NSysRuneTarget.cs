/*
 * Holds rune target conditions per actor, nested by quality and then condition ID, loaded from one
 * CSV. The loader creates each level on first sight and assigns the innermost entry with the
 * indexer, so a repeated actor, quality and condition triple keeps the last row instead of
 * throwing. Getters return one target or an ordered list: conditions follow
 * ConditionOne..ConditionThree order and qualities follow runeLineQuality config order. Each gap
 * is logged, and a getter returns null when it finds nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OneRuneTarget
{
    public int Condition {get; set;}
    public int Param1 { get; set; }
    public int Param2 { get; set; }
    public int AttrParam {get; set;}
}

public class OneQualityRuneTarget
{
    /// <summary>
    /// Set by the loader so warnings can name the quality.
    /// </summary>
    public int Quality { get; set; }
    /// <summary>
    /// key: condition
    /// </summary>
    public Dictionary<int, OneRuneTarget> targetForOneQuality = new Dictionary<int,OneRuneTarget>();

    /// <summary>
    /// 返回一个按顺序排好的结合
    /// </summary>
    public ArrayList GetOneQualityAllConditionRuneTarget()
    {
        // Missing conditions are logged and skipped rather than padded, so positions shift: with
        // only conditions one and three present the list has two entries. No condition at all
        // gives null.
        ArrayList ret = new ArrayList();
        for (int condition = (int)eRUNE_CONDITION.ConditionOne;
            condition <= (int)eRUNE_CONDITION.ConditionThree; ++condition)
        {
            if(targetForOneQuality.ContainsKey(condition))
            {
                ret.Add(targetForOneQuality[condition]);
            }
            else
            {
                // 表中没有相应任务条件 策划说这是正常现象 所以打一个warning
                NDebug.LogWarning(string.Format("Can't find condition {0} in quality {1}", condition, Quality));
            }
        }

        if(ret.Count == 0) 
        { 
            return null;
        }
        return ret;
    }

    /// <summary>
    /// 该英雄该品质下，条件Id为condition的符文任务
    /// </summary>
    public OneRuneTarget GetOneConditionRuneTarget(int condition)
    {
        if(targetForOneQuality.ContainsKey(condition))
        {
            return targetForOneQuality[condition];
        }
        return null;
    }
}

public class OneHeroRuneTarget
{
    public int ActorId { get; set; }
    /// <summary>
    /// key: quality
    /// </summary>
    public Dictionary<int, OneQualityRuneTarget> TargetForOneHero = new Dictionary<int,OneQualityRuneTarget>();

    /// <summary>
    /// 返回一个整理好的List
    /// </summary>
    public ArrayList GetOneHeroAllQualityRuneTarget()
    {
        // Order follows the runeLineQuality config array, not the dictionary; a configured quality
        // with no rows is logged and skipped, and table qualities absent from the config are left
        // out.
        int[] runeAttrs = NGlobal.SysConfig.GetIntArrayValue("runeLineQuality");
        ArrayList ret = new ArrayList();
        for(int i = 0; i < runeAttrs.Length; ++i )
        {
            int quality = runeAttrs[i];
            if(TargetForOneHero.ContainsKey(quality))
            {
                ret.Add(TargetForOneHero[quality]);
            }
            else
            {
                NDebug.LogWarning(string.Format("Can't find quality {0} in hero {1}", quality, ActorId));
            }
        }

        if(ret.Count == 0)
        {
            return null;
        }
        return ret;
    }
    
    /// <summary>
    /// 该英雄，该品质下的符文任务
    /// </summary>
    public OneQualityRuneTarget GetOneQulaityRuneTarget(int quality)
    {
        if(TargetForOneHero.ContainsKey(quality))
        {
            return TargetForOneHero[quality];
        }
        return null;
    }
}

public class NSysRuneTargetList
{
    public Dictionary<int, OneHeroRuneTarget> TargetForAllHero = new Dictionary<int,OneHeroRuneTarget>();

    /// <summary>
    /// 该英雄的符文任务
    /// </summary>
    public OneHeroRuneTarget GetOneHeroRuneTarget(int actorId)
    {
        if(TargetForAllHero.ContainsKey(actorId))
        {
            return TargetForAllHero[actorId];
        }
        // Here a missing actor is only a warning; GetOneRuneTarget logs it as an error.
        NDebug.LogWarning(string.Format("Can't find hero {0} rune target", actorId));
        return null;
    }

    /// <summary>
    /// 该英雄在该品质下的、条件Id为conditionId的符文任务条件
    /// </summary>
    public OneRuneTarget GetOneRuneTarget(int actorId, int quality, int conditionId)
    {
        // Logs an error naming the first missing level, actor then quality then condition, and
        // returns null.
        if(TargetForAllHero.ContainsKey(actorId))
        {
            OneHeroRuneTarget oneHeroRuneTarget = TargetForAllHero[actorId];
            if(oneHeroRuneTarget.TargetForOneHero.ContainsKey(quality))
            {
                OneQualityRuneTarget oneQualityRuneTarget = oneHeroRuneTarget.TargetForOneHero[quality];
                if(oneQualityRuneTarget.targetForOneQuality.ContainsKey(conditionId))
                {
                    return oneQualityRuneTarget.targetForOneQuality[conditionId];
                }
                NDebug.LogError(string.Format("GetOneRuneTarget fail, conditionId({0}) is not exist", conditionId));
                return null;
            }
            NDebug.LogError(string.Format("GetOneRuneTarget fail, quality({0}) is not exist", quality));
            return null;
        }
        NDebug.LogError(string.Format("GetOneRuneTarget fail, actorId({0}) is not exist", actorId));
        return null;
    }
}

public class NSysRuneTargetListCSVLoadHelper
{
    public static NSysRuneTargetList LoadCSV()
    {
        NSysRuneTargetList retList = new NSysRuneTargetList();
        NSimpleCSVData runeTargetListCsv = NSimpleCSVLoader.LoadCSV(NConstValue.SysRuneTarget);

        for(int i = 0; i < runeTargetListCsv.Data.Count; ++i)
        {
            int actorId = runeTargetListCsv.GetData(i, "SYS_ACTOR_ID", -1);
            int quality = runeTargetListCsv.GetData(i, "QUALITY", -1);
            int condition = runeTargetListCsv.GetData(i, "CONDITION", -1);
            int param1 = runeTargetListCsv.GetData(i, "PARAM1", -1);
            int param2 = runeTargetListCsv.GetData(i, "PARAM2", -1);
            int attrParam = runeTargetListCsv.GetData(i, "ATTR_PARAM", -1);

            OneRuneTarget oneRuneTarget = new OneRuneTarget();
            oneRuneTarget.Condition = condition;
            oneRuneTarget.Param1 = param1;
            oneRuneTarget.Param2 = param2;
            oneRuneTarget.AttrParam = attrParam;

            if(!retList.TargetForAllHero.ContainsKey(actorId))
            {
                retList.TargetForAllHero[actorId] = new OneHeroRuneTarget();
            }
            OneHeroRuneTarget oneHeroRuneTarget = retList.TargetForAllHero[actorId];
            // ActorId and Quality are rewritten on every row with the same key value, so entries
            // created by earlier rows still carry them.
            oneHeroRuneTarget.ActorId = actorId;
            if(!oneHeroRuneTarget.TargetForOneHero.ContainsKey(quality))
            {
                oneHeroRuneTarget.TargetForOneHero[quality] = new OneQualityRuneTarget();
            }
            OneQualityRuneTarget oneQualityRuneTarget = oneHeroRuneTarget.TargetForOneHero[quality];
            oneQualityRuneTarget.Quality = quality;
            // Indexer assignment: a later row with the same actor, quality and condition replaces
            // the earlier one.
            oneQualityRuneTarget.targetForOneQuality[condition] = oneRuneTarget;
        }

        return retList;
    }
}
