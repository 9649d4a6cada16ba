/*
 * Keeps the client-side state of the activity screens and answers the red-dot and display
 * questions the UI asks about it. Player events are read from m_pData as a list of PlayerEvent,
 * while SetSyncEvents and SetOperActivity fill a separate SActivityData snapshot with
 * server-synced activity blocks. GetAllPlayerEvent merges both sources into m_sActivityData, the
 * sorted entry list that GetIsEventPoint walks. The Replace, Revise and SetIsGetReward methods
 * rebuild single protobuf messages through their builders and store the new copies back into the
 * snapshot. Limited-time scores and free draws, double-event countdowns, growth plan claims and
 * growth fund counts live in their own fields, filled by SetSyncEvents, InitGrowthPlan and
 * InitGrowingFunds. Because SetSyncEvents swaps in a whole new snapshot, GetAllPlayerEvent has to
 * run again afterwards for the merged list to reflect it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NDataActivityPackage : NDataPackage
{
    /// <summary>
    /// Merged, sorted list of every activity entry the screen shows. Each GetAllPlayerEvent call
    /// rebuilds it from scratch, and GetIsEventPoint reads it, so it reflects the player events and
    /// the snapshot as they were at the last rebuild.
    /// </summary>
    List<SArrayAllActivityData> m_sActivityData = new List<SArrayAllActivityData>();
    //服务器活动数据
    SActivityData m_pSActivityData = new SActivityData();

    private bool m_isFirstPurchaseIsShow = false;
    private int m_chargePanelIndex = 0;
    private bool m_isAddUpPurchaseIsShow = false;
    /// <summary>
    /// Compared with EServerActivityOpenState values when GetLocalEventPoint checks type 10 events;
    /// it is only written from outside, through IsOpened.
    /// </summary>
    int m_isOpened = 0;
    /// <summary>
    /// These four flags are only stored and returned by their properties; no method in this class
    /// reads them when it decides a red dot.
    /// </summary>
    private bool m_isPointForType9 = false;
    private bool m_isPointForType11 = false;
    private bool m_isPointForType12 = false;
    private bool m_isPointForType8 = false;
    bool m_isTodayFinish = true;
    int m_tabIndex = 0;
    /// <summary>
    /// Written from outside through MonthPlayerEvent and read by RefreshMonthCardActivity, which
    /// does nothing while it is null.
    /// </summary>
    com.norbelio.common.proto.client.PlayerEvent m_monthPlayerEvent;
    /// <summary>
    /// Index into the second-set limited-time infos, used only by GetActorIdByOperLimitTime2.
    /// </summary>
    int m_heroIndex = 0;
    /// <summary>
    /// Index into syncOperLimitTimeActivityInfos2 read by every method ending in 2 that looks at a
    /// single second-set activity, such as StepRewardSubInfos2 and SetIsGetReward2.
    /// </summary>
    int m_selectIndex = 0;
    /// <summary>
    /// Lazy caches for the lotto panels; GetLottoInfo and GetLottoInfo2 fill them from the snapshot
    /// only while they are null.
    /// </summary>
    com.norbelio.common.proto.client.FreeLottoInfo m_lottoInfo = null;
    com.norbelio.common.proto.client.FreeLottoInfo m_lottoInfo2 = null;
    bool m_isShowLimitTimeBtn = false;
    bool m_isLimitTimePoint = false;
    bool m_isLimitTimePoint2 = false;

    /// <summary>
    /// Score, rank and free-draw state of the single step-reward activity. The ArrayList and List
    /// fields beside each one hold the same values for every second-set activity, at the same index
    /// as syncOperLimitTimeActivityInfos2.
    /// </summary>
    int m_myscore = 0;
    ArrayList m_myscore2 = new ArrayList();
    int m_myrank = 0;
    ArrayList m_myrank2 = new ArrayList();
    /// <summary>
    /// Holds an absolute server time, not a countdown: the FreeTime setter adds the current server
    /// time to the value it is given.
    /// </summary>
    int m_freeTime = 0;
    List<int> m_freeTime2 = new List<int>();
    /// <summary>
    /// true when the last sync sent no countdown to the next free draw for the single activity;
    /// IsFreePoint then always answers false.
    /// </summary>
    bool m_IsNotFree = false;
    ArrayList m_IsNotFree2 = new ArrayList();

    /// <summary>
    /// End server time per double-event level type, keyed by LevelType. While a key is present,
    /// StartContinueTimer keeps running for that type.
    /// </summary>
    Dictionary<int, int> lastCdTimes = new Dictionary<int, int>();

    /// <summary>
    /// Copied from the share response each time GetAllPlayerEvent runs; the share branch of
    /// GetSeverEventPoint reads these copies, not the response.
    /// </summary>
    bool m_isSharedThisWeek = false;
    bool m_isGainThisWeek = false;

    ArrayList m_showNewcard = new ArrayList();

    #region NewGrowing 成长计划
    // sysData id 和 玩家 completed 的 {int, bool} 列表
    Dictionary<int, bool> m_completedGrowthPlanMap = new Dictionary<int, bool>();
    /// <summary>
    /// Set by InitGrowthPlan. A plan counts as completed once its configured Target is at most this
    /// number.
    /// </summary>
    public int TotalLoginDays { get; private set; }
    #endregion

    #region NewGrowing 成长基金
    ArrayList m_growthFoundsCountData = new ArrayList();  //购买次数数据
    /// <summary>
    /// Count entries for growth funds of type 2; the type 1 entries go into
    /// m_growthFoundsCountData.
    /// </summary>
    ArrayList m_growthFoundsCountDataByHero = new ArrayList();
    /// <summary>
    /// End times set by InitGrowingFunds as the server's LastTime divided by 1000 with integer
    /// division.
    /// </summary>
    long m_overTime = 0;
    long m_overTimeByHero = 0;
    int m_canBuyCount = 0;   //可购买次数
    /// <summary>
    /// Buy counts compared with the product limit in GetFoundsState; the plain field serves type 1
    /// funds and the ByHero field all others.
    /// </summary>
    int m_canBuyCountByHero = 0;

    /// <summary>
    /// Product IDs whose purchase limit GetFoundsState looks up through the product package.
    /// </summary>
    string m_foundsProductId = string.Empty;
    string m_foundsProductIdByHero = string.Empty;


    #endregion

    #region
    //静态回调接口
    private static Callback csf;
    #endregion

    public NDataActivityPackage()
    {

    }

    /// <summary>
    /// Runs the base request first, then asks for activity events. The delegate is empty, so
    /// nothing here reacts to the reply directly.
    /// </summary>
    protected override void RequestData()
    {
        base.RequestData();

        NRequest.ActivityEventRequest(delegate { });
    }

    [NoToLuaAttribute]
    public override void ClearData()
    {
        base.ClearData();
    }

    [NoToLuaAttribute]
    public override void SetData(object pData)
    {
        // The two steps below read m_pData as a list of PlayerEvent, so they run after the base
        // call has handled the new data.
        base.SetData(pData);

        //init IsFirstPurchaseIsShow
        IsFirstPurchaseIsShow = GetLocalEventPointForType7();

        // Rebuilds m_sActivityData from the events and from whatever snapshot is current at this
        // moment; the returned ArrayList is not used here.
        GetAllPlayerEvent();
    }

    public bool IsFirstPurchaseIsShow{
        get
        {
            return m_isFirstPurchaseIsShow;
        }
        set
        {
            // Every assignment broadcasts _firstPurchaseIsShow, even when the value does not
            // change.
            m_isFirstPurchaseIsShow = value;
            NForestRoot.Broadcast("_firstPurchaseIsShow", m_isFirstPurchaseIsShow);
        }
    }

    public int ChargePanelIndex
    {
        get
        {
            return m_chargePanelIndex;
        }
        set
        {
            m_chargePanelIndex = value;
        }
    }

    public bool IsAddUpPurchaseIsShow
    {
        get
        {
            return m_isAddUpPurchaseIsShow;
        }
        set
        {
            // SetSyncEvents assigns this on every sync, so _addUpPurchaseIsShow is broadcast each
            // time with whether the response carried the purchase-get-hero block.
            m_isAddUpPurchaseIsShow = value;
            NForestRoot.Broadcast("_addUpPurchaseIsShow", m_isAddUpPurchaseIsShow);
        }
    }

    /// <summary>
    /// 监听小红点
    /// </summary>
    public bool GetIsEventPoint()
    {
        // Walks the merged entries in sort order and stops at the first one that has a dot. Normal
        // entries are checked against local player events of their type, custom time-limit entries
        // against the month packet of their type, and every other state with -1 as the type, so an
        // activity-pages entry makes GetSeverEventPoint gather the items of all pages. With no
        // entries the result is false.
        bool isPoint = false;
        for (int i = 0; i < m_sActivityData.Count; ++i)
        {
            if (m_sActivityData[i].isEventState == (int)EInnerEventType.EIET_Normal)
            {
                isPoint = GetLocalEventPoint(m_sActivityData[i].playerEvent.Type);
            }
            else if(m_sActivityData[i].isEventState == (int)EInnerEventType.EIET_CustomTimeLimit)
            {
                isPoint = GetSeverEventPoint(m_sActivityData[i].isEventState, (int)m_sActivityData[i].syncMonthPacketResponse.Type);
            }
            else
            {
                isPoint = GetSeverEventPoint(m_sActivityData[i].isEventState, -1);
            }

            if (isPoint)
            {
                break;
            }
        }

        return isPoint;
    }

    public int IsOpened
    {
        get
        {
            return m_isOpened;
        }
        set
        {
            m_isOpened = value;
        }
    }

    public bool IsPointForType9
    {
        get
        {
            return m_isPointForType9;
        }
        set
        {
            m_isPointForType9 = value;
        }
    }

    public bool IsPointForType11
    {
        get
        {
            return m_isPointForType11;
        }
        set
        {
            m_isPointForType11 = value;
        }
    }

    public bool IsPointForType12
    {
        get
        {
            return m_isPointForType12;
        }
        set
        {
            m_isPointForType12 = value;
        }
    }

    public bool IsPointForType8
    {
        get
        {
            return m_isPointForType8;
        }
        set
        {
            m_isPointForType8 = value;
        }
    }


    /// <summary>
    /// 监听小红点的事件，通过遍历本地数据来判断小红点的显示隐藏
    /// </summary>
    public bool GetLocalEventPoint(int eventType)
    {
        // Only events the player has not accepted can raise a dot, and the first event that passes
        // its type's test returns true. Types 8 to 12 each have their own test; any other
        // eventType always gives false. The NSysEventList lookup runs for every event, but only
        // the type 9 test reads it.
        List<com.norbelio.common.proto.client.PlayerEvent> eventIds = GetPlayerEventListByType(eventType);
        for (int i = 0; i < eventIds.Count; ++i)
        {
            NSysEventList sysEvent = NGlobal.SysEvent.GetItemById(eventIds[i].EventId);
            if (!eventIds[i].IsAccept)
            {
                if (eventType.Equals(9))
                {
                    // Type 9 passes when the player owns the card named by the configured event
                    // Target.
                    if (NGlobal.MGame.CardInfoPackage.IsOwnedCard(sysEvent.Target))
                    {
                        return true;
                    }
                }
                else if (eventType.Equals(11))
                {
                    // Types 11 and 12 compare the player event's own Target, not the configured
                    // one, with an EFeatureStart value.
                    if (eventIds[i].Target >= (int)EFeatureStart.EFS_NewHeroIndicate)
                    {
                        return true; ;
                    }
                }
                else if (eventType.Equals(12))
                {
                    if (eventIds[i].Target >= (int)EFeatureStart.EFS_OneGiftIndicate)
                    {
                        return true;
                    }
                }
                else if (eventType.Equals(8))
                {
                    // Type 8 looks up three card reward tasks. A dot shows when a card's task
                    // reward has not been taken and that card is active: WeekCardInfoState returns
                    // 2, the monthly card has days left, or the life card was bought. The checks
                    // run in that order and the first hit wins.
                    int weekCardTaskId = NGlobal.MTask.GetActivityIdByType((int)ETaskType.ETT_WeeklyCardReward);
                    int monthCardTaskId = NGlobal.MTask.GetActivityIdByType((int)ETaskType.ETT_MonthlyCardReward);
                    int lifeCardTaskId = NGlobal.MTask.GetActivityIdByType((int)ETaskType.ETT_NoonestCardReward);
                    if (!NGlobal.MTask.TaskIsGetAward(weekCardTaskId) && NGlobal.MGame.ProductPackage.WeekCardInfoState() == 2)
                    {
						return true;
					}
                    else if (!NGlobal.MTask.TaskIsGetAward(monthCardTaskId) && NGlobal.MGame.ProductPackage.MonthlyLeftDay() > 0)
                    {
                        return true;
                    }
                    else if (!NGlobal.MTask.TaskIsGetAward(lifeCardTaskId) && NGlobal.MGame.ProductPackage.HasBoughtLifeCard())
                    {
                        return true;
                    }
                }
                else if (eventType.Equals(10))
                {
					// Type 10 shows a dot while IsOpened is at or below OSAOSS_HaveNoChance.
					if (IsOpened <= (int)EServerActivityOpenState.OSAOSS_HaveNoChance)
                    {
						return true;
					}
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 检测开服限时活动的新的小红点 
    /// </summary>
    public bool GetLocalEventPointForType2()
    {
        // A dot shows when an unaccepted type 2 event has reached the Target of its NSysEventList
        // entry. For example, configured Target 5 with event Target 5 qualifies, while event
        // Target 4 does not.
        List<com.norbelio.common.proto.client.PlayerEvent> eventIds = GetPlayerEventListByType(2);
        for (int i = 0; i < eventIds.Count; ++i)
        {
            NSysEventList sysEvent = NGlobal.SysEvent.GetItemById(eventIds[i].EventId);
            if (!eventIds[i].IsAccept && sysEvent.Target <= eventIds[i].Target)
            {
                
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 检测开服限时活动的新的小红点的显示
    /// </summary>
    public bool GetLocalEventShowForType2()
    {
        return false;
    }
   

    /// <summary>
    /// Old FirstPurchaseButton: the first-purchase event, the player's event of type 7.
    /// </summary>
    public bool GetLocalEventPointForType7()
    {
        // Only events that are both visible and unaccepted count. SetData stores this result in
        // IsFirstPurchaseIsShow, which broadcasts it.
        List<com.norbelio.common.proto.client.PlayerEvent> eventIds = GetPlayerEventListByType(7);
        for (int i = 0; i < eventIds.Count; ++i)
        {
            if (!eventIds[i].IsAccept && eventIds[i].IsVisible)
            {                
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 修改显示
    /// </summary>
    public bool GetSeverEventPoint(int eventState, int operActivityType)
    {
        #region per day purchase
        // Dispatches on eventState. Each branch reads one block of m_pSActivityData and returns
        // true at the first claimable item; a missing block, an empty block or an unknown state
        // gives false. operActivityType is only read for activity pages and custom time-limit
        // entries.
        if (eventState.Equals((int)EInnerEventType.EIET_DayCharge))
        {
            if(m_pSActivityData.syncDayPurchase != null)
            {
                for (int i = 0; i < m_pSActivityData.syncDayPurchase.ItemsCount; ++i)
                {
                    // An item is claimable when it is not bought and today's value has reached the
                    // count of its first reward. For example, needCount 60 with finishCount 60
                    // gives 0, which is at most 0, so the dot shows.
                    int needCount = m_pSActivityData.syncDayPurchase.GetItems(i).GetGetReward(0).StuffItemCount; //需要充值的数量
                    int finishCount = m_pSActivityData.syncDayPurchase.GetItems(i).TodayPurchaseValue; // 今日充值的数量
                    
                    if (!m_pSActivityData.syncDayPurchase.GetItems(i).IsBuy && needCount - finishCount <= 0)
                    {
                        return true;
                    }                   
                }                               
            }                        
        }
        #endregion
        #region per day discount
        else if (eventState.Equals((int)EInnerEventType.EIET_DayDiscount))
        {         
            if (m_pSActivityData.syncDayDiscount != null)
            {
                for (int i = 0; i < m_pSActivityData.syncDayDiscount.ItemsCount; ++i)
                {
                    int dayIndex = m_pSActivityData.syncDayDiscount.GetItems(i).DayIndex;   //天数顺序
                    // Lua works out which day of the event today is from StartTime; the call is
                    // made again for each item. An item counts only when it sits at position
                    // DayIndex - 1, its day has arrived, it is not bought and purchases remain.
                    // For example, i = 2 with DayIndex 3 on day 4, MaxBuyCount 2 and CurrBuyCount
                    // 1 gives buyCount 1 and a dot.
                    int todayIndex = Convert.ToInt32(LuaScriptMgr.Instance.CallLuaFunction("GetTodayIsFirstFewDays", m_pSActivityData.syncDayDiscount.StartTime)[0]);  //今日为第几天
                    int buyMaxCount = m_pSActivityData.syncDayDiscount.GetItems(i).MaxBuyCount; // 可购买最大次数
                    int buyCount = buyMaxCount - m_pSActivityData.syncDayDiscount.GetItems(i).CurrBuyCount; //可购买的次数
                    if ((i + 1).Equals(dayIndex) && dayIndex <= todayIndex && !m_pSActivityData.syncDayDiscount.GetItems(i).IsBuy && buyCount > 0)
                    {
                        return true;
                    }
                }
            }
        }
        #endregion
        #region time Discount
        else if (eventState.Equals((int)EInnerEventType.EIET_TimeDiscount))
        {
            if (m_pSActivityData.syncTimeDiscount != null && m_pSActivityData.syncTimeDiscount.Count > 0)
            {
                // Only block 0 of the time-discount list is examined here. An item qualifies when
                // it is not bought and BuyTime minus UserBuyTime is above 0, for example 3 - 1 =
                // 2.
                for (int i = 0; i < m_pSActivityData.syncTimeDiscount[0].ItemsCount; ++i)
                {
                    int totalBuyCount = m_pSActivityData.syncTimeDiscount[0].GetItems(i).BuyTime;   //总可购买次数
                    int buyCount = totalBuyCount - m_pSActivityData.syncTimeDiscount[0].GetItems(i).UserBuyTime; //剩余可购买次数 

                    if (!m_pSActivityData.syncTimeDiscount[0].GetItems(i).IsBuy && buyCount > 0)
                    {
                        return true;
                    }
                }
            }
        }
        #endregion
        #region item exchange
        else if (eventState.Equals((int)EInnerEventType.EIET_ItemExchange))
        {
            if (m_pSActivityData.syncItemExchange != null)
            {
                for (int j = 0; j < m_pSActivityData.syncItemExchange.Count; ++j)
                {
                    for (int i = 0; i < m_pSActivityData.syncItemExchange[j].ItemsCount; ++i)
                    {
                        int totalBuyCount = m_pSActivityData.syncItemExchange[j].GetItems(i).BuyTime;   //总可购买次数
                        int buyCount = totalBuyCount - m_pSActivityData.syncItemExchange[j].GetItems(i).UserBuyTime; //剩余可购买次数 
                        // The first item with purchases left decides the whole result: it is true
                        // when the player holds at least the count of that item's first cost, read
                        // through the Lua function GetRewardItemCurrentCount. For example, a cost
                        // of 10 against 12 held gives true, and against 8 held gives false.
                        if (buyCount > 0)
                        {
                            bool canBuyIt = true;
                            for (int k = 0; k < 1; ++k)
                            {
                                NRewardItemData rewardItem = new NRewardItemData();
                                rewardItem.AwardType = m_pSActivityData.syncItemExchange[j].GetItems(i).GetCostReward(k).AwardType;
                                rewardItem.AwardId = m_pSActivityData.syncItemExchange[j].GetItems(i).GetCostReward(k).StuffItemId;
                                rewardItem.AwardCount = m_pSActivityData.syncItemExchange[j].GetItems(i).GetCostReward(k).StuffItemCount;                                                                
                                int currentCount = Convert.ToInt32(LuaScriptMgr.Instance.CallLuaFunction("GetRewardItemCurrentCount", rewardItem)[0]);
                                if (currentCount < m_pSActivityData.syncItemExchange[j].GetItems(i).GetCostReward(k).StuffItemCount)
                                {
                                    canBuyIt = false;
                                }
                            }

                            return canBuyIt;
                        }
                    }
                }
            }
           
        }
        #endregion
        #region firstPurchase type1
        else if (eventState.Equals((int)EInnerEventType.EIET_ActivityPages))
        {
            if (m_pSActivityData.syncOperActivitys != null && m_pSActivityData.syncOperActivitys.Count > 0)
            {
                ArrayList operList = new ArrayList();

                // For a specific type the last matching page wins; with -1 the items of every page
                // are gathered.
                for (int i = 0; i < m_pSActivityData.syncOperActivitys.Count; ++i)
                {
                    OperActivity info = m_pSActivityData.syncOperActivitys[i];

                    if (info.Type.Equals((int)EActivityType.EAT_NoviceGift) && operActivityType.Equals((int)EActivityType.EAT_NoviceGift))
                    {
                        operList = info.GetAllActivityItemInfo(); ;
                    }
                    else if (info.Type.Equals((int)EActivityType.EAT_MutiSign) && operActivityType.Equals((int)EActivityType.EAT_MutiSign))
                    {
                        operList = info.GetAllActivityItemInfo(); ;
                    }
                    else if (info.Type.Equals((int)EActivityType.EAT_HoildaySign) && operActivityType.Equals((int)EActivityType.EAT_HoildaySign))
                    {
                        operList = info.GetAllActivityItemInfo(); ;
                    }
                    else if (info.Type.Equals((int)EActivityType.EAT_UnusualFashion) && operActivityType.Equals((int)EActivityType.EAT_UnusualFashion))
                    {
                        operList = info.GetAllActivityItemInfo(); ;
                    }
                    else if (operActivityType.Equals(-1))
                    {
                        operList.AddRange(info.GetAllActivityItemInfo());
                    }
                }

                // Any gathered item not yet rewarded whose CanGotReward reports true lights the
                // dot. When no page matches the type, the list stays empty and the result is
                // false.
                for (int i = 0; i < operList.Count; i++)
                {
                    ActivityItemInfo info = operList[i] as ActivityItemInfo;
                    if (!info.IsGotReward && info.CanGotReward())
                    {
                        return true;
                    }
                }
            }
        }
        #endregion
        #region weekcard type2
        else if (eventState.Equals((int)EInnerEventType.EIET_WeekCharge))
        {
            if (m_pSActivityData.syncWeekContinuePurchases != null)
            {
                // A tier lights the dot when it is not collected and the player's CurrentPurchase
                // has reached its Value. For example, CurrentPurchase 300 unlocks tiers with Value
                // 100 and 300 but not 500.
                for (int i = 0; i < m_pSActivityData.syncWeekContinuePurchases.PurchaseItemCount; ++i)
                {
                    int currentPurchaseCount = m_pSActivityData.syncWeekContinuePurchases.CurrentPurchase;    //当前玩家已经购买的数量
                    com.norbelio.common.proto.client.ContinuePurchaseItem purchaseItem = m_pSActivityData.syncWeekContinuePurchases.PurchaseItemList[i];
                    int needPurchaseValue = purchaseItem.Value;
                    if (!purchaseItem.IsGet && currentPurchaseCount >= needPurchaseValue)
                    {                        
                        return true;
                    }
                }
            }
        }
        #endregion
        #region month card
        else if (eventState.Equals((int)EInnerEventType.EIET_CustomTimeLimit) && m_pSActivityData.syncMonthPacketResponse != null && m_pSActivityData.syncMonthPacketResponse.Count > 0)
        {
            // Only packets whose Type equals operActivityType are checked. Once the product is
            // bought, the remaining days come from the product package instead of the packet's
            // RemainDays. With days left, a dot needs today's gain and the product's acceptance
            // both pending; with none left it also needs the packet's first open and no purchase.
            for (int i = 0; i < m_pSActivityData.syncMonthPacketResponse.Count; i++)
            {
                com.norbelio.common.proto.client.SyncMonthPacketResponse info = m_pSActivityData.syncMonthPacketResponse[i];
                if (operActivityType.Equals((int)info.Type))
                {
                   
                    var product = NGlobal.MGame.ProductPackage;
                    string productId = info.ProductId;
                    bool isGainToday = info.IsGainToday;
                    bool isAccept = product.GetProductIsAccept(productId);
                    bool isPurchase = product.GetProductIsRechargeed(productId);
                    bool isFirstOpen = product.GetMonthPacketIsFirstOpen(productId);
                    int remainDay = info.RemainDays; //活动结束前的剩余天数
                    if (isPurchase)
                    {
                        remainDay = product.GetMonthPacketRemainDay(productId);
                    }

                    if (remainDay > 0)
                    {
                        if (!isGainToday && !isAccept)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (!isGainToday && !isAccept && isFirstOpen && !isPurchase)
                        {
                            return true;
                        }

                    }
                }
            }
        }
        #endregion
        #region facebook share
        else if(eventState.Equals((int)EInnerEventType.EIET_CustomFacebookShare))
        {
            if (m_pSActivityData.syncFacebookShareActivityResponses != null)
            {
                // A dot shows when the player shared this week but has not gained the reward.
                // These are the copies GetAllPlayerEvent took from the response, so
                // ReviseFacebookResponseValue alone does not change this answer until
                // GetAllPlayerEvent runs again.
                if(IsSharedThisWeek && !IsGainThisWeek)
                {
                    return true;
                }
            }
        }
        #endregion
        else
        {
            return false;
        }

        return false;
    }

    [NoToLuaAttribute]
    public void ReplacePlayerEventInfo(com.norbelio.common.proto.client.PlayerEvent info)
    {
        // Applies one changed player event to m_pData, matched by Id. An invisible event is
        // removed; a visible one replaces the entry with the same Id or is appended when no entry
        // has it. m_sActivityData is not rebuilt here.
        if (m_pData == null)
        {
            NDebug.Log("ReplacePlayerEventInfo m_pData is null!");
            return;
        }

        List<com.norbelio.common.proto.client.PlayerEvent> playerEvents = m_pData as List<com.norbelio.common.proto.client.PlayerEvent>;
        if (!info.IsVisible)//当这条数据显示状态改变，则删除或添加数据体内容
        {
            for (int i = 0; i < playerEvents.Count; ++i)
            {
                if (info.Id.Equals(playerEvents[i].Id))
                {
                    playerEvents.RemoveAt(i);
                    break;
                }
            }
        }
        else
        {
            //当数据显示状态不变，则更改数据体的内容
            bool isExist = false;
            for (int i = 0; i < playerEvents.Count; ++i)
            {
                if (info.Id.Equals(playerEvents[i].Id))
                {
                    playerEvents[i] = info;
                    isExist = true;

                    break;
                }
            }

            if (!isExist)
            {
                playerEvents.Add(info);
            }
        }
        
        // The snapshot's playerEvent list is refreshed from the edited events. When no events
        // remain, the current view is left through BackView instead, and the snapshot keeps its
        // previous list.
        if (playerEvents.Count > 0)
        {
            ArrayList arraryList = new ArrayList();
            arraryList.CopyFromEnumerator(playerEvents.GetEnumerator());
            m_pSActivityData.playerEvent = arraryList;
        }
        else
        {
            NViewContainerBase.Instance.BackView();
        }
    }

    /// <summary>
    /// GetPlayerEventListByType is hidden from Lua by its attribute, so this wraps the same
    /// filtered and sorted events in an ArrayList.
    /// </summary>
    public ArrayList GetPlayerEventByType(int type)
    {
        ArrayList returnVal = new ArrayList();
        returnVal.CopyFromEnumerator(GetPlayerEventListByType(type).GetEnumerator());
        return returnVal;
    }

    [NoToLuaAttribute]
    public List<com.norbelio.common.proto.client.PlayerEvent> GetPlayerEventListByType( int _type )
    {
        // With no data an empty list comes back, so callers can loop without a null check.
        // Otherwise matching events are copied into a new list sorted by SubType and then Id, so
        // index 0 holds the lowest SubType.
        if (m_pData == null)
        {
            return new List<com.norbelio.common.proto.client.PlayerEvent>();
        }

        List<com.norbelio.common.proto.client.PlayerEvent> playerEvents = m_pData as List<com.norbelio.common.proto.client.PlayerEvent>;

        List<com.norbelio.common.proto.client.PlayerEvent> returnVal = new List<com.norbelio.common.proto.client.PlayerEvent>();
        for (int i = 0; i < playerEvents.Count; i++)
        {
            if (playerEvents[i].Type.Equals(_type))
            {
                returnVal.Add(playerEvents[i]);
            }
        }

        returnVal.Sort(CompareSubType);

        return returnVal;
    }

    /// <summary>
    /// Orders daily items by DayIndex, and by Id when two items share a day.
    /// </summary>
    static int CompareEventContinueDay0List(com.norbelio.common.proto.client.SyncEventContinueDay0 param1, com.norbelio.common.proto.client.SyncEventContinueDay0 param2)
    {
        if (param1.DayIndex != param2.DayIndex)
        {
            return param1.DayIndex.CompareTo(param2.DayIndex);
        }

        return param1.Id.CompareTo(param2.Id);
    }

    /// <summary>
    /// Orders purchase tiers by their Value, and by Id when two tiers share a value.
    /// </summary>
    static int CompareContinuePurchaseItemList(com.norbelio.common.proto.client.ContinuePurchaseItem param1, com.norbelio.common.proto.client.ContinuePurchaseItem param2)
    {
        if (param1.Value != param2.Value)
        {
            return param1.Value.CompareTo(param2.Value);
        }

        return param1.Id.CompareTo(param2.Id);
    }

    public com.norbelio.common.proto.client.SyncEventContinueDay GetAddUpPurchaseGetHero()
    {
        return m_pSActivityData.syncPurchaseGetHeros;
    }


    public bool IsTodayFinish
    {
        get
        {
            return m_isTodayFinish;
        }
        set
        {
            m_isTodayFinish = value;
        }
    }

    /// <summary>
    /// 获取每日充值的数据集合
    /// </summary>
    public ArrayList GetSyncEventContinueDay0(com.norbelio.common.proto.client.SyncEventContinueDay syncEvent)
    {
        // Copies the items out of the message into a list so they can be sorted by DayIndex and
        // then Id; the message keeps its own order.
        ArrayList returnVal = new ArrayList();
        List<com.norbelio.common.proto.client.SyncEventContinueDay0> _syncEvent = new List<com.norbelio.common.proto.client.SyncEventContinueDay0>();
        for (int i = 0; i < syncEvent.ItemsCount; ++i)
        {
            _syncEvent.Add(syncEvent.GetItems(i));
        }
        _syncEvent.Sort(CompareEventContinueDay0List);
        returnVal.CopyFromEnumerator(_syncEvent.GetEnumerator());
        return returnVal;
    }

    /// <summary>
    /// Same pattern for week purchase tiers, sorted by Value and then Id.
    /// </summary>
    public ArrayList GetSyncWeekContinuePurchaseItem(com.norbelio.common.proto.client.SyncWeekContinuePurchase syncEvent)
    {
        ArrayList returnVal = new ArrayList();
        List<com.norbelio.common.proto.client.ContinuePurchaseItem> _syncEvent = new List<com.norbelio.common.proto.client.ContinuePurchaseItem>();
        for (int i = 0; i < syncEvent.PurchaseItemCount; ++i)
        {
            _syncEvent.Add(syncEvent.GetPurchaseItem(i));
        }
        _syncEvent.Sort(CompareContinuePurchaseItemList);
        returnVal.CopyFromEnumerator(_syncEvent.GetEnumerator());
        return returnVal;
    }


    [NoToLuaAttribute]
    public void ReplaceSyncPurchaseOneTime(com.norbelio.common.proto.client.PurchaseOneTime purchaseOneTime)
    {
        // The message is rebuilt through ToBuilder and Build and the snapshot field is pointed at
        // the new one. Entries already in m_sActivityData keep the old message until
        // GetAllPlayerEvent runs again.
        if (m_pSActivityData.syncDayPurchase != null)
        {
            com.norbelio.common.proto.client.SyncEventContinueDay.Builder builder = m_pSActivityData.syncDayPurchase.ToBuilder();
            builder.PurchaseOneTime = purchaseOneTime;
            m_pSActivityData.syncDayPurchase = builder.Build();
        }

    }

    [NoToLuaAttribute]
    public void ReviseFacebookResponseValue(bool isSharedThisWeek, bool isGainThisWeek)
    {
        // Nothing changes when no share response was synced.
        if (m_pSActivityData.syncFacebookShareActivityResponses != null)
        {
            com.norbelio.common.proto.client.SyncFacebookShareActivityResponse.Builder builder = m_pSActivityData.syncFacebookShareActivityResponses.ToBuilder();
            builder.IsSharedThisWeek = isSharedThisWeek;
            builder.IsGainThisWeek = isGainThisWeek;
            m_pSActivityData.syncFacebookShareActivityResponses = builder.Build();
        }
    }

    public void ReplaceSyncEventContinueDay0(com.norbelio.common.proto.client.SyncEventContinueDay0 continueDay)
    {
        // Looks for the item's Id first in the daily discount block and then in the daily purchase
        // block, and replaces only the first match. An Id found in neither block leaves both
        // unchanged.
        if (m_pSActivityData.syncDayDiscount != null)
        {
            for (int i = 0; i < m_pSActivityData.syncDayDiscount.ItemsCount; ++i)
            {
                if (m_pSActivityData.syncDayDiscount.ItemsList[i].Id.Equals(continueDay.Id))
                {
                    com.norbelio.common.proto.client.SyncEventContinueDay.Builder builder = m_pSActivityData.syncDayDiscount.ToBuilder();
                    builder.ItemsList[i] = continueDay;
                    m_pSActivityData.syncDayDiscount = builder.Build();
                    return;
                }
            }
        }

        if (m_pSActivityData.syncDayPurchase != null)
        {
            for (int i = 0; i < m_pSActivityData.syncDayPurchase.ItemsCount; ++i)
            {
                if (m_pSActivityData.syncDayPurchase.ItemsList[i].Id.Equals(continueDay.Id))
                {
                    com.norbelio.common.proto.client.SyncEventContinueDay.Builder builder = m_pSActivityData.syncDayPurchase.ToBuilder();
                    builder.ItemsList[i] = continueDay;
                    m_pSActivityData.syncDayPurchase = builder.Build();
                    return;
                }
            }
        }
    }

    public void ReplaceSyncEventItem0(com.norbelio.common.proto.client.SyncEventItem0 item)
    {
        // Searches the time-discount blocks first and then the item-exchange blocks, rebuilds the
        // first block holding the Id and writes it back into the same list slot.
        if (m_pSActivityData.syncTimeDiscount != null)
        {
            for (int j = 0; j < m_pSActivityData.syncTimeDiscount.Count; ++j)
            {
                if (m_pSActivityData.syncTimeDiscount[j].ItemsCount > 0)
                {
                    for (int i = 0; i < m_pSActivityData.syncTimeDiscount[j].ItemsCount; ++i)
                    {
                        if (m_pSActivityData.syncTimeDiscount[j].ItemsList[i].Id.Equals(item.Id))
                        {
                            com.norbelio.common.proto.client.SyncEventItem.Builder builder = m_pSActivityData.syncTimeDiscount[j].ToBuilder();
                            builder.ItemsList[i] = item;
                            m_pSActivityData.syncTimeDiscount[j] = builder.Build();
                            return;
                        }
                    }
                }

            }

        }

        if (m_pSActivityData.syncItemExchange != null)
        {
            for (int j = 0; j < m_pSActivityData.syncItemExchange.Count; ++j)
            {
                if (m_pSActivityData.syncItemExchange[j].ItemsCount > 0)
                {
                    for (int i = 0; i < m_pSActivityData.syncItemExchange[j].ItemsCount; ++i)
                    {
                        if (m_pSActivityData.syncItemExchange[j].ItemsList[i].Id.Equals(item.Id))
                        {
                            com.norbelio.common.proto.client.SyncEventItem.Builder builder = m_pSActivityData.syncItemExchange[j].ToBuilder();
                            builder.ItemsList[i] = item;
                            m_pSActivityData.syncItemExchange[j] = builder.Build();
                            return;
                        }
                    }
                }
            }
        }
       
    }

    public void ReplaceContinuePurchaseItem(int id)
    {
        // Marks the tier with this Id as collected by rebuilding both the tier and the week
        // message; other fields, such as CurrentPurchase, are carried over by ToBuilder.
        com.norbelio.common.proto.client.SyncWeekContinuePurchase sync = m_pSActivityData.syncWeekContinuePurchases;
        if (sync != null)
        {
            for (int i = 0; i < sync.PurchaseItemCount; ++i)
            {
                if (sync.PurchaseItemList[i].Id.Equals(id))
                {
                    com.norbelio.common.proto.client.SyncWeekContinuePurchase.Builder builder = sync.ToBuilder();
                    com.norbelio.common.proto.client.ContinuePurchaseItem.Builder purchaseItemBuilder = sync.PurchaseItemList[i].ToBuilder();
                    purchaseItemBuilder.IsGet = true;
                    builder.SetPurchaseItem(i, purchaseItemBuilder.Build());
                    m_pSActivityData.syncWeekContinuePurchases = builder.Build();
                    break;
                }
            }
        }
    }


    public ArrayList GetSyncEventItem0(com.norbelio.common.proto.client.SyncEventItem syncEvent)
    {
        // Copies the items in their message order, without sorting.
        ArrayList returnVal = new ArrayList();
        returnVal.CopyFromEnumerator(syncEvent.ItemsList.GetEnumerator());
        return returnVal;
    }

    /// <summary>
    /// 根据服务器活动的数据体，对返回值进行处理处理，并区分每个的活动各自的类别，其中根据活动类别的EventState得到下面一些应用的数值
    /// EIET_ActivityPages的数据体是List<OperActivity>类型，其它为SyncEventContinueDay或SyncEventItem;
    /// </summary>
    public ArrayList GetAllPlayerEvent()
    {
        // Starts from an empty list, so each call rebuilds every entry from the current m_pData
        // and snapshot.
        m_sActivityData.Clear();

        ArrayList returnVal = new ArrayList();

        List<com.norbelio.common.proto.client.PlayerEvent> playerEvents = m_pData as List<com.norbelio.common.proto.client.PlayerEvent>;
        // m_pData is sorted in place by EventId and then Id, which also changes the order
        // ReplacePlayerEventInfo later walks.
        playerEvents.Sort(ComparePlayerEventByEventId);

        //week card
        if (m_pSActivityData.syncWeekContinuePurchases != null)
        {
            SArrayAllActivityData activityData = new SArrayAllActivityData();
            activityData.isEventState = (int)EInnerEventType.EIET_WeekCharge;
            bool IsExist = false;
            // The week entry is listed only while at least one tier is still uncollected.
            for (int j = 0; j < m_pSActivityData.syncWeekContinuePurchases.PurchaseItemCount; ++j)
            {
                com.norbelio.common.proto.client.ContinuePurchaseItem purchaseItem = m_pSActivityData.syncWeekContinuePurchases.PurchaseItemList[j];
                if (!purchaseItem.IsGet)
                {
                    IsExist = true;
                }
            }

            if (IsExist)
            {
                activityData.syncWeekContinuePurchase = m_pSActivityData.syncWeekContinuePurchases;
                activityData.sortLine = m_pSActivityData.syncWeekContinuePurchases.SortedLine;
                m_sActivityData.Add(activityData);
            }
        }

        //活动
        if (playerEvents.Count > 0)
        {
            for (int i = 0; i < playerEvents.Count; ++i)
            {

                // Each type 8 event gets its own entry. Type 10 events are added only when the
                // player's VIP level reaches the event's Target; for example, VIP 3 with Target 3
                // qualifies and VIP 2 does not.
                if (playerEvents[i].Type.Equals(8))
                {
                    SArrayAllActivityData activityData = new SArrayAllActivityData();
                    activityData.isEventState = (int)EInnerEventType.EIET_Normal;
                    activityData.playerEvent = playerEvents[i];
                    activityData.sortLine = playerEvents[i].SortedLine;
                    m_sActivityData.Add(activityData);
                }
                else if (playerEvents[i].Type.Equals(10))
                {
                    int vipLevel = NGlobal.MGame.Vip.VipLevel;
                    if(vipLevel >= playerEvents[i].Target)
                    {
                        SArrayAllActivityData activityData = new SArrayAllActivityData();
                        activityData.isEventState = (int)EInnerEventType.EIET_Normal;
                        activityData.playerEvent = playerEvents[i];
                        activityData.sortLine = playerEvents[i].SortedLine;
                        m_sActivityData.Add(activityData);
                    }
                }

                // For types 12, 11, 2 and 9 an entry is added for each event with SubType 1. The
                // entry holds the first event returned by GetPlayerEventListByType, the one with
                // the lowest SubType and then the lowest Id, which need not be the event that
                // triggered it.
                if (playerEvents[i].Type.Equals(12)
                    && playerEvents[i].SubType.Equals(1))
                {
                    List<com.norbelio.common.proto.client.PlayerEvent> type12 = GetPlayerEventListByType(12);
                    SArrayAllActivityData activityData = new SArrayAllActivityData();
                    activityData.isEventState = (int)EInnerEventType.EIET_Normal;
                    activityData.playerEvent = type12[0];
                    activityData.sortLine = type12[0].SortedLine;
                    m_sActivityData.Add(activityData);
                }

                if (playerEvents[i].Type.Equals(11)
                    && playerEvents[i].SubType.Equals(1))
                {
                    List<com.norbelio.common.proto.client.PlayerEvent> type11 = GetPlayerEventListByType(11);
                    SArrayAllActivityData activityData = new SArrayAllActivityData();
                    activityData.isEventState = (int)EInnerEventType.EIET_Normal;
                    activityData.playerEvent = type11[0];
                    activityData.sortLine = type11[0].SortedLine;
                    m_sActivityData.Add(activityData);
                }

                if (playerEvents[i].Type.Equals(2)
                    && playerEvents[i].SubType.Equals(1))
                {
					List<com.norbelio.common.proto.client.PlayerEvent> type2 = GetPlayerEventListByType(2);
					SArrayAllActivityData activityData = new SArrayAllActivityData();
					activityData.isEventState = (int)EInnerEventType.EIET_Normal;
					activityData.playerEvent = type2[0];
					activityData.sortLine = type2[0].SortedLine;
					m_sActivityData.Add(activityData);
				}
                //月卡月礼
                if (playerEvents[i].Type.Equals(9)
                    && playerEvents[i].SubType.Equals(1))
                {
                    List<com.norbelio.common.proto.client.PlayerEvent> type9 = GetPlayerEventListByType(9);
                    SArrayAllActivityData activityData = new SArrayAllActivityData();
                    activityData.isEventState = (int)EInnerEventType.EIET_Normal;
                    activityData.playerEvent = type9[0];
                    activityData.sortLine = type9[0].SortedLine;
                    m_sActivityData.Add(activityData);
                }
                
            }
        }

        //大师共享活动
        if (m_pSActivityData.syncOperActivitys != null)
        {
            // Every synced page gets an entry, whatever its type.
            for (int i = 0; i < m_pSActivityData.syncOperActivitys.Count; ++i)
            {
                SArrayAllActivityData activityData = new SArrayAllActivityData();
                activityData.isEventState = (int)EInnerEventType.EIET_ActivityPages;
                activityData.syncOperActivity = m_pSActivityData.syncOperActivitys[i];
                activityData.sortLine = m_pSActivityData.syncOperActivitys[i].SortedLine;
                m_sActivityData.Add(activityData);
            }
        }


        //月卡活动
        if (m_pSActivityData.syncMonthPacketResponse != null && m_pSActivityData.syncMonthPacketResponse.Count > 0)
        {
            // One entry per month packet; GetIsEventPoint later passes each packet's Type on to
            // GetSeverEventPoint.
            for (int i = 0; i < m_pSActivityData.syncMonthPacketResponse.Count; ++i)
            {
                SArrayAllActivityData activityData = new SArrayAllActivityData();
                activityData.isEventState = (int)EInnerEventType.EIET_CustomTimeLimit;
                activityData.syncMonthPacketResponse = m_pSActivityData.syncMonthPacketResponse[i];
                activityData.sortLine = m_pSActivityData.syncMonthPacketResponse[i].SortedLine;
                m_sActivityData.Add(activityData);
            }
        }

        //item exchange
        if (m_pSActivityData.syncItemExchange != null && m_pSActivityData.syncItemExchange.Count > 0)
        {
            for (int i = 0; i < m_pSActivityData.syncItemExchange.Count; ++i)
            {
                SArrayAllActivityData activityData = new SArrayAllActivityData();
                activityData.isEventState = (int)EInnerEventType.EIET_ItemExchange;
                activityData.syncItemExchange = m_pSActivityData.syncItemExchange[i];
                activityData.sortLine = m_pSActivityData.syncItemExchange[i].SortedLine;
                m_sActivityData.Add(activityData);
            }
        }

        //facebook share
        if (m_pSActivityData.syncFacebookShareActivityResponses != null)
        {
            SArrayAllActivityData activityData = new SArrayAllActivityData();
            activityData.isEventState = (int)EInnerEventType.EIET_CustomFacebookShare;
           
            activityData.syncFacebookShareActivityResponse = m_pSActivityData.syncFacebookShareActivityResponses;
            activityData.sortLine = m_pSActivityData.syncFacebookShareActivityResponses.SortedLine;
            m_sActivityData.Add(activityData);

            // This is the only place in the class that fills the share flags from synced data.
            m_isGainThisWeek = activityData.syncFacebookShareActivityResponse.IsGainThisWeek;
            m_isSharedThisWeek = activityData.syncFacebookShareActivityResponse.IsSharedThisWeek;
        }

         //聊天送四魂玉
         bool isOpenChatEvent = NGlobal.SysConfig.GetBoolValue("is_open_chatEvent");
        // The chat entry depends only on the is_open_chatEvent config and carries no synced block.
        // Its fixed sortLine of 9999 places it after every entry with a smaller line.
        if (isOpenChatEvent)
        {            
            SArrayAllActivityData activityData = new SArrayAllActivityData();
            activityData.isEventState = (int)EInnerEventType.EIET_CustomChatCollectFourSpirit;

            activityData.sortLine = 9999;
            m_sActivityData.Add(activityData);
        }

        //对每日充值的数据包进行处理整合
        if (m_pSActivityData.syncDayPurchase != null)
        {        
                // Listed whenever the block exists, unlike the week entry, which also needs an
                // uncollected tier.
                SArrayAllActivityData activityData = new SArrayAllActivityData();
                activityData.isEventState = (int)EInnerEventType.EIET_DayCharge;
                activityData.syncDayPurchase = m_pSActivityData.syncDayPurchase;
                activityData.sortLine = m_pSActivityData.syncDayPurchase.SortedLine;
                m_sActivityData.Add(activityData);
        }

        //对每日折扣的数据包进行处理整合
        if (m_pSActivityData.syncDayDiscount != null)
        {
    
                // Also listed whenever the block exists, with no check on its items.
                SArrayAllActivityData activityData = new SArrayAllActivityData();
                activityData.isEventState = (int)EInnerEventType.EIET_DayDiscount;
                activityData.syncDayDiscount = m_pSActivityData.syncDayDiscount;
                activityData.sortLine = m_pSActivityData.syncDayDiscount.SortedLine;
                m_sActivityData.Add(activityData);
        }

        //对时间段折扣的数据包进行处理整合
        if (m_pSActivityData.syncTimeDiscount != null && m_pSActivityData.syncTimeDiscount.Count > 0)
        {
            // One entry per time-discount block, although the red-dot check in GetSeverEventPoint
            // only looks at block 0.
            for (int i = 0; i < m_pSActivityData.syncTimeDiscount.Count; ++i)
            {

                SArrayAllActivityData activityData = new SArrayAllActivityData();
                activityData.isEventState = (int)EInnerEventType.EIET_TimeDiscount;
                activityData.syncTimeDiscount = m_pSActivityData.syncTimeDiscount[i];
                activityData.sortLine = m_pSActivityData.syncTimeDiscount[i].SortedLine;
                m_sActivityData.Add(activityData);
            }
        }

        //对广告的数据包进行处理整合
        if (m_pSActivityData.syncAds != null && m_pSActivityData.syncAds.Count > 0)
        {
            for (int i = 0; i < m_pSActivityData.syncAds.Count; ++i)
            {

                SArrayAllActivityData activityData = new SArrayAllActivityData();
                activityData.isEventState = (int)EInnerEventType.EIET_Ad;
                activityData.syncAds = m_pSActivityData.syncAds[i];
                activityData.sortLine = m_pSActivityData.syncAds[i].SortedLine;
                m_sActivityData.Add(activityData);
            }
        }

        // Sorted by sortLine, with ties broken by the EInnerEventType value. Entries equal on both
        // keep no guaranteed order, because List.Sort is not stable.
        m_sActivityData.Sort(CompareActivitysBySortedLine);
  

        return returnVal.CopyFromEnumerator(m_sActivityData.GetEnumerator());
    }

    [NoToLuaAttribute]
    public void SetOperActivity(List<OperActivity> operActivitys)
    {
        // An empty list is ignored and the previous pages stay. SetSyncEvents builds a fresh
        // SActivityData without copying pages, so pages set before a sync are not carried into the
        // new snapshot.
        if (operActivitys.Count > 0)
            m_pSActivityData.syncOperActivitys = operActivitys;
    }

    [NoToLuaAttribute]
    public void SetSyncEvents(com.norbelio.common.proto.client.SyncEventResponse response)
    {
        // The new snapshot is filled from the response and swapped in only at the end. Fields the
        // response lacks stay at what a fresh SActivityData holds; values from the previous
        // snapshot are not kept.
        SActivityData data = new SActivityData();

        if (response.HasDayPurchase)
        {
            data.syncDayPurchase = response.DayPurchase;
        }

        if (response.HasDayDiscount)
        {
            data.syncDayDiscount = response.DayDiscount;
        }

        if (response.HasPurchaseGetHero)
        {
            data.syncPurchaseGetHeros = response.PurchaseGetHero;
        }
        // Assigned on every sync, so the property's broadcast fires each time.
        IsAddUpPurchaseIsShow = response.HasPurchaseGetHero;

        if (response.HasWeekContinuePurchase)
        {
            data.syncWeekContinuePurchases = response.WeekContinuePurchase;
        }

        if (response.TimeDiscountCount > 0)
        {
            List<com.norbelio.common.proto.client.SyncEventItem> timeDiscount = new List<com.norbelio.common.proto.client.SyncEventItem>();

            for (int i = 0; i < response.TimeDiscountCount; i++)
            {
                timeDiscount.Add(response.GetTimeDiscount(i));
            }

            data.syncTimeDiscount = timeDiscount;
        }

        if (response.MonthPacketCount> 0)
        {
            List<com.norbelio.common.proto.client.SyncMonthPacketResponse> monthPacket = new List<com.norbelio.common.proto.client.SyncMonthPacketResponse>();

            for (int i = 0; i < response.MonthPacketCount; i++)
            {
                monthPacket.Add(response.MonthPacketList[i]);
            }

            data.syncMonthPacketResponse = monthPacket;
        }

        if (response.ItemExchangeCount > 0)
        {
            List<com.norbelio.common.proto.client.SyncEventItem> itemExchange = new List<com.norbelio.common.proto.client.SyncEventItem>();

            for (int i = 0; i < response.ItemExchangeCount; i++)
            {
                itemExchange.Add(response.GetItemExchange(i));
            }

            data.syncItemExchange = itemExchange;
        }

        if (response.HasFacebookShare)
        {
            data.syncFacebookShareActivityResponses = response.FacebookShare;
        }
        if (response.AdsCount > 0)
        {
            List<com.norbelio.common.proto.client.SyncEventItem> ads = new List<com.norbelio.common.proto.client.SyncEventItem>();

            for (int i = 0; i < response.AdsCount; i++)
            {
                ads.Add(response.GetAds(i));
            }

            data.syncAds = ads;
        }

        if (response.DoubleEventsCount > 0 )
        {
            // Old end times are cleared only when the response carries double events. A response
            // without them leaves lastCdTimes, and any timer still running, as they were.
            lastCdTimes.Clear();
            List<com.norbelio.common.proto.client.SyncDoubleEvent> doubles = new List<com.norbelio.common.proto.client.SyncDoubleEvent>();
            for (int i = 0; i < response.DoubleEventsCount; ++i)
            {
                doubles.Add(response.GetDoubleEvents(i));
                // Only events with a positive countdown get an end time and a timer; for example,
                // CountDownTime 600 at server time 1000 stores 1600. Dictionary.Add throws when
                // two events in one response share a LevelType.
                if (doubles[i].CountDownTime > 0)
                {
                    lastCdTimes.Add(doubles[i].LevelType, doubles[i].CountDownTime + NGlobal.MGame.ServerTime());
                    // The coroutine runs on NGlobal.Instance and removes the end time once it has
                    // passed.
                    NGlobal.Instance.StartCoroutine(StartContinueTimer(doubles[i].LevelType));
                }
            }
            data.syncDoubleEvent = doubles;
        }

        if (response.HasOperLimitTimerActivity && response.OperLimitTimerActivity.InfoCount > 0)
        {           
            for (int i = 0; i < response.OperLimitTimerActivity.InfoCount; i++)
            {
                // A StepReward info fills the single-activity fields, and a later one overwrites
                // an earlier one. StepReward_UI_2 infos are appended to the second list in
                // response order. Infos with any other ClientUseParam are dropped.
                if (response.OperLimitTimerActivity.GetInfo(i).ClientUseParam.Equals((int)EOperLimitTimeActivityClientUseParam.EOLTAPT_StepReward))
                {
                    data.syncOperLimitTimeActivityInfo = response.OperLimitTimerActivity.GetInfo(i);
                    MyScore = data.syncOperLimitTimeActivityInfo.MyScore;
                    MyRank = data.syncOperLimitTimeActivityInfo.MyRanking;

                    // The countdown named LimitActivityCountdownEvent is added only once. While it
                    // exists, later syncs and the second-set activities reuse it, so its end time
                    // is the first one registered.
                    if(!NGlobal.ManagerCountdown.IsExistCountdownEventByName("LimitActivityCountdownEvent"))
                    {
                        NGlobal.ManagerCountdown.AddCountdownEventByEndTime("LimitActivityCountdownEvent", data.syncOperLimitTimeActivityInfo.EndTime,new CountdownEventDelegate(callbackActivity));
                    }

                    // When a countdown to the next free draw is present, FreeTime stores it as an
                    // absolute server time through its setter; otherwise the earlier FreeTime
                    // stays.
                    if (data.syncOperLimitTimeActivityInfo.FreeLottoInfo.HasCountDownToNextFree)
                    {
                        IsNotFree = false; //false表示 免费
                        FreeTime = data.syncOperLimitTimeActivityInfo.FreeLottoInfo.CountDownToNextFree; //免费抽到下一次的时间
                    }
                    else
                    {
                        IsNotFree = true; //false表示 免费
                    }
                }else if (response.OperLimitTimerActivity.GetInfo(i).ClientUseParam.Equals((int)EOperLimitTimeActivityClientUseParam.EOLTAPT_StepReward_UI_2))
                {
                    data.syncOperLimitTimeActivityInfos2.Add(response.OperLimitTimerActivity.GetInfo(i));                    
                }
            }
        }

        // Runs even when no second-set infos arrived, which empties the per-index lists.
        SetOperLimitTime2Value(data.syncOperLimitTimeActivityInfos2);

        // From here on, entries in m_sActivityData still point at blocks of the previous snapshot
        // until GetAllPlayerEvent runs again.
        m_pSActivityData = data;
    }

    /// <summary>
    /// Appends score, rank and free-draw state for each second-set activity in list order, so index
    /// i matches syncOperLimitTimeActivityInfos2[i]. The lists are cleared first, so they hold
    /// only the current sync.
    /// </summary>
    void SetOperLimitTime2Value(List<com.norbelio.common.proto.client.OperLimitTimeActivityInfo> infos)
    {
        MyScore2.Clear();
        MyRank2.Clear();
        IsNotFree2.Clear();
        FreeTime2.Clear();
        for (int i = 0; i < infos.Count; ++i)
        {
            MyScore2.Add(infos[i].MyScore);
            MyRank2.Add(infos[i].MyRanking);

            // Shares its countdown name with the single activity. Because this runs after the loop
            // in SetSyncEvents, it only adds the countdown when no single activity already did.
            if (!NGlobal.ManagerCountdown.IsExistCountdownEventByName("LimitActivityCountdownEvent"))
            {
                NGlobal.ManagerCountdown.AddCountdownEventByEndTime("LimitActivityCountdownEvent", infos[i].EndTime, new CountdownEventDelegate(callbackActivity));
            }

            if (infos[i].FreeLottoInfo.HasCountDownToNextFree)
            {
                IsNotFree2.Add(false); //false表示 免费
                // Server time is added here, the same way the FreeTime2 setter does.
                FreeTime2.Add(infos[i].FreeLottoInfo.CountDownToNextFree + NGlobal.MGame.ServerTime()); //免费抽到下一次的时间
            }
            else
            {
                IsNotFree2.Add(true); //false表示 免费
            }
        }
    }

    /// <summary>
    /// Returns the multiplier of the double event for levelType while its countdown is positive, or
    /// 0 when none matches. A type missing from lastCdTimes counts as expired.
    /// </summary>
    public int GetDoubleValueByLevelType(int levelType)
    {
        int value = 0;
        // A later event with the same LevelType overrides an earlier match. ContainsKey is tested
        // before LeftTimer because LeftTimer indexes the dictionary directly and would throw on a
        // missing key.
        for (int i = 0; i < m_pSActivityData.syncDoubleEvent.Count; ++i)
        {
            com.norbelio.common.proto.client.SyncDoubleEvent doubleEvent = m_pSActivityData.syncDoubleEvent[i];
            if (doubleEvent.LevelType.Equals(levelType) && lastCdTimes.ContainsKey(levelType) && LeftTimer(levelType) > 0)
            {
                value = doubleEvent.MultipleNum;
            }
        }

        return value;
    }

    /// <summary>
    /// Time left, floored at 0; for example, end 1600 at server time 1650 gives 0 instead of -50.
    /// The key has to exist, so callers check for it first.
    /// </summary>
    int LeftTimer(int levelType)
    {
        int time = lastCdTimes[levelType] - NGlobal.MGame.ServerTime();
        return Mathf.Max(time, 0);
    }

    /// <summary>
    /// Returns true while levelType still has an end time, which keeps StartContinueTimer looping.
    /// </summary>
    bool WaitCountDownTimeIsOver(int levelType)
    {
        return lastCdTimes.ContainsKey(levelType);
    }

    /// <summary>
    /// Checks once a second and removes the type's end time when it runs out, which ends the
    /// coroutine and makes GetDoubleValueByLevelType return 0 for that type. If the key disappears
    /// some other way, as with lastCdTimes.Clear, the loop ends at its next check.
    /// </summary>
    IEnumerator StartContinueTimer(int levelType)
    {
        while (WaitCountDownTimeIsOver(levelType))
        {
            if (LeftTimer(levelType) <= 0)
            {
                lastCdTimes.Remove(levelType);
                break;
            }
            yield return new WaitForSeconds(1.0f);
        }
    }


    /// <summary>
    /// Orders events by the Sort_Line of each one's NSysEventList entry, then by Id.
    /// </summary>
    [NoToLuaAttribute]
    public int ComparePlayerEvent(com.norbelio.common.proto.client.PlayerEvent param1, com.norbelio.common.proto.client.PlayerEvent param2)
    {
        NSysEventList item1 = NGlobal.SysEvent.GetItemById(param1.EventId);
        NSysEventList item2 = NGlobal.SysEvent.GetItemById(param2.EventId);

        if (item1.Sort_Line != item2.Sort_Line)
        {
            return item1.Sort_Line.CompareTo(item2.Sort_Line);
        }


        return param1.Id.CompareTo(param2.Id);
    }

    /// <summary>
    /// Gives GetPlayerEventListByType its order of SubType, then Id.
    /// </summary>
    static int CompareSubType(com.norbelio.common.proto.client.PlayerEvent param1, com.norbelio.common.proto.client.PlayerEvent param2)
    {
        if (param1.SubType != param2.SubType)
        {
            return param1.SubType.CompareTo(param2.SubType);
        }


        return param1.Id.CompareTo(param2.Id);
    }

    /// <summary>
    /// Gives GetAllPlayerEvent its in-place order of EventId, then Id.
    /// </summary>
    static int ComparePlayerEventByEventId(com.norbelio.common.proto.client.PlayerEvent param1, com.norbelio.common.proto.client.PlayerEvent param2)
    {
        if (param1.EventId != param2.EventId)
        {
            return param1.EventId.CompareTo(param2.EventId);
        }


        return param1.Id.CompareTo(param2.Id);
    }

    static int CompareActivitysBySortedLine(SArrayAllActivityData param1, SArrayAllActivityData param2)
    {
        if (param1.sortLine != param2.sortLine)
        {
            return param1.sortLine.CompareTo(param2.sortLine);
        }

        return param1.isEventState.CompareTo(param2.isEventState);
    }

    public void RefreshMonthCardActivity()
    {
        // Does nothing until MonthPlayerEvent has been set.
        if (MonthPlayerEvent == null)
            return;

        // Copies the month event with IsVisible forced to false, so ReplacePlayerEventInfo removes
        // the event with that Id from m_pData. BuildPartial builds the message without the
        // builder's initialization check.
        com.norbelio.common.proto.client.PlayerEvent.Builder playerEvent = com.norbelio.common.proto.client.PlayerEvent.CreateBuilder();
        playerEvent.Id = MonthPlayerEvent.Id;
        playerEvent.SetEventId(MonthPlayerEvent.EventId);
        playerEvent.SetType(MonthPlayerEvent.Type);
        playerEvent.SetSubType(MonthPlayerEvent.SubType);
        playerEvent.SetTarget(MonthPlayerEvent.Target);
        playerEvent.SetIsAccept(MonthPlayerEvent.IsAccept);
        playerEvent.SetIsVisible(false);
        ReplacePlayerEventInfo(playerEvent.BuildPartial());
    }

    public int TabIndex
    {
        get
        {
            return m_tabIndex;
        }
        set
        {
            m_tabIndex = value;
        }
    }

    public com.norbelio.common.proto.client.PlayerEvent MonthPlayerEvent
    {
        get
        {
            return m_monthPlayerEvent;
        }
        set
        {
            m_monthPlayerEvent = value;
        }
    }

    public ArrayList GetOperLimitTimeActivityInfo()
    {
        // Wraps the single limited-time info in a list of zero or one entries, so
        // IsOpenOperLimitTimeActivity can test Count.
        ArrayList returnVal = new ArrayList();

        if (m_pSActivityData.syncOperLimitTimeActivityInfo != null)
        {
            returnVal.Add(m_pSActivityData.syncOperLimitTimeActivityInfo);
        }

        return returnVal;
    }

    public ArrayList GetOperLimitTimeActivityInfo2()
    {
        ArrayList returnVal = new ArrayList();

        // Copies the second-set infos in sync order, the same order SelectIndex, HeroIndex and the
        // per-index score lists refer to.
        if (m_pSActivityData.syncOperLimitTimeActivityInfos2.Count > 0)
        {
            for (int i = 0; i < m_pSActivityData.syncOperLimitTimeActivityInfos2.Count; ++i)
            {
                returnVal.Add(m_pSActivityData.syncOperLimitTimeActivityInfos2[i]);
            }
        }
        
        return returnVal;
    }

    public int HeroIndex
    {
        get
        {
            return m_heroIndex;
        }
        set
        {
            m_heroIndex = value;
        }
    }

    public int SelectIndex
    {
        get
        {
            return m_selectIndex;
        }
        set
        {
            m_selectIndex = value;
        }
    }

    /// <summary>
    /// 获取服务器返回服务器活动开放时间为zero_1的活动的ActorId
    /// </summary>
    /// <returns></returns>
    public int GetActorIdByOperLimitTime2()
    {
        // HeroIndex picks the info. 0 comes back when there are no infos, or when the chosen one
        // has no positive ActorId.
        int id = 0;

        ArrayList data = GetOperLimitTimeActivityInfo2();

        if (data.Count > 0)
        {
            var info = data[HeroIndex] as com.norbelio.common.proto.client.OperLimitTimeActivityInfo;
            if(info != null && info.ActorId > 0)
            {
                id = info.ActorId;
            }            
        }

        return id;
    }

    /// <summary>
    /// 设置抽卡面板的数据
    /// </summary>
    /// <param name="info">限时活动里的数据</param>
    public void SetLottoInfo(com.norbelio.common.proto.client.FreeLottoInfo info = null)
    {
        // The cache is cleared first. An explicit info wins; otherwise the single activity's
        // FreeLottoInfo is taken when it is present, and otherwise the cache stays null.
        m_lottoInfo = null;
        if(info != null)
        {
            m_lottoInfo = info;
        }
        else if (m_pSActivityData.syncOperLimitTimeActivityInfo != null)
        {
            if (m_pSActivityData.syncOperLimitTimeActivityInfo.HasFreeLottoInfo)
            {
                m_lottoInfo = m_pSActivityData.syncOperLimitTimeActivityInfo.FreeLottoInfo;
            }
        }
    }

    public com.norbelio.common.proto.client.FreeLottoInfo GetLottoInfo()
    {
        // A null cache is filled from the snapshot on demand. If the snapshot has no lotto info,
        // each call tries again and returns null.
        if (m_lottoInfo == null)
            SetLottoInfo();
        return m_lottoInfo;
    }

    public void SetLottoInfo2(com.norbelio.common.proto.client.FreeLottoInfo info = null)
    {
        // Works like SetLottoInfo but reads the second-set info at SelectIndex, so SelectIndex has
        // to point at an existing entry when no info is passed.
        m_lottoInfo2 = null;
        if (info != null)
        {
            m_lottoInfo2 = info;
        }
        else if (m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex] != null)
        {
            if (m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].HasFreeLottoInfo)
            {
                m_lottoInfo2 = m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].FreeLottoInfo;
            }
        }
    }

    public com.norbelio.common.proto.client.FreeLottoInfo GetLottoInfo2()
    {
        // The cache is not tied to SelectIndex: after SelectIndex changes, call SetLottoInfo2
        // again or the earlier entry's info comes back.
        if (m_lottoInfo2 == null)
            SetLottoInfo2();
        return m_lottoInfo2;
    }

    public bool IsShowLimitTimeBtn
    {
        get
        {
            return m_isShowLimitTimeBtn;
        }
        set
        {
            // Each assignment broadcasts the new value under _isShowBtn, whether or not it
            // changed; the two red-dot properties below follow the same pattern.
            m_isShowLimitTimeBtn = value;
            NForestRoot.Broadcast("_isShowBtn", m_isShowLimitTimeBtn);
        }
    }

    public bool IsLimitTimePoint
    {
        get
        {
            return m_isLimitTimePoint;
        }
        set
        {
            m_isLimitTimePoint = value;
            NForestRoot.Broadcast("_isLimitTimePoint", m_isLimitTimePoint);
        }
    }

    public bool IsLimitTimePoint2
    {
        get
        {
            return m_isLimitTimePoint2;
        }
        set
        {
            m_isLimitTimePoint2 = value;
            NForestRoot.Broadcast("_isLimitTimePoint2", m_isLimitTimePoint2);
        }
    }

    public bool IsOpenOperLimitTimeActivity()
    {
        // Open means the last sync carried a StepReward info.
        return GetOperLimitTimeActivityInfo().Count > 0;
    }

    public bool IsOpenOperLimitTimeActivity2()
    {
        return GetOperLimitTimeActivityInfo2().Count > 0;
    }

    //分享活动的数据
    public ArrayList StepRewardSubInfos()
    {
        // Returns the sub-infos in message order, or an empty list when the single activity or its
        // step rewards are missing.
        ArrayList returnVal = new ArrayList();

        if (m_pSActivityData.syncOperLimitTimeActivityInfo != null)
        {
            if(m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo != null && m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo.SubInfoCount > 0)
            {
                com.norbelio.common.proto.client.ActivityStepRewardInfo data = m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo;
                for (int i = 0; i < data.SubInfoCount; i++)
                {
                    returnVal.Add(data.GetSubInfo(i));
                }
            }
        }

        return returnVal;
    }

    public ArrayList StepRewardSubInfos2()
    {
        ArrayList returnVal = new ArrayList();

        // Same as StepRewardSubInfos, for the second-set activity at SelectIndex.
        if (m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex] != null)
        {
            if (m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].StepRewardInfo != null && m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].StepRewardInfo.SubInfoCount > 0)
            {
                com.norbelio.common.proto.client.ActivityStepRewardInfo data = m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].StepRewardInfo;
                for (int i = 0; i < data.SubInfoCount; i++)
                {
                    returnVal.Add(data.GetSubInfo(i));
                }
            }
        }

        return returnVal;
    }


    /// <summary>
    /// A positive myScore replaces the synced MyScore, so the UI can pass a newer score; 0 or less
    /// falls back to the snapshot. The result is true at the first unclaimed step whose Target the
    /// score reaches; for example, score 150 against unclaimed Targets 100 and 200 gives true.
    /// </summary>
    bool IsAwardsPoint(int myScore)
    {
        if (m_pSActivityData.syncOperLimitTimeActivityInfo != null)
        {
            if (m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo != null && m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo.SubInfoCount > 0)
            {
                com.norbelio.common.proto.client.ActivityStepRewardInfo data = m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo;
                for (int i = 0; i < data.SubInfoCount; i++)
                {
                    if (!data.GetSubInfo(i).IsGetReward)
                    {
                        int score = myScore > 0 ? myScore : m_pSActivityData.syncOperLimitTimeActivityInfo.MyScore;
                        if (score >= data.GetSubInfo(i).Target)
                            return true;
                    }
                }
            }
        }

        return false;
    }

    bool IsFreePoint()
    {
        // A free draw is due only when a countdown was sent, so IsNotFree is false, and FreeTime
        // has passed.
        if (IsNotFree)
        {
            return false;
        }
        else
        {
            if (!FreeTimerIsOver())
            {
                return false;
            }
            else
                return true;
        }
    }

    public bool GetIsLimitTimePoint(int myScore)
    {
        // Either a reachable step reward or a due free draw lights the single activity's dot.
        if (IsAwardsPoint(myScore) || IsFreePoint())
            return true;

        return false;
    }

    bool IsAwardsPoint2(int myScore)
    {
        // Checks every second-set activity, not only the one at SelectIndex, with the same score
        // rule; a positive myScore is used for all of them.
        for (int i = 0; i < m_pSActivityData.syncOperLimitTimeActivityInfos2.Count; ++i)
        {
            if (m_pSActivityData.syncOperLimitTimeActivityInfos2[i] != null)
            {
                if (m_pSActivityData.syncOperLimitTimeActivityInfos2[i].StepRewardInfo != null && m_pSActivityData.syncOperLimitTimeActivityInfos2[i].StepRewardInfo.SubInfoCount > 0)
                {
                    com.norbelio.common.proto.client.ActivityStepRewardInfo data = m_pSActivityData.syncOperLimitTimeActivityInfos2[i].StepRewardInfo;
                    for (int j = 0; j < data.SubInfoCount; j++)
                    {
                        if (!data.GetSubInfo(j).IsGetReward)
                        {
                            int score = myScore > 0 ? myScore : m_pSActivityData.syncOperLimitTimeActivityInfos2[i].MyScore;
                            if (score >= data.GetSubInfo(j).Target)
                                return true;
                        }
                    }
                }
            }          
        }

        return false;
    }

    bool IsFreePoint2()
    {
        // Looks only at IsNotFree2: any false entry, meaning any second-set activity sent with a
        // free-draw countdown, gives true. FreeTime2 is not read here.
        for (int i = 0; i < IsNotFree2.Count; ++i)
        {
            bool b = (bool)IsNotFree2[i];
            if (!b)
            {
                return true;
            }
        }

        return false;
    }

    public bool GetIsLimitTimePoint2(int myScore)
    {
        if (IsAwardsPoint2(myScore) || IsFreePoint2())
            return true;

        return false;
    }

    public void SetIsGetReward(int step)
    {
        // Marks the first sub-info with this step as claimed. Three nested messages are rebuilt
        // from the inside out and the outer one is stored, because a built message is not changed
        // in place. An unknown step changes nothing.
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo info = m_pSActivityData.syncOperLimitTimeActivityInfo;
        com.norbelio.common.proto.client.ActivityStepRewardInfo data = info.StepRewardInfo;

        for (int i = 0; i < data.SubInfoCount; i++)
        {
            if (data.GetSubInfo(i).Step.Equals(step))
            {
                com.norbelio.common.proto.client.OperLimitTimeActivityInfo.Builder builder1 = info.ToBuilder();
                com.norbelio.common.proto.client.ActivityStepRewardInfo.Builder builder2 = builder1.StepRewardInfo.ToBuilder();
                com.norbelio.common.proto.client.ActivityStepRewardSubInfo.Builder builder3 = builder2.SubInfoList[i].ToBuilder();
                builder3.IsGetReward = true;
                builder2.SetSubInfo(i, builder3.Build());
                builder1.StepRewardInfo = builder2.Build();
                m_pSActivityData.syncOperLimitTimeActivityInfo = builder1.Build();
                break;
            }
        }
    }

    public void SetIsGetReward2(int step)
    {
        // Same rebuild for the second-set activity at SelectIndex, written back into that slot of
        // the list.
        com.norbelio.common.proto.client.OperLimitTimeActivityInfo info = m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex];
        com.norbelio.common.proto.client.ActivityStepRewardInfo data = info.StepRewardInfo;

        for (int i = 0; i < data.SubInfoCount; i++)
        {
            if (data.GetSubInfo(i).Step.Equals(step))
            {
                com.norbelio.common.proto.client.OperLimitTimeActivityInfo.Builder builder1 = info.ToBuilder();
                com.norbelio.common.proto.client.ActivityStepRewardInfo.Builder builder2 = builder1.StepRewardInfo.ToBuilder();
                com.norbelio.common.proto.client.ActivityStepRewardSubInfo.Builder builder3 = builder2.SubInfoList[i].ToBuilder();
                builder3.IsGetReward = true;
                builder2.SetSubInfo(i, builder3.Build());
                builder1.StepRewardInfo = builder2.Build();
                m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex] = builder1.Build();
                break;
            }
        }
    }

    public ArrayList GetScoreList()
    {
        // The Target of each step, in message order, as plain ints.
        ArrayList returnVal = new ArrayList();

        if (m_pSActivityData.syncOperLimitTimeActivityInfo != null)
        {
            if (m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo != null && m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo.SubInfoCount > 0)
            {
                com.norbelio.common.proto.client.ActivityStepRewardInfo data = m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo;
                for (int i = 0; i < data.SubInfoCount; i++)
                {
                    returnVal.Add(data.GetSubInfo(i).Target);
                }
            }
        }

        return returnVal;
    }

    public ArrayList GetScoreList2()
    {
        ArrayList returnVal = new ArrayList();

        if (m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex] != null)
        {
            if (m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].StepRewardInfo != null && m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].StepRewardInfo.SubInfoCount > 0)
            {
                com.norbelio.common.proto.client.ActivityStepRewardInfo data = m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].StepRewardInfo;
                for (int i = 0; i < data.SubInfoCount; i++)
                {
                    returnVal.Add(data.GetSubInfo(i).Target);
                }
            }
        }

        return returnVal;
    }

    public ArrayList GetStepRewardsByStep(int step)
    {
        // Turns the rewards of every sub-info whose Step matches into NRewardItemData; when
        // several sub-infos share a step, their rewards are joined in order. The single activity
        // is read with no null check, so call this only while IsOpenOperLimitTimeActivity is true.
        ArrayList returnVal = new ArrayList();
        com.norbelio.common.proto.client.ActivityStepRewardInfo data = m_pSActivityData.syncOperLimitTimeActivityInfo.StepRewardInfo;
        for (int j = 0; j < data.SubInfoCount; j++)
        {
            if (data.GetSubInfo(j).Step.Equals(step))
            {
                for (int i = 0; i < data.GetSubInfo(j).RewardsCount; i++)
                {
                    NRewardItemData reward = new NRewardItemData();
                    reward.AwardType = data.GetSubInfo(j).GetRewards(i).AwardType;
                    reward.AwardId = data.GetSubInfo(j).GetRewards(i).StuffItemId;
                    reward.AwardCount = data.GetSubInfo(j).GetRewards(i).StuffItemCount;
                    returnVal.Add(reward);
                }
            }
        }

        return returnVal;
    }

    public ArrayList GetStepRewardsByStep2(int step)
    {
        ArrayList returnVal = new ArrayList();
        com.norbelio.common.proto.client.ActivityStepRewardInfo data = m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].StepRewardInfo;
        for (int j = 0; j < data.SubInfoCount; j++)
        {
            if (data.GetSubInfo(j).Step.Equals(step))
            {
                for (int i = 0; i < data.GetSubInfo(j).RewardsCount; i++)
                {
                    NRewardItemData reward = new NRewardItemData();
                    reward.AwardType = data.GetSubInfo(j).GetRewards(i).AwardType;
                    reward.AwardId = data.GetSubInfo(j).GetRewards(i).StuffItemId;
                    reward.AwardCount = data.GetSubInfo(j).GetRewards(i).StuffItemCount;
                    returnVal.Add(reward);
                }
            }
        }

        return returnVal;
    }

    public ArrayList ActivityRankingListInfos()
    {
        // Also reads the single activity with no null check, so it needs a synced StepReward info.
        ArrayList returnVal = new ArrayList();
        com.norbelio.common.proto.client.ActivityRankingListInfo data = m_pSActivityData.syncOperLimitTimeActivityInfo.RankingListInfo;
        for (int i = 0; i < data.SubInfoCount; i++)
        {
            returnVal.Add(data.GetSubInfo(i));
        }
        return returnVal;
    }

    public ArrayList ActivityRanking2ListInfos()
    {
        ArrayList returnVal = new ArrayList();
        // Reads the ranking of the second-set activity at SelectIndex.
        com.norbelio.common.proto.client.ActivityRankingListInfo data = m_pSActivityData.syncOperLimitTimeActivityInfos2[SelectIndex].RankingListInfo;
        for (int i = 0; i < data.SubInfoCount; i++)
        {
            returnVal.Add(data.GetSubInfo(i));
        }
        return returnVal;
    }

    public int MyScore
    {
        get
        {
            return m_myscore;
        }
        set
        {
            m_myscore = value;
        }
    }

    public ArrayList MyScore2
    {
        get
        {
            return m_myscore2;
        }
        set
        {
            m_myscore2 = value;
        }
    }

    public int MyRank
    {
        get
        {
            return m_myrank;
        }
        set
        {
            m_myrank = value;
        }
    }

    public ArrayList MyRank2
    {
        get
        {
            return m_myrank2;
        }
        set
        {
            m_myrank2 = value;
        }
    }

    public int FreeTime
    {
        get
        {
            return m_freeTime;
        }
        // The setter stores the countdown plus the current server time, so the getter returns an
        // absolute end time. For example, setting 300 at server time 1000 reads back as 1300.
        set
        {
            m_freeTime = value + NGlobal.MGame.ServerTime();
        }
    }

    public List<int> FreeTime2
    {
        get
        {
            return m_freeTime2;
        }
        // Builds a new list with the server time added to each entry. SetOperLimitTime2Value adds
        // the time itself and appends through the getter, so it does not go through this setter.
        set
        {
            List<int> value2 = new List<int>();
            for (int i = 0; i < value.Count; ++i)
            {
                value2.Add(value[i] + NGlobal.MGame.ServerTime());
            }
            m_freeTime2 = value2;           
        }
    }

    public bool IsNotFree
    {
        get
        {
            return m_IsNotFree;
        }
        set
        {
            m_IsNotFree = value;
        }
    }

    public ArrayList IsNotFree2
    {
        get
        {
            return m_IsNotFree2;
        }
        set
        {
            m_IsNotFree2 = value;
        }
    }

    public int LeftTime()
    {
        // For example, FreeTime 1300 at server time 1250 gives 50, and at 1400 gives 0. While no
        // countdown was ever set, FreeTime stays 0 and this gives 0 at any positive server time.
        int time = FreeTime - NGlobal.MGame.ServerTime();

        return Mathf.Max(time, 0);
    }

    public bool FreeTimerIsOver()
    {
        return LeftTime() == 0 ? true : false;
    }

    public int LeftTime2(int index)
    {
        // An index past the end of the list gives 0, the same as an expired countdown, so
        // FreeTimerIsOver2 reports true for it.
        if (FreeTime2.Count <= index)
            return 0;
        int time = FreeTime2[index] - NGlobal.MGame.ServerTime();

        return Mathf.Max(time, 0);
    }

    public bool FreeTimerIsOver2(int index)
    {
        return LeftTime2(index) == 0 ? true : false;
    }

    [NoToLuaAttribute]
    public void callbackActivity(object[] o)
    {
        // Broadcasts _isShowBtn as false directly, not through IsShowLimitTimeBtn, so
        // m_isShowLimitTimeBtn keeps its old value. UITimerGetHero is then passed to
        // FindCurrentViewByClose.
        NForestRoot.Broadcast("_isShowBtn", false);
        NContainerLobby.Instance.FindCurrentViewByClose("UITimerGetHero");
    }

    [NoToLuaAttribute]
    public void callbackActivity2(object[] o)
    {
        // Same pattern for _isShowBtn2 and the UITimerGetHero2 view.
        NForestRoot.Broadcast("_isShowBtn2", false);
        NContainerLobby.Instance.FindCurrentViewByClose("UITimerGetHero2");
    }

    public ArrayList ShowNewcards
    {
        get
        {
            return m_showNewcard;
        }
        set
        {
            m_showNewcard = value;
        }
    }

    public void SetShowNewCard(ArrayList arrarList)
    {
        // The current list is cleared before the reference is replaced, so anyone still holding
        // the old list from ShowNewcards sees it emptied.
        m_showNewcard.Clear();
        m_showNewcard = arrarList;
    }


    //Facebook share activity
    #region Facebook share activity

    public bool IsSharedThisWeek
    {
        get
        {
            return m_isSharedThisWeek;
        }
        set
        {
            m_isSharedThisWeek = value;
            
        }
    }

    public bool IsGainThisWeek
    {
        get
        {
            return m_isGainThisWeek;
        }
        set
        {
            m_isGainThisWeek = value;
        }
    }

    /// <summary>
    /// facebook分享的奖励物品列表
    /// </summary>
    /// <returns></returns>
    public ArrayList GetFacebookRewardsList()
    {
        ArrayList facebookReward = new ArrayList();
        ArrayList rewards = new ArrayList();
        // Converts each reward's Type, Id and Count with Convert.ToInt32 into NRewardItemData. The
        // share response is read with no null check, so it has to have been synced.
        for (int i = 0; i < m_pSActivityData.syncFacebookShareActivityResponses.RewardCount; ++i)
        {
            com.norbelio.common.proto.client.CommonReward reward = m_pSActivityData.syncFacebookShareActivityResponses.GetReward(i);
            NRewardItemData rewardItemData = new NRewardItemData();
            rewardItemData.AwardType = (com.norbelio.common.proto.client.CommonAwardType)Convert.ToInt32(reward.Type);
            rewardItemData.AwardId = Convert.ToInt32(reward.Id);
            rewardItemData.AwardCount = Convert.ToInt32(reward.Count);
            rewards.Add(rewardItemData);
        }

        return rewards;
    }

    #endregion

    #region NewGrowing 成长计划
    // 添加一个玩家已经全部完成的成长计划
    private void AddGrowthPlanCompleted(int sysPlanId)
    {
        // Duplicate IDs are ignored, so the map works as a set of plan IDs; IsGrowthPlanGeted
        // reads it.
        if (!m_completedGrowthPlanMap.ContainsKey(sysPlanId))
        {
            m_completedGrowthPlanMap.Add(sysPlanId, true);
        }
    }

    // 初始化成长计划
    public void InitGrowthPlan(com.norbelio.common.proto.client.GrowthPlanData planData)
    {
        // 初始化玩家已经全部完成的成长计划
        m_completedGrowthPlanMap.Clear();
        // Replaces rather than merges: the map is cleared before the server's IDs are added.
        for (int i=0; i<planData.CompletedIdsCount; i++)
        {
            int sysPlanId = planData.GetCompletedIds(i);
            this.AddGrowthPlanCompleted(sysPlanId);
        }

        // 初始化玩家总共登录的天数
        this.TotalLoginDays = planData.TotalLoginDays;
    }

    // 判断成长计划所有奖励是否都完成了
    public bool IsGrowthPlanOver()
    {
        // True only when every configured plan's ID is in the map. The loop walks from the last
        // plan and stops at the first missing one; an empty plan list gives true.
        bool isMapContians = true;
        for (int key = NGlobal.SysGrowthPlanList.GetAllPlans().Count - 1; key >=0; key--)
        {
            NSysGrowthPlan sysPlan = NGlobal.SysGrowthPlanList.GetAllPlans()[key] as NSysGrowthPlan;
            if (!this.IsGrowthPlanGeted(sysPlan.ID))
            {
                isMapContians = false;
                break;
            }
        }

        return isMapContians;
    }

    // 成长计划可领取 红点
    public bool CanGetGrowthPlan()
    {
        bool bRet = this.GetCanGetGrowthPlanIndex() != -1;
        return bRet;
    }

    // 成长计划可领取 index
    public int GetCanGetGrowthPlanIndex()
    {
        // Returns the position in GetAllPlans, not the plan ID, of the first plan whose Target the
        // login days reach and which is not yet in the map. For example, with 5 login days,
        // Targets 1, 3 and 7, and the first plan claimed, it returns 1; -1 means none.
        ArrayList al = NGlobal.SysGrowthPlanList.GetAllPlans();
        for (int i = 0; i < al.Count; i ++)
        {
            NSysGrowthPlan plan = al[i] as NSysGrowthPlan;
            if (this.IsGrowthPlanCompleted(plan.ID) && !this.IsGrowthPlanGeted(plan.ID))
            {
                return i;
            }
        }

        return -1;
    }

    // 返回当前选中的plan 的 index
    public int GetCurTargetIndex()
    {
        // Position of the first plan whose Target is above TotalLoginDays. When every Target is
        // reached it stays 0, the same as the first plan; for example, 5 days with Targets 1, 3
        // and 7 gives 2.
        int index = 0;

        ArrayList al = NGlobal.SysGrowthPlanList.GetAllPlans();
        for (int i = 0; i < al.Count; i++)
        {
            NSysGrowthPlan plan = al[i] as NSysGrowthPlan;
            if (plan.Target > TotalLoginDays)
            {
                index = i;
                break;
            }
        }

        return index;
    }

    // 玩家某目标计划是否已经完成
    public bool IsGrowthPlanCompleted(int sysPlanId)
    {
        // An ID with no configured plan counts as not completed.
        NSysGrowthPlan sysPlan = NGlobal.SysGrowthPlanList[sysPlanId];
        if (sysPlan == null)
        {
            return false;
        }

        return sysPlan.Target <= this.TotalLoginDays;
    }

    // 某奖励是否已经领取
    public bool IsGrowthPlanGeted(int sysPlanId)
    {
        return m_completedGrowthPlanMap.ContainsKey(sysPlanId);
    }

    // 获取某计划的VIP item数量
    public int GetGrowthPlanVipItemCount(int sysPlanId)
    {
        NRewardItemData rewardItemData = this.GetGrowthPlanVipData(sysPlanId);
        if (rewardItemData == null)
        {
            return 0;
        }
        return rewardItemData.AwardCount;
    }

    // 在计划中获取VIP数据
    private NRewardItemData GetGrowthPlanVipData(int sysPlanId)
    {
        // Returns the first item award whose item has ConsumeType ECT_VIP_EXP_ITEM, or null when
        // the plan is unknown or holds no such award; both callers turn null into 0.
        NSysGrowthPlan sysPlan = NGlobal.SysGrowthPlanList[sysPlanId];
        if (sysPlan == null)
        {
            NDebug.LogWarning("Get plan ({0}) == null", sysPlanId);
            return null;
        }

        NRewardItemData rewardItemData = null;
        for (int i = 0; i < sysPlan.Awards.Count; i++)
        {
            NRewardItemData iRewardItemData = sysPlan.Awards[i] as NRewardItemData;
            if (iRewardItemData.AwardType == com.norbelio.common.proto.client.CommonAwardType.ItemType)
            {
                NSysItemInfo sysItem = NGlobal.SysItemInfoList[iRewardItemData.AwardId];
                if (sysItem != null && sysItem.ConsumeType == EConsumeType.ECT_VIP_EXP_ITEM)
                {
                    rewardItemData = iRewardItemData;
                    break;
                }
            }
        }

        return rewardItemData;
    }

    // 获取某计划的VIP item 的id，用来初始化特效
    public int GetGrowthPlanVipItemId(int sysPlanId)
    {
        NRewardItemData rewardItemData = this.GetGrowthPlanVipData(sysPlanId);
        if (rewardItemData == null)
        {
            return 0;
        }
        return rewardItemData.AwardId;
    }

    // 某计划是否包含VIP的item
    public bool IsGrowthPlanContainsVipItem(int sysPlanId)
    {
        // 0 means no VIP item here, since GetGrowthPlanVipItemId returns 0 for a missing award.
        int vipItemId = this.GetGrowthPlanVipItemId(sysPlanId);
        return vipItemId != 0;
    }

    // 请求领取成长计划
    public void RequestGetGrowthPlan(int sysPlanId, LuaInterface.LuaFunction callback)
    {
        // Answers false at once, without a server call, for a plan not yet reached or already in
        // the map. When a response arrives, its rewards are applied, the plan is added to the map
        // and the Lua callback gets true.
        if (!this.IsGrowthPlanCompleted(sysPlanId) || this.IsGrowthPlanGeted(sysPlanId))
        {
            callback.Call(false);
            return;
        }

        Callback<com.norbelio.common.proto.client.GetGrowthPlanResponse> callBack = new Callback<com.norbelio.common.proto.client.GetGrowthPlanResponse>((response => 
        {
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
            this.AddGrowthPlanCompleted(sysPlanId);
            callback.Call(true);
        }));
        NRequest.GetGrowthPlan(sysPlanId, callBack);
    }
    #endregion

    #region NewGrowing 成长基金
    /// <summary>
    /// 获取从服务器上获取购买的次数数据 本地持有
    /// </summary>
    public ArrayList GrowthFoundsCountData
    {
        get
        {
            return m_growthFoundsCountData;
        }
        set
        {
            m_growthFoundsCountData = value;
        }
    }

    public ArrayList GrowthFoundsCountDataByHero
    {
        get
        {
            return m_growthFoundsCountDataByHero;
        }
        set
        {
            m_growthFoundsCountDataByHero = value;
        }
    }

    public long OverTime
    {
        get
        {
            return m_overTime;
        }
        set
        {
            m_overTime = value;
        }
    }

    public long OverTimeByHero
    {
        get
        {
            return m_overTimeByHero;
        }
        set
        {
            m_overTimeByHero = value;
        }
    }

    public int CanbuyCount
    {
        get
        {
            return m_canBuyCount;
        }
        set
        {
            m_canBuyCount = value;
        }
    }

    public int CanbuyCountByHero
    {
        get
        {
            return m_canBuyCountByHero;
        }
        set
        {
            m_canBuyCountByHero = value;
        }
    }

    public string FoundsProductId
    {
        get
        {
            return m_foundsProductId;
        }
        set
        {
            m_foundsProductId = value;
        }
    }

    public string FoundsProductIdByHero
    {
        get
        {
            return m_foundsProductIdByHero;
        }
        set
        {
            m_foundsProductIdByHero = value;
        }
    }

    public ArrayList UpdateGroethFoundsCountData()
    {
        // Builds new entries with every Count raised by one and the same Id, then replaces the
        // list; the ByHero list is left as it is. For example, counts 0 and 2 become 1 and 3.
        ArrayList growthFoundsCountData = new ArrayList();

        for (int i = 0; i < GrowthFoundsCountData.Count; ++i)
        {
            com.norbelio.common.proto.client.GrowthFoundationCountData.Builder countData = com.norbelio.common.proto.client.GrowthFoundationCountData.CreateBuilder(); ;
            com.norbelio.common.proto.client.GrowthFoundationCountData data = GrowthFoundsCountData[i] as com.norbelio.common.proto.client.GrowthFoundationCountData;
            countData.Count = data.Count + 1;
            countData.Id = data.Id;
            growthFoundsCountData.Add(countData.BuildPartial());
        }
        m_growthFoundsCountData = growthFoundsCountData;

        return m_growthFoundsCountData;
    }

    public void InitGrowingFunds(IList<com.norbelio.common.proto.client.GrowthFoundationData> fundsData)
    {
        // Both lists are cleared first. Type 1 data fills the plain fields and type 2 the ByHero
        // fields; other types are only logged. When several entries share a type, their counts are
        // appended and the last one sets the product, end time and buy count. LastTime is divided
        // by 1000 with integer division, so 1500 becomes 1.
        m_growthFoundsCountData.Clear();
        m_growthFoundsCountDataByHero.Clear();
        for (int i = 0; i < fundsData.Count; ++i)
        {
            if (fundsData[i].Type == 1)
            {
                for (int j = 0; j < fundsData[i].CountDatasCount; ++j)
                {
                    m_growthFoundsCountData.Add(fundsData[i].GetCountDatas(j));
                }
                m_foundsProductId = fundsData[i].ProductId;
                m_overTime = fundsData[i].LastTime / 1000;
                m_canBuyCount = fundsData[i].CanBuyCount;
            }
            else if (fundsData[i].Type == 2)
            {
                for (int j = 0; j < fundsData[i].CountDatasCount; ++j)
                {
                    m_growthFoundsCountDataByHero.Add(fundsData[i].GetCountDatas(j));
                }
                m_foundsProductIdByHero = fundsData[i].ProductId;
                m_overTimeByHero = fundsData[i].LastTime / 1000;
                m_canBuyCountByHero = fundsData[i].CanBuyCount;
            }
            else
            {
                NDebug.LogError("type = {0}, error!",fundsData[i].Type);
            }
        }
    }

    //查询成长基金的购买状态 当前等级 ，当前玩家等级，是否购买
    //               1.当玩家等级小于当前等级时，购买按钮激活可购买，奖励状态为无
    //               2.当玩家购买次数为0时，购买按钮失效，奖励状态为领取
    //               3.当玩家购买次数大于0时，购买按钮可购买，奖励状态为无
    public int GetFoundsState(int level, int count,int type)
    {
        // Type 1 reads the plain product and buy count; any other type reads the ByHero ones. With
        // the level reached and limit minus canBuyCount above 0, it returns 1 when count > 0, else
        // 0; with the level reached and nothing left, 1 when count > 0, else 2; below the level, 3
        // when count > 0, else 0. For example, level reached, limit 1, canBuyCount 1 and count 0
        // give 2.
        string productId = string.Empty;
        int canBuyCount = 0;
        if (type == 1)
        {
            productId = FoundsProductId;
            canBuyCount = m_canBuyCount;
        }
        else
        {
            productId = FoundsProductIdByHero;
            canBuyCount = m_canBuyCountByHero;
        }

        int limit = NGlobal.MGame.ProductPackage.GetLimitByproductId(productId);

        com.norbelio.common.proto.client.PlayerInfo playerInfo = NGlobal.MGame.playerInfo;
        int playerLevel = playerInfo.Level;

        if (playerLevel >= level)
        {
            if (limit - canBuyCount > 0)
            {
                if (count > 0)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                if (count > 0)//没资格领取
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
        }
        else
        {
            if (count > 0)
            {
                return 3;
            }
            else
            {
                return 0;
            }
        }
    }

    public bool GetFoundsBtnShow()
    {
        // True as soon as any entry of either fund kind is in a state other than 2; two empty
        // lists give false. Each entry's Id has to exist in SysGrowthFoundationList, because
        // fund.Target is read without a check.
        for (int i = 0; i < GrowthFoundsCountData.Count; ++i)
        {
            com.norbelio.common.proto.client.GrowthFoundationCountData data = GrowthFoundsCountData[i] as com.norbelio.common.proto.client.GrowthFoundationCountData;
            NSysGrowthFoundation fund = NGlobal.SysGrowthFoundationList.GetItemById(data.Id);
            int level = fund.Target;

            if (GetFoundsState(level, data.Count,1) != 2)
            {
                return true;
            }
        }

        for (int i = 0; i < GrowthFoundsCountDataByHero.Count; ++i)
        {
            com.norbelio.common.proto.client.GrowthFoundationCountData data = GrowthFoundsCountDataByHero[i] as com.norbelio.common.proto.client.GrowthFoundationCountData;
            NSysGrowthFoundation fund = NGlobal.SysGrowthFoundationList.GetItemById(data.Id);
            int level = fund.Target;

            if (GetFoundsState(level, data.Count, 2) != 2)
            {
                return true;
            }
        }

        return false;
    }

    public bool GetFoundsBtnPointByLobby()
    {
        // The lobby dot shows when either fund kind has an entry in state 1.
        if (GetFoundsBtnPoint())
        {
            return true;
        }
        if (GetFoundsBtnByHeroPoint())
        {
            return true;
        }

        return false;
    }

    public bool GetFoundsBtnPoint()
    {
        // True when any type 1 entry is in state 1; GetFoundsBtnByHeroPoint below does the same
        // for the ByHero list with type 2.
        for (int i = 0; i < GrowthFoundsCountData.Count; ++i)
        {
            com.norbelio.common.proto.client.GrowthFoundationCountData data = GrowthFoundsCountData[i] as com.norbelio.common.proto.client.GrowthFoundationCountData;
            NSysGrowthFoundation fund = NGlobal.SysGrowthFoundationList.GetItemById(data.Id);
            int level = fund.Target;

            if (GetFoundsState(level, data.Count, 1) == 1)
            {
                return true;
            }
        }

        return false;
    }

    public bool GetFoundsBtnByHeroPoint()
    {
        for (int i = 0; i < GrowthFoundsCountDataByHero.Count; ++i)
        {
            com.norbelio.common.proto.client.GrowthFoundationCountData data = GrowthFoundsCountDataByHero[i] as com.norbelio.common.proto.client.GrowthFoundationCountData;
            NSysGrowthFoundation fund = NGlobal.SysGrowthFoundationList.GetItemById(data.Id);
            int level = fund.Target;

            if (GetFoundsState(level, data.Count, 2) == 1)
            {
                return true;
            }
        }

        return false;
    }
    #endregion
}
