/*
 * Shows a level-up summary that compares the previous rank, passed under "PlayerRankData", with
 * the player's current level. Hearts, heart cap and card level cap appear as before/after pairs.
 * Up to three newly unlocked functions are listed, then the panel animation and sound play.
 */
using UnityEngine;
using System.Collections.Generic;  

public class UIPlayerLevelUp : NViewBase
{
    public override void OpenPanel(NIntent panelData)
    {
        base.OpenPanel(panelData);

        int lastPlayerRank = panelData.Value<int>("PlayerRankData");

        int curPlayerRank = NGlobal.MGame.playerInfo.Level;

        NPlayerRankInfo lastInfo = NGlobal.PlayerRankInfoList[lastPlayerRank];
        NPlayerRankInfo curInfo = NGlobal.PlayerRankInfoList[curPlayerRank];

        string playerLevelShow = string.Format("Lv.{0}", curPlayerRank);
        Push("_playerLevel", playerLevelShow);
 
        int curHeart = NGlobal.MGame.syncHeart.Heart; 

        NIntent ipHeart = new NIntent();
        int totalAdd = 0;
        // Sums heart_add over each rank gained, from the current rank down to but not including
        // the previous one, to recover the heart count before the rise. Example: going from 5 to 7
        // with heart_add 3 at rank 6 and 4 at rank 7 gives totalAdd 7, so 50 hearts show as 43 to
        // 50.
        for (int index = curPlayerRank; index > lastPlayerRank; index--)
        {
            NPlayerRankInfo info = NGlobal.PlayerRankInfoList[index];
            totalAdd += info.heart_add;
        }
        ipHeart.Push("_number1", curHeart - totalAdd);
        ipHeart.Push("_number2", curHeart);

        Push("_playerHeart", ipHeart);

        NIntent ipMaxHeart = new NIntent(); 
        ipMaxHeart.Push("_number1", lastInfo.heart_Max);
        ipMaxHeart.Push("_number2", curInfo.heart_Max);
        Push("_playerMaxHeart", ipMaxHeart);

        NIntent ipLv = new NIntent();
        ipLv.Push("_number1", lastInfo.actor_Level_Max);
        ipLv.Push("_number2", curInfo.actor_Level_Max);
        Push("_cardMaxLv", ipLv);

        List<int> functionIds = new List<int>();
        for (int index = curPlayerRank; index > lastPlayerRank; index--)
        {
            functionIds.AddRange(NGlobal.FunctionList.OpenIdsByRank(index));
        }

        // All three slots start hidden. That way, fewer than three unlocks, or a skipped missing
        // entry, leave the remaining slots hidden. Ids are gathered from the highest rank down,
        // and at most the first three are shown.
        Push("_unlockFunction1", false);
        Push("_unlockFunction2", false);
        Push("_unlockFunction3", false);
        if (functionIds.Count != 0)
        {
            int number = 0; 
            if (functionIds.Count > 3)
            { 
                number = 3; 
            }
            else
            {              
                number = functionIds.Count;
            }

            for (int index = 0; index < number; index++)
            {
                NFunctionInfo functionInfo = NGlobal.FunctionList.FunctionInfoById(functionIds[index]);
                if (functionInfo == null) continue;

                string nameLabel = functionInfo.FunctionName;
                string nameKey = string.Format("_unlockFunctionLabel{0}", index + 1);
                string nameType = string.Format("_unlockFunction{0}", index + 1);
                Push(nameKey, nameLabel);
                // A function name of the literal text "null" keeps its slot hidden, though the
                // label is still pushed.
                if (nameLabel != "null")
                {
                    Push(nameType, true);
                }
                else
                {
                    Push(nameType, false);
                }
            }
        }
        Push("_unlockCopy", false);

        animation.Play("LevelUpPanel");

        NManagerSoundEffect.Instance.PlaySound("team_promote");
    } 
}
