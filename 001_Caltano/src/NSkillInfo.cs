/*
 * Loads a skill row with a UI icon name plus lists of skill and buff IDs, and derives four text
 * IDs from the row ID. NSkillInfoList reads these rows from "SkillInfo" elements. The NoToLua
 * attributes keep the loading members out of the Lua bindings, while the getters stay visible.
 */
using System;
using System.Linq;
using Google.ProtocolBuffers;
using LuaInterface;


public class NSkillInfo : NDataElement {
    /// <summary>
    /// 名字的文本显示id
    /// </summary>
    int m_iNameID;
    /// <summary>
    /// 介绍的文本显示id
    /// </summary>
    int m_iIntroduceID;
    /// <summary>
    /// 加技能的文本id
    /// </summary>
    int m_addSkillTextId;
    /// <summary>
    /// 技能属性id
    /// </summary>
    int m_skillPropertyTextId;
    /// <summary>
    /// ui对应的icon图
    /// </summary>
    string m_sUI = string.Empty;

    /// <summary>
    /// Both arrays are always non-null after LoadData; they are empty when the cell is empty.
    /// </summary>
    int[] m_pBuffIDs;
    int[] m_pSkillIDs;
    
    public NSkillInfo() : base() {
    }

    public string UI
    {
        get { return m_sUI; }
    }
    public int NameID
    {
        get { return m_iNameID; }
    }
    public int IntroduceID
    {
        get { return m_iIntroduceID; }
    }
    public int SkillAddTextId
    {
        get{return m_addSkillTextId;}
    }
    public int SkillPropertyTextId
    {
        get { return m_skillPropertyTextId; }
    }
    public int[] BuffIDs
    {
        get { return m_pBuffIDs; }
    }
    public int[] SkillIDs
    {
        get { return m_pSkillIDs; }
    }

    [NoToLua]
    public override void LoadData(NCSVElement pElement) {
        base.LoadData(pElement);

        m_sUI = NCSVHelper.ReadOneTag<string>("UI", pElement, m_sUI);

        // None of the four text IDs is read from the CSV; each is the row ID plus
        // NUtils.NumberOffset for slot 1 to 4, so they change whenever the ID changes.
        m_iNameID = NUtils.NumberOffset(ID, 1) + ID;
        m_iIntroduceID = NUtils.NumberOffset(ID, 2) + ID;
        m_addSkillTextId = NUtils.NumberOffset(ID, 3) + ID;
        m_skillPropertyTextId = NUtils.NumberOffset(ID, 4) + ID;

        string sSkillIDs = NCSVHelper.ReadOneTag<string>("SkillIDs", pElement, string.Empty);
        // Empty pieces are dropped, so "" gives an empty array and "3,,5" gives {3,5}; a
        // non-numeric piece makes int.Parse throw.
        m_pSkillIDs = sSkillIDs.Split(',').Where(id => { return !string.IsNullOrEmpty(id); }).Select(id => { return int.Parse(id); }).ToArray();

        string sBuffIDs = NCSVHelper.ReadOneTag<string>("BuffIDs", pElement, string.Empty);
        m_pBuffIDs = sBuffIDs.Split(',').Where(id => { return !string.IsNullOrEmpty(id); }).Select(id => { return int.Parse(id); }).ToArray();
    }
}

public class NSkillInfoList : NData<NSkillInfo>
{
    public NSkillInfoList() : base()
    {
    }

    /// <summary>
    /// Takes the same key as the indexer and returns what this[id] returns.
    /// </summary>
    public NSkillInfo GetItemByIndex(int id)
    {
        return this[id];
    }

    [NoToLua]
    public override string GetFileName()
    {
        return string.Empty;
    }

    [NoToLua]
    public override string GetElementTagName()
    {
        return "SkillInfo";
    }

    [NoToLua]
    public override void Load(string sStr)
    {
        // m_bID is set before base.Load, so the flag is in place when the rows are parsed.
        m_bID = true;
        base.Load(sStr);
    }
}
