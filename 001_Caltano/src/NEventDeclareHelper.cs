/*
 * Registers every event group used by the logic event system on NGlobal.MEventSystem. Each group
 * is a system name plus its list of event names, and listeners can only be added or triggered
 * after it exists.
 */
using System.Collections.Generic;

/// <summary>
/// NEventDeclareHelper  声明系统事件
/// 功能描述：所有系统事件统一申明区,所有的系统事件必须在这里申明
/// </summary>
public class NEventDeclareHelper
{
    /// <summary>
    /// 声明系统事件
    /// </summary>
    public static void DeclareEvents()
    {
        List<string> EventLobbyNames = new List<string>();
        EventLobbyNames.Add("EventBackToHomePage");
        // CreateSystemEvents logs an error and keeps the old group if the name already exists, so
        // calling this a second time needs CleanEvents first.
        NGlobal.MEventSystem.CreateSystemEvents("SystemLobby", EventLobbyNames);

        List<string> EventRuneNames = new List<string>();
        EventRuneNames.Add("EventRunePut");
        EventRuneNames.Add("EventRuneCover");
        // Both rune events share one group, so a duplicate name inside one list would throw from
        // the NSystemEvents constructor.
        NGlobal.MEventSystem.CreateSystemEvents("SystemRune", EventRuneNames);

        List<string> EventCardInfoNames = new List<string>();
        EventCardInfoNames.Add("EventCardInfoChanged");
        NGlobal.MEventSystem.CreateSystemEvents("SystemCard", EventCardInfoNames);

        List<string> EventStuffNames = new List<string>();
        EventStuffNames.Add("EventStuffChanged");
        NGlobal.MEventSystem.CreateSystemEvents("SystemStuff", EventStuffNames);
    }
}
