/*
 * Holds one activity item's progress and moves it forward when a player behaviour is reported.
 * AddBehaviorCount changes CurrentCount only while server time lies between StartTime and EndTime.
 * Depending on ActivityType, it adds one, adds the intent's "count" value, or overwrites the count
 * with a game-wide value. CanGotReward then compares CurrentCount with TargetCount.
 */
using System.Collections;
using BehaviorKind = com.norbelio.common.proto.client.ActivityType;

public class ActivityItemInfo
{
    public ActivityItemInfo()
    {

    }

    public int Id { get; set; }

    public int ActivityType { get; set; }
    public int StartTime { get; set; }
    public int EndTime { get; set; }

    public int Type { get; set; }
    
    public int TargetCount { get; set; }//阶段目标行为次数，根据不同的activity类型会采用不同的描述
    public int CurrentCount { get; set; }//阶段执行行为的次数

    public int GoldId { get; set; }

    public ArrayList Rewards { get; set; }//奖励道具列表

    bool m_isGotReward;
    public bool IsGotReward
    {
        get
        {
            return m_isGotReward;
        }
        set
        {
            m_isGotReward = value;   
        }
    }

    /// <summary>
    /// Both bounds are exclusive, so a server time exactly equal to StartTime or EndTime counts as
    /// outside the window.
    /// </summary>
    bool IsDuringTimeRange()
    {
        int serverTime = NGlobal.MGame.ServerTime();
        return StartTime < serverTime && EndTime > serverTime;
    }

    public bool CanGotReward()
    {
        // AT_BEMASTER items become claimable as soon as the competition package reports
        // completion, whatever the counts. Every other case needs CurrentCount >= TargetCount,
        // e.g. target 5 with count 5 gives true and count 4 gives false.
        if (ActivityType == (int)BehaviorKind.AT_BEMASTER && NGlobal.MGame.CompetionPackage.CompletionTaskComplete)
            return true;
        return CurrentCount >= TargetCount;
    }

    /// <summary>
    /// Returns false without touching the count when called outside the time window.
    /// </summary>
    public bool AddBehaviorCount(NIntent param)
    {
        bool update = true;
        if (IsDuringTimeRange())
        {
            // The count is read for every type, including types that ignore it; a null value
            // converts to 0.
            int count = System.Convert.ToInt32(param.Value("count"));
            switch((BehaviorKind)ActivityType)
            {
                case BehaviorKind.AT_UPLEVEL:
                    // Level, card and tower types take an absolute snapshot rather than adding to
                    // the count, so repeated reports cannot count twice.
                    CurrentCount = NGlobal.MGame.playerInfo.Level;
                    break;

                case BehaviorKind.AT_COLLECTCARD:
                    CurrentCount = NGlobal.MActor.CardInfoPackage.GetOwnedCardCount();
                    break;

                case BehaviorKind.AT_GOLDROB:
                    ++CurrentCount; ;
                    break;

                case BehaviorKind.AT_COVENANT:
                    ++CurrentCount;
                    break;

                case BehaviorKind.AT_LEGION:
                    // Types that add the intent's count advance by that amount, e.g. a count of 3
                    // raises 10 to 13.
                    CurrentCount += count;
                    break;

                case BehaviorKind.AT_INTERNSHIP:
                    CurrentCount += count;
                    break;

                case BehaviorKind.AT_TASK:
                    ++CurrentCount;
                    break;

                case BehaviorKind.AT_BEMASTER:
                    ++CurrentCount; 
                    break;

                case BehaviorKind.AT_STAMINA:
                    ++CurrentCount;
                    break;

                case BehaviorKind.AT_LUCKYADV:
                    ++CurrentCount;
                    break;

                case BehaviorKind.AT_UESSOVERCOUNT:
                    ++CurrentCount;
                    break;

                case BehaviorKind.AT_ARENATIMESCOST:
                    CurrentCount += count;
                    break;

                case BehaviorKind.AT_ARENATIMES:
                    ++CurrentCount;
                    break;

                case BehaviorKind.AT_STRIPGOLD:
                    ++CurrentCount;
                    break;

                case BehaviorKind.AT_BecomeAdvance:
                    ++CurrentCount;
                    break;

                case BehaviorKind.AT_TOWER:
                    CurrentCount = NGlobal.MGame.playerInfo.HistoryMaxTowerLayer;
                    break;
            }
            // Because update is always true, this returns true exactly when the reward has not yet
            // been taken. An item whose reward is claimed reports no change even though its count
            // moved.
            return !(IsGotReward == update);
        }

        return false;
    }
}
