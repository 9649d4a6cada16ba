/*
 * Shows how many free daily attempts remain for a level, only while the selected level type is
 * daily; other types hide the label.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

/// <summary>
/// 可以挑战的次数
/// </summary>
public class NEventLevelPlayCount : MonoBehaviour   
{
    public UILabel label;
    private int curDailtCount;
    private int _levelId;
    private LevelData _levelData;

    public void SetDailyCountLabel(int levelId, LevelData levelData)
    {
        _levelData = levelData;
        _levelId = levelId;
        NMapInfo mapInfo = NGlobal.MapInfoList[_levelId];
        // Missing level data counts as zero attempts used.
        if(_levelData != null)
        {
            curDailtCount = _levelData.DailyCount;
        }
        else
        {
            curDailtCount = 0;
        }

        if(NGlobal.MGame.SelectLevelType != LevelType.LT_Daily)
        {
            label.enabled = false;
            return;
        }
        else
        {
            label.enabled = true;
        }
                
        // Remaining attempts never go below zero: 5 free with 2 used shows 3, and 5 free with 7
        // used shows 0.
        int leaveCount =  (mapInfo.dailyFreeCount - curDailtCount) <= 0 ? 0 : (mapInfo.dailyFreeCount - curDailtCount);
        label.text = NManagerLanguage.TextByKeyAndValue(11, leaveCount,mapInfo.dailyFreeCount);            
    }
}
