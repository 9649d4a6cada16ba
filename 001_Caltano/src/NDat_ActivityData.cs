/*
 * Two plain data holders for activity sync messages, with no logic of their own. SActivityData
 * keeps a collection for several message kinds, while SArrayAllActivityData holds a single entry
 * of each kind plus the integers isEventState and sortLine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

using NUInt = System.UInt32;

[NoToLua]
public class SActivityData
{
    public ArrayList playerEvent;
    public SyncEventContinueDay syncDayPurchase;
    public SyncEventContinueDay syncDayDiscount;
    public List<SyncEventItem> syncTimeDiscount;
    public List<SyncEventItem> syncItemExchange;
    public List<SyncEventItem> syncAds;
    public List<OperActivity> syncOperActivitys;
    public SyncWeekContinuePurchase syncWeekContinuePurchases;
    public SyncEventContinueDay syncPurchaseGetHeros;
    public OperLimitTimeActivityInfo syncOperLimitTimeActivityInfo;
    public SyncFacebookShareActivityResponse syncFacebookShareActivityResponses;
    /// <summary>
    /// Only these three collections start as empty lists; every other reference field in this class
    /// starts null until assigned.
    /// </summary>
    public List<SyncDoubleEvent> syncDoubleEvent = new List<SyncDoubleEvent>();
    public List<OperLimitTimeActivityInfo> syncOperLimitTimeActivityInfos2 = new List<OperLimitTimeActivityInfo>();
    public List<SyncMonthPacketResponse> syncMonthPacketResponse = new List<SyncMonthPacketResponse>();
   
}
public class SArrayAllActivityData
{
    public int isEventState;
    public int sortLine;
    public PlayerEvent playerEvent;
    public SyncEventContinueDay syncDayPurchase;
    public SyncEventContinueDay syncDayDiscount;
    public SyncEventItem syncTimeDiscount;
    public SyncEventItem syncItemExchange;
    public SyncEventItem syncAds;
	public OperActivity syncOperActivity;
    public SyncWeekContinuePurchase syncWeekContinuePurchase;
    public SyncEventContinueDay syncPurchaseGetHero;
    /// <summary>
    /// syncDoubleEvent is the only collection here and the only field created non-null; the rest
    /// start as null or 0.
    /// </summary>
    public List<SyncDoubleEvent> syncDoubleEvent = new List<SyncDoubleEvent>();
    public SyncMonthPacketResponse syncMonthPacketResponse;
    public SyncFacebookShareActivityResponse syncFacebookShareActivityResponse;
}
