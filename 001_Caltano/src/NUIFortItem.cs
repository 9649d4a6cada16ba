/*
 * Represents one fort node on the guild battle map. It stores the client-side fort config and the
 * server-side point state, forwarding each to a Lua function on its NLuaWidgetBase. Its neighbor
 * list treats forts with the same object name as the same fort. Drags are passed to the map's
 * mover, so dragging a fort pans the map.
 */
using System.Collections.Generic;
using UnityEngine;

public class NUIFortItem : MonoBehaviour
{
    public UISprite fortIcon;
    public UILabel nameLabel;

    private NGuildFortInfo fortInfo;

    private com.norbelio.common.proto.client.GuildBattleOnePointInfo fortInfoServer;
    public List<NUIFortItem> neighbors = new List<NUIFortItem>();

    /// <summary>
    /// Compares GameObject names, not references, so two objects sharing a name match; a null on
    /// either side never matches.
    /// </summary>
    public static bool IsSameFort(NUIFortItem a, NUIFortItem b)
    {
        if (a == null || b == null)
        {
            return false;
        }
        return a.name == b.name;
    }

    /// <summary>
    /// Only logs warnings for an unset list or null entries; nothing is removed here, which is left
    /// to ClearMissingNeighbors.
    /// </summary>
    void Start()
    {
        if (neighbors == null)
        {
            NDebug.LogWarning(string.Format("NUIFortItem {0}: you hadn't defined neighbor transfrom", name));
        }

        for (int i = 0; i < neighbors.Count; i++)
        {
            if (neighbors[i] == null)
            {
                NDebug.LogWarning(string.Format("NUIFortItem {0}: you hadn't defined neighbor transfrom", name));
            }
        }
    }

    /// <summary>
    /// 设置本地据点数据
    /// </summary>
    /// <param name="fortinfo_"></param>
    public void SetFortInfo(NGuildFortInfo fortinfo_)
    {
        fortInfo = fortinfo_;
        LuaScriptMgr.Instance.CallOjectLuaFunction(gameObject.GetComponent<NLuaWidgetBase>(), "SetFortClientInfo",
            fortInfo);
    }

    /// <summary>
    /// 拿到本地据点数据
    /// </summary>
    /// <returns></returns>
    public NGuildFortInfo GetFortInfo()
    {
        return fortInfo;
    }

    /// <summary>
    /// 设置服务端据点数据
    /// </summary>
    /// <param name="fortinfo_"></param>
    public void SetFortInfoSever(com.norbelio.common.proto.client.GuildBattleOnePointInfo fortinfo_)
    {
        fortInfoServer = fortinfo_;
        LuaScriptMgr.Instance.CallOjectLuaFunction(gameObject.GetComponent<NLuaWidgetBase>(), "SetFortServerInfo",
            fortInfoServer);
    }

    /// <summary>
    /// 拿到服务端据点数据
    /// </summary>
    /// <returns></returns>
    public com.norbelio.common.proto.client.GuildBattleOnePointInfo GetFortInfoServer()
    {
        return fortInfoServer;
    }

    public void OnDragStart()
    {
        // Looks up the parent map on every call and forwards to the NUIGuildMapMove found under
        // it.
        NUIGuildMap guildMap = NGUITools.FindInParents<NUIGuildMap>(gameObject);
        guildMap.gameObject.GetComponentInChildren<NUIGuildMapMove>().OnDragStart();
    }

    public void OnDrag(Vector2 v)
    {
        NUIGuildMap guildMap = NGUITools.FindInParents<NUIGuildMap>(gameObject);
        guildMap.gameObject.GetComponentInChildren<NUIGuildMapMove>().OnDrag(v);
    }

    /// <summary>
    /// 清除neighbors中null的值
    /// </summary>
    public void ClearMissingNeighbors()
    {
        if (neighbors == null)
        {
            return;
        }

        // Walks backwards so RemoveAt does not shift entries not yet visited.
        for (int i = neighbors.Count; i > 0; i--)
        {
            NUIFortItem item = neighbors[i - 1];
            //注意这里unity游戏对象判断为null有特殊方法
            if (item == null)
            {
                neighbors.RemoveAt(i - 1);
            }
        }
    }

    /// <summary>
    /// 邻居中添加有效邻居
    /// </summary>
    /// <param name="item"></param>
    public void AddNeighbor(NUIFortItem item)
    {
        // Adds only when no neighbor has the same name, so repeated calls keep one entry per fort.
        NUIFortItem find = neighbors.Find(x => IsSameFort(x, item));
        if (find == null)
        {
            neighbors.Add(item);
        }
    }
}
