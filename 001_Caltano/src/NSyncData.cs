/*
 * Packs battle state into strings and applies received strings back to it. Actor data is each
 * actor's NSyncActor string followed by '|', skipping null actors and empty-slot actors, and
 * reading it rebuilds an NSyncActor per entry, which updates the matching actor. Common data is
 * seven '|'-separated values in a fixed order: attack HP, defence HP, turn count, the two active
 * indexes, time limit and elapsed time.
 */
using System;
using UnityEngine;

/// <summary>
/// 匹配同步数据
/// </summary>
public sealed class NSyncData
{
    public static string SyncActorData
    {
        get
        {
            string sActorGroupData = string.Empty;
            foreach (NActor pActor in NGlobal.MPhase.ActorGroup.ActorList)
            {
                if (pActor == null)
                {
                    NDebug.LogError("pActor == null");
                    continue;
                }
                if (pActor.ActorInfo != null && pActor.ActorInfo.ID == NConstValue.EmptyActorID)
                    continue;
                NSyncActor pSAT = new NSyncActor(pActor);
                // The trailing '|' leaves an empty last entry when split, which the setter skips.
                sActorGroupData += pSAT.DataString + "|";
            }
            return sActorGroupData;
        }
        set
        {
            string[] sActors = value.Split('|');
            for (int i = 0; i < sActors.Length; ++i)
            {
                if (string.IsNullOrEmpty(sActors[i]))
                    continue;
                NSyncActor pSAT = new NSyncActor(sActors[i]);
                pSAT.EndSync();
            }
        }
    }
    public static string SyncCommonData
    {
        get
        {
            string sCommon = string.Empty;
            sCommon += NGlobal.MPhase.CurAttackHP.ToString() + "|";
            sCommon += NGlobal.MPhase.CurDefenceHP.ToString() + "|";
            sCommon += NGlobal.MPhase.TurnCount.ToString() + "|";
            sCommon += NGlobal.BFTurnState.ActiveAttackIndex + "|";
            sCommon += NGlobal.BFTurnState.ActiveDefenceIndex + "|";
            sCommon += NGlobal.MBattleField.BattleFieldState.TimeLimit + "|";
            // No separator follows the last value, so a full string splits into exactly seven
            // parts.
            sCommon += NGlobal.MBattleField.BattleFieldState.ElapsedTime;
            return sCommon;
        }
        set
        {
            string[] sDataPart = value.Split('|');
            // Fields are applied in order only as far as the string reaches, so a short string
            // updates just its leading values; a malformed number throws and leaves the later
            // fields unchanged.
            if (sDataPart.Length > 0)
                NGlobal.MPhase.CurAttackHP = float.Parse(sDataPart[0]);
            if (sDataPart.Length > 1)
                NGlobal.MPhase.CurDefenceHP = float.Parse(sDataPart[1]);
            if (sDataPart.Length > 2)
                NGlobal.MPhase.TurnCount = int.Parse(sDataPart[2]);
            if (sDataPart.Length > 3)
                NGlobal.BFTurnState.ActiveAttackIndex = int.Parse(sDataPart[3]);
            if (sDataPart.Length > 4)
                NGlobal.BFTurnState.ActiveDefenceIndex = int.Parse(sDataPart[4]);
            if (sDataPart.Length > 5)
                NGlobal.MBattleField.BattleFieldState.TimeLimit = float.Parse(sDataPart[5]);
            if (sDataPart.Length > 6)
                NGlobal.MBattleField.BattleFieldState.ElapsedTime = float.Parse(sDataPart[6]);
        }
    }

}
