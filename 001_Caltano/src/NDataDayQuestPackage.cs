using System.Collections.Generic;
using com.norbelio.common.proto.client;

/// <summary>
/// Daily quests as the GetDayQuest reply gives them, kept per function type.
/// </summary>
public class NDataDayQuestPackage
{
    public Dictionary<int, int> DailyFinish = new Dictionary<int, int>();
    public Dictionary<int, List<DayQuest>> QuestList = new Dictionary<int, List<DayQuest>>();

    public void SetDayQuestData(int functionType, int dailyFinish, List<DayQuest> questList)
    {
        DailyFinish[functionType] = dailyFinish;
        QuestList[functionType] = questList;
    }
}
