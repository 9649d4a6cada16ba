/*
 * Loads skill rank rows tagged "ROW". GetItemByIndex passes its argument unchanged to the
 * inherited indexer, so callers use the same key as this[id].
 */
using UnityEngine;

public class NSkillRankInfoList : NData<NSkillRankInfo>
{
    [NoToLua]
    public override string GetFileName()
    {
        return string.Empty;
    }

    [NoToLua]
    public override string GetElementTagName()
    {
        return "ROW";
    }

    [NoToLua]
    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
    }

    public NSkillRankInfo GetItemByIndex(int id)
    {
        return this[id];
    }
}
