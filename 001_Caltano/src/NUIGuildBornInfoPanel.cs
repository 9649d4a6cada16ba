/*
 * An empty view class that derives from NLuaViewBase and adds no members.
 */
using UnityEngine;

public class NUIGuildBornInfoPanel : NLuaViewBase
{
}
